// Stand-in for the bidding platform's web server: the win-candidate publicity (049) of a project's detail page (s20).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// winCandidates records are the win-candidate publicity bulletins of a project (bulletinId, title,
    /// tenderNoNumber, bulletinFileUrl, bulletinEndTime: the objection deadline, attachmentList ...) (049).
    /// getWinCandidateList: those of tenderNoNumber.
    /// </summary>
    public static class ProjectModules4Handlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => BulletinHandlers.AsUser(store, request, user => Reply.Ok(new JArray(store.Load("winCandidates").OfType<JObject>()
                .Where(o => DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"))))), "getWinCandidateList");
        }
    }
}
