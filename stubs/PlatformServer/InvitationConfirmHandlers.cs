// Stand-in for the bidding platform's web server: the signed answer to an invitation (062's confirmation).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// confirmInvention / refuseInvention (id, stageIds, fileId, contact, phone, email, signLinker, signLinkerPhone,
    /// signLinkerEmail; confirm also jointBidding, jointBiddingSuppliers): the user's invitation (invitations records, see
    /// ProjectModules4Handlers) answered before by applyConfirmInvention / applyRefuseInvention for those stageIds
    /// (operateType 01 / 02), with the signed confirmation uploaded by that user under fileRelationId = fileId (a files
    /// record of fileType receiveInventFile). The record keeps confirmFileId and the contact fields; refused otherwise or
    /// past its confirmEndTime.
    /// </summary>
    public static class InvitationConfirmHandlers
    {
        public static void Register(Server server)
        {
            server.Register(request => Answer(server.Store, request, "01"), "confirmInvention");
            server.Register(request => Answer(server.Store, request, "02"), "refuseInvention");
            // 查看确认情况 (062's FrmWatchInventStatus): the user's invitation records of that id as they stand (operateType,
            // stageId, inventionFileUrl: the confirmation shown, attachmentList).
            server.Register(request => BulletinHandlers.AsUser(server.Store, request, user => Reply.Ok(new JArray(server.Store.Load("invitations").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "id") == request.Param("id"))))), "getSupplierInventionInfoNew");
        }

        private static Reply Answer(DataStore store, Request request, string operateType)
        {
            return BulletinHandlers.AsUser(store, request, user =>
            {
                string fileId = request.Param("fileId");
                bool uploaded = !string.IsNullOrEmpty(fileId) && store.Load("files").OfType<JObject>().Any(f => DataStore.Text(f, "fileRelationId") == fileId
                    && DataStore.Text(f, "fileType") == "receiveInventFile" && DataStore.Text(f, "userName") == user);
                string failure = "邀请不存在";
                store.Update("invitations", items =>
                {
                    JObject invitation = items.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "id") == request.Param("id"));
                    if (invitation == null)
                        return;
                    DateTime end;
                    if (DateTime.TryParse(DataStore.Text(invitation, "confirmEndTime"), out end) && end <= DateTime.Now)
                        failure = "已过确认截止时间";
                    else if (DataStore.Text(invitation, "operateType") != operateType || DataStore.Text(invitation, "answeredStageIds") != request.Param("stageIds"))
                        failure = "未申请该操作";
                    else if (!uploaded)
                        failure = "确认函未上传";
                    else
                    {
                        invitation["confirmFileId"] = fileId;
                        foreach (string field in new[] { "contact", "phone", "email", "signLinker", "signLinkerPhone", "signLinkerEmail", "jointBidding", "jointBiddingSuppliers" })
                            invitation[field] = request.Param(field);
                        failure = null;
                    }
                });
                return failure != null ? Reply.Fail("1", failure) : Reply.Ok(new JObject());
            });
        }
    }
}
