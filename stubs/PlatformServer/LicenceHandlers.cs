// Stand-in for the seal vendor's business platform (/utcbpc/), the licence server the seal helper
// client (TalreRex, 139) asks before each request: a licence server's stand-in always refuses.
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// queryProjLic (the project's licence for the seal interfaces, projcode=...): always refused,
    /// {"code":"1","message":"项目未授权","data":null}.
    /// </summary>
    public static class LicenceHandlers
    {
        public static void Register(Server server)
        {
            server.Register(request => new Reply
            {
                Body = System.Text.Encoding.UTF8.GetBytes(new JObject { ["code"] = "1", ["message"] = "项目未授权", ["data"] = null }.ToString(Newtonsoft.Json.Formatting.None))
            }, "queryProjLic");
        }
    }
}
