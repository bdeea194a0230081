// Stand-in for the bidding platform's web server: what the general file maker (181) reports.
using System;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// setUserActivity: keeps the account and the way it uses the tool (activityType 01 started
    /// from the platform, 00 offline) with the time in userActivities. getTenderProjectInfos: the
    /// project's variables (the data item ids and their values) of the tenderProjectInfos record of
    /// the tenderNoNumber asked for; getChangeBulletinInfoOfBiddingManager: the changeBulletinInfos
    /// record of the changeBulletinId.
    /// </summary>
    public static class GeneralFileMakerHandlers
    {
        public static void Register(Server server)
        {
            server.Register(request =>
            {
                server.Store.Add("userActivities", new JObject
                {
                    ["userName"] = request.Param("userName"),
                    ["activityType"] = request.Param("activityType"),
                    ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
                return Reply.Ok(null);
            }, "setUserActivity");

            server.Register(request =>
            {
                JObject project = server.Store.Find("tenderProjectInfos", "tenderNoNumber", request.Param("tenderNoNumber"));
                return project == null ? Reply.Fail("1", "项目不存在") : Reply.Ok(project);
            }, "getTenderProjectInfos");

            server.Register(request =>
            {
                JObject change = server.Store.Find("changeBulletinInfos", "changeBulletinId", request.Param("changeBulletinId"));
                return change == null ? Reply.Fail("1", "变更公告不存在") : Reply.Ok(change);
            }, "getChangeBulletinInfoOfBiddingManager");
        }
    }
}
