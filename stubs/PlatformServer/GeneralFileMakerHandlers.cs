// Stand-in for the bidding platform's web server: what the general file maker (181) reports.
using System;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// setUserActivity: keeps the account and the way it uses the tool (activityType 01 started
    /// from the platform, 00 offline) with the time in userActivities.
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
        }
    }
}
