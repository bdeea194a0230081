// Stand-in for the bidding platform's web server: refusing an invitation (the invitation service).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// refuseSupplierInvitation: the user refuses the invitation bulletinId (a bulletins record) with
    /// the refusal's attachment, the files uploaded with fileRelationId relationFileId; it is kept as an
    /// invitationRefusals record (userName, bulletinId, relationFileId, fileIds, refuseTime). Refused:
    /// no such invitation, no attachment uploaded under that relation, an invitation already refused.
    /// </summary>
    public static class InvitationHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                string bulletinId = request.Param("bulletinId");
                string relationId = request.Param("relationFileId");
                if (store.Find("bulletins", "bulletinId", bulletinId) == null)
                    return Reply.Fail("1", "邀请不存在");
                string[] fileIds = store.Load("files").OfType<JObject>()
                    .Where(o => relationId != "" && DataStore.Text(o, "fileRelationId") == relationId).Select(o => DataStore.Text(o, "fileId")).ToArray();
                if (fileIds.Length == 0)
                    return Reply.Fail("1", "请上传拒绝邀请说明附件");
                if (store.Load("invitationRefusals").OfType<JObject>().Any(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "bulletinId") == bulletinId))
                    return Reply.Fail("1", "已拒绝该邀请");
                store.Add("invitationRefusals", new JObject
                {
                    ["userName"] = user, ["bulletinId"] = bulletinId, ["relationFileId"] = relationId,
                    ["fileIds"] = new JArray(fileIds), ["refuseTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
                return Reply.Ok(null);
            }), "refuseSupplierInvitation");
        }
    }
}
