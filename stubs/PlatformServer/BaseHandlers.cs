// Stand-in for the bidding platform's web server: the base service (time, tool version, dictionaries).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// getTime / getServiceTime: data.time is the server clock, "yyyy-MM-dd HH:mm:ss".
    /// getToolUpdateVersionInfo: data.versionInfo is the versionInfo record of the requested toolType.
    /// getDictionaryTreeListByType: data.dictionaryTreeList holds the dictionaries records of the
    /// dictionaryType, narrowed to parentId and to level when each is given and not "-1".
    /// </summary>
    public static class BaseHandlers
    {
        public static void Register(Server server)
        {
            server.Register(request => Reply.Ok(new JObject { ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }),
                "getTime", "getServiceTime");

            server.Register(request => Reply.Ok(new JObject
            {
                ["versionInfo"] = server.Store.Find("versionInfo", "toolType", request.Param("toolType"))
            }), "getToolUpdateVersionInfo");

            server.Register(request =>
            {
                string parentId = request.Param("parentId");
                string level = request.Param("level");
                JArray list = new JArray(server.Store.Load("dictionaries").OfType<JObject>().Where(o =>
                    DataStore.Text(o, "dictionaryType") == request.Param("dictionaryType")
                    && (parentId == "" || parentId == "-1" || DataStore.Text(o, "parentId") == parentId)
                    && (level == "" || level == "-1" || DataStore.Text(o, "level") == level)));
                return Reply.Ok(new JObject { ["dictionaryTreeList"] = list });
            }, "getDictionaryTreeListByType");
        }
    }
}
