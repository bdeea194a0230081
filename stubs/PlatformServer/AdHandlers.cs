// Stand-in for the bidding platform's web server: advertisements.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// getAdvertisementListOutside: data.dataList holds the advertisements records whose locationId
    /// is the requested one (pageLink, showTime, bannerFile {fileName, fileToolsDownloadUrl, fileId});
    /// with no such records the list is empty, so the client shows no advert.
    /// </summary>
    public static class AdHandlers
    {
        public static void Register(Server server)
        {
            server.Register(request => Reply.Ok(new JObject
            {
                ["dataList"] = new JArray(server.Store.Load("advertisements").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "locationId") == request.Param("locationId")))
            }), "getAdvertisementListOutside");
        }
    }
}
