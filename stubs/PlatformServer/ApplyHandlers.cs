// Stand-in for the bidding platform's web server: the registration (sign-up) service.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// The signups collection holds one record per registration of a user for a pack: userName,
    /// tenderId, packId, stageId, id and signupStatus ("01" registered).
    /// saveTenderBidderEnrollRespondInfo: registers the user for the pack stageId (of tenderId,
    /// packId); no pack, or a pack already registered, is refused.
    /// getSignupInfoByBulletinId: data is the user's registrations for the packs of the bulletin
    /// bulletinId (its packInfoList's stageIds), and one per pack of the user's applyInfos records of the
    /// bulletin (the registration forms'): signupStatus "02" under review, "01" passed, "03" refused.
    /// </summary>
    public static class ApplyHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                string stageId = request.Param("stageId");
                if (stageId == "")
                    return Reply.Fail("1", "请选择报名的标段");
                if (store.Load("signups").OfType<JObject>().Any(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "stageId") == stageId))
                    return Reply.Fail("1", "该标段已报名");
                store.Add("signups", new JObject
                {
                    ["userName"] = user, ["tenderId"] = request.Param("tenderId"), ["packId"] = request.Param("packId"),
                    ["stageId"] = stageId, ["id"] = Guid.NewGuid().ToString("N"), ["signupStatus"] = "01"
                });
                return Reply.Ok(null);
            }), "saveTenderBidderEnrollRespondInfo");

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                JObject bulletin = store.Find("bulletins", "bulletinId", request.Param("bulletinId"));
                if (bulletin == null)
                    return Reply.Fail("1", "公告不存在");
                string[] stageIds = (bulletin["packInfoList"] as JArray ?? new JArray()).OfType<JObject>().Select(p => DataStore.Text(p, "stageId")).ToArray();
                JArray records = new JArray(store.Load("signups").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "userName") == user && stageIds.Contains(DataStore.Text(o, "stageId"))));
                foreach (JObject apply in store.Load("applyInfos").OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "bulletinId") == request.Param("bulletinId")))
                {
                    string status = DataStore.Text(apply, "auditStatus") == "01" ? "01" : DataStore.Text(apply, "auditStatus") == "02" ? "03" : "02";
                    foreach (JObject pack in (apply["packInfoList"] as JArray ?? new JArray()).OfType<JObject>())
                        records.Add(new JObject
                        {
                            ["id"] = apply["id"], ["stageId"] = pack["stageId"], ["signupStatus"] = status, ["applyTime"] = apply["applyTime"],
                            ["linker"] = apply["linker"], ["linkerPhone"] = apply["linkTel"], ["linkerEmail"] = apply["mail"], ["linkerId"] = apply["idCard"],
                            ["applyOpinion"] = apply["auditOpinion"],
                            ["attachmentList"] = new JArray((apply["attachmentFileList"] as JArray ?? new JArray()).OfType<JObject>()
                                .Select(f => new JObject { ["id"] = f["fileId"], ["fileSize"] = f["size"] }))
                        });
                }
                return Reply.Ok(records);
            }), "getSignupInfoByBulletinId");
        }
    }
}
