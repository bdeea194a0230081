// Stand-in for the bidding platform's web server: the win-candidate publicity (049) and the invitation (062) of a
// project's detail page.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// winCandidates records are the win-candidate publicity bulletins of a project (bulletinId, title,
    /// tenderNoNumber, bulletinFileUrl, bulletinEndTime: the objection deadline, attachmentList ...) (049).
    /// getWinCandidateList: those of tenderNoNumber.
    /// invitations records (see HomePageListHandlers: userName, id, tenderNoNumber, title, confirmEndTime, packList ...):
    /// listTenderInvitationByTenderNoNumber, the user's of tenderNoNumber; getSupplierInventionInfoByInventionId, the
    /// user's invitation id. applyConfirmInvention / applyRefuseInvention (id, stageIds): the user's answer, kept on the
    /// record (operateType 01 joined / 02 refused, answeredStageIds), with a fileId; refused for no such invitation or
    /// past its confirmEndTime.
    /// </summary>
    public static class ProjectModules4Handlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => BulletinHandlers.AsUser(store, request, user => Reply.Ok(new JArray(store.Load("winCandidates").OfType<JObject>()
                .Where(o => DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"))))), "getWinCandidateList");

            server.Register(request => BulletinHandlers.AsUser(store, request, user => Reply.Ok(new JArray(store.Load("invitations").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"))))), "listTenderInvitationByTenderNoNumber");

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                JObject invitation = store.Load("invitations").OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "id") == request.Param("id"));
                return invitation == null ? Reply.Fail("1", "邀请不存在") : Reply.Ok(invitation);
            }), "getSupplierInventionInfoByInventionId");

            server.Register(request => Answer(store, request, "01"), "applyConfirmInvention");
            server.Register(request => Answer(store, request, "02"), "applyRefuseInvention");
        }

        private static Reply Answer(DataStore store, Request request, string operateType)
        {
            return BulletinHandlers.AsUser(store, request, user =>
            {
                string failure = "邀请不存在";
                store.Update("invitations", items =>
                {
                    JObject invitation = items.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "id") == request.Param("id"));
                    if (invitation == null)
                        return;
                    DateTime end;
                    if (DateTime.TryParse(DataStore.Text(invitation, "confirmEndTime"), out end) && end <= DateTime.Now)
                    {
                        failure = "已过确认截止时间";
                        return;
                    }
                    invitation["operateType"] = operateType;
                    invitation["answeredStageIds"] = request.Param("stageIds");
                    failure = null;
                });
                return failure != null ? Reply.Fail("1", failure) : Reply.Ok(new JObject { ["fileId"] = Guid.NewGuid().ToString("N") });
            });
        }
    }
}
