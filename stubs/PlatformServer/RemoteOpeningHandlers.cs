// Stand-in for the bidding platform's web server: the remote opening list of a project (188).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// remoteOpenings records are one pack stage's opening state as the token's user sees it: {"userName",
    /// "tenderNoNumber", "stageId", "openingStatus" / "technicalOpeningStatus" ("01" opened, "02" opening),
    /// "supplierOpeningStatus" / "supplierTechnicalOpeningStatus" ("01" took part), "openingResultIsOk" /
    /// "technicalOpeningResultIsOk" ("01" result confirmed), "bidOpeningResultConfirmStatus",
    /// "openingDecryptionTime", "bidFileList" ...}. getOpeningStatus: the user's records of tenderNoNumber.
    /// </summary>
    public static class RemoteOpeningHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(store.Load("remoteOpenings").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"))))),
                "getOpeningStatus");
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
