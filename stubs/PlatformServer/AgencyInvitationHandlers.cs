// Stand-in for the bidding platform's web server: the invitation letter of an invitation tender the agency-side program
// writes (068's Invitation.FrmInvitationMain through 117), its first step.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public static partial class AgencyHandlers
    {
        /// <summary>
        /// Invitation letters (tenderInvitations records {invitationId, invitationType, tenderId, title, projectMoney,
        /// auditStatus}) of a project of the token's org: queryTenderInvitationNumByTenderId counts those of tenderId and
        /// invitationType (invitationNum; with one, its invitationId and auditStatus; isJumpList "00": the list);
        /// queryBaseTenderInvitationInfo answers the project's tenderName, buyersName, tenderMethod with the letter's title
        /// and projectMoney; saveBaseTenderInvitationInfo adds (no invitationId; auditStatus "03", being written) or updates
        /// one (its id).
        /// </summary>
        private static void RegisterTenderInvitations(Server server)
        {
            DataStore store = server.Store;
            Func<Request, JObject> projectOf = request =>
            {
                JObject user = UserOfToken(store, request.Token);
                return user == null ? null : OrgProjects(store, user).FirstOrDefault(o => DataStore.Text(o, "id") == request.Param("tenderId"));
            };
            Func<string, JObject> invitationOf = id => string.IsNullOrEmpty(id) ? null : store.Find("tenderInvitations", "invitationId", id);

            server.Register(request =>
            {
                if (projectOf(request) == null)
                    return Reply.Fail("1", "项目不存在");
                JObject[] invitations = store.Load("tenderInvitations").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "tenderId") == request.Param("tenderId") && DataStore.Text(o, "invitationType") == request.Param("invitationType")).ToArray();
                JObject answer = new JObject { ["invitationNum"] = invitations.Length, ["isJumpList"] = "00", ["display"] = "00" };
                if (invitations.Length == 1)
                {
                    answer["invitationId"] = invitations[0]["invitationId"];
                    answer["auditStatus"] = invitations[0]["auditStatus"];
                }
                return Reply.Ok(answer);
            }, "queryTenderInvitationNumByTenderId");

            server.Register(request =>
            {
                JObject project = projectOf(request);
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                JObject invitation = invitationOf(request.Param("invitationId"));
                return Reply.Ok(new JObject
                {
                    ["tenderName"] = project["tenderName"], ["buyersName"] = project["buyersName"], ["tenderMethod"] = project["tenderMethod"],
                    ["title"] = invitation == null ? null : invitation["title"],
                    ["projectMoney"] = invitation == null ? project["budget"] : invitation["projectMoney"]
                });
            }, "queryBaseTenderInvitationInfo");

            server.Register(request =>
            {
                if (projectOf(request) == null)
                    return Reply.Fail("1", "项目不存在");
                if (string.IsNullOrEmpty(request.Param("title")))
                    return Reply.Fail("1", "邀请书标题不能为空");
                string invitationId = request.Param("invitationId");
                if (invitationOf(invitationId) == null)
                {
                    invitationId = "I" + Guid.NewGuid().ToString("N").Substring(0, 12);
                    store.Add("tenderInvitations", new JObject
                    {
                        ["invitationId"] = invitationId, ["invitationType"] = request.Param("invitationType"), ["tenderId"] = request.Param("tenderId"),
                        ["title"] = request.Param("title"), ["projectMoney"] = request.Param("projectMoney"), ["auditStatus"] = "03"
                    });
                }
                else
                {
                    store.Update("tenderInvitations", items =>
                    {
                        JObject invitation = items.OfType<JObject>().First(o => DataStore.Text(o, "invitationId") == invitationId);
                        invitation["title"] = request.Param("title");
                        invitation["projectMoney"] = request.Param("projectMoney");
                    });
                }
                return Reply.Ok(new JObject { ["id"] = invitationId });
            }, "saveBaseTenderInvitationInfo");
        }
    }
}
