// Stand-in for the bidding platform's web server: a bidder's registrations of a bulletin and the
// virtual accounts of a tender.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// getApplyInfoListByBulletinId: data.applyInfoList is the user's records of the applyInfos
    /// collection (the registration forms' ApplyInfo: bulletinId, userName, auditStatus, linker,
    /// packInfoList ...) for the bulletin bulletinId.
    /// submitApplyInfo (the registration forms' submit): a new applyInfos record, under review (auditStatus "00"),
    /// with the contact sent, the bulletin's packs of stageIds and the files uploaded under fileRelationId; a
    /// bulletin with packs and none of them chosen is refused.
    /// getVirtualAccountPayInfo: data.accountList is the user's records of the virtualAccounts
    /// collection (one per pack: tenderId, packId, accountNo, receivableAmount, payStauts ...) for
    /// tenderId, data.invoiceInfo the user's record of tenderInvoices for it (or null). Nothing here
    /// pays: payStauts stays as the data holds it.
    /// </summary>
    public static class RegistrationHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => BulletinHandlers.AsUser(store, request, user => Reply.Ok(new JObject
            {
                ["applyInfoList"] = new JArray(store.Load("applyInfos").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "bulletinId") == request.Param("bulletinId")))
            })), "getApplyInfoListByBulletinId");

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                JObject bulletin = store.Find("bulletins", "bulletinId", request.Param("bulletinId"));
                if (bulletin == null)
                    return Reply.Fail("1", "公告不存在");
                string[] stageIds = request.Param("stageIds").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                JArray packs = new JArray((bulletin["packInfoList"] as JArray ?? new JArray()).OfType<JObject>().Where(p => stageIds.Contains(DataStore.Text(p, "stageId"))));
                if (packs.Count == 0 && DataStore.Text(bulletin, "isPack") == "1")
                    return Reply.Fail("1", "请选择报名的标段");
                string relation = request.Param("fileRelationId");
                store.Add("applyInfos", new JObject
                {
                    ["id"] = Guid.NewGuid().ToString("N"), ["bulletinId"] = request.Param("bulletinId"), ["userName"] = user, ["auditStatus"] = "00",
                    ["linker"] = request.Param("linkman"), ["idCard"] = request.Param("idCard"), ["mail"] = request.Param("mail"),
                    ["linkTel"] = request.Param("phoneNum"), ["zipCode"] = request.Param("zipCode"), ["address"] = request.Param("address"),
                    ["applyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["packInfoList"] = packs,
                    ["attachmentFileList"] = new JArray(store.Load("files").OfType<JObject>().Where(f => relation != "" && DataStore.Text(f, "fileRelationId") == relation)
                        .Select(f => new JObject { ["fileId"] = f["fileId"], ["size"] = f["fileSize"] }))
                });
                return Reply.Ok(null);
            }), "submitApplyInfo");

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                string tenderId = request.Param("tenderId");
                JObject invoice = store.Load("tenderInvoices").OfType<JObject>()
                    .FirstOrDefault(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderId") == tenderId);
                return Reply.Ok(new JObject
                {
                    ["invoiceInfo"] = invoice,
                    ["accountList"] = new JArray(store.Load("virtualAccounts").OfType<JObject>()
                        .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderId") == tenderId))
                });
            }), "getVirtualAccountPayInfo");
        }
    }
}
