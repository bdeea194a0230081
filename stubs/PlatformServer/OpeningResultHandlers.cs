// Stand-in for the bidding platform's web server: a supplier's confirmation of the bid-opening result
// (the supplier bid-opening service, bidSupplierOpeningUrl; and submitNoObjectionUrl).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// openingResults records are a stage's opening result as the platform offers it for confirmation:
    /// tenderNoNumber, stageId, downUrl (the result PDF, a download?fileId= of the file store) and
    /// confirmTime (the confirmation deadline); confirmations are the suppliers' (userName, stageId,
    /// fileRelationId, status 00 applied / 01 submitted / 02 no objection).
    /// getConfirmBidOpeningResultInfo: downUrl and confirmTime of the stage. applySubmitConfirmResultFile:
    /// a new fileRelationId for the user's signed file. confirmSubmitConfirmResultFile (fileRelationId):
    /// the applied confirmation submitted. submitNoObjection: the user has no objection; answers the
    /// result's downUrl. Either confirms the result of the user's opening of the stage (remoteOpenings'
    /// bidOpeningResultConfirmStatus 01).
    /// </summary>
    public static class OpeningResultHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user =>
            {
                JObject result = Result(store, request);
                return result == null ? Reply.Fail("1", "没有开标结果信息") : Reply.Ok(new JObject { ["downUrl"] = result["downUrl"], ["confirmTime"] = result["confirmTime"] });
            }), "getConfirmBidOpeningResultInfo");

            server.Register(request => AsUser(store, request, user =>
            {
                if (Result(store, request) == null) return Reply.Fail("1", "没有开标结果信息");
                string id = Guid.NewGuid().ToString("N");
                store.Add("confirmations", new JObject
                {
                    ["userName"] = user, ["tenderNoNumber"] = request.Param("tenderNoNumber"), ["stageId"] = request.Param("stageId"), ["fileRelationId"] = id, ["status"] = "00"
                });
                return Reply.Ok(new JObject { ["fileRelationId"] = id });
            }), "applySubmitConfirmResultFile");

            server.Register(request => AsUser(store, request, user =>
            {
                bool found = false;
                store.Update("confirmations", items =>
                {
                    foreach (JObject o in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "fileRelationId") == request.Param("fileRelationId")))
                    {
                        o["status"] = "01";
                        found = true;
                        Confirmed(store, user, DataStore.Text(o, "stageId"));
                    }
                });
                return found ? Reply.Ok(null) : Reply.Fail("1", "确认文件未申请");
            }), "confirmSubmitConfirmResultFile");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject result = Result(store, request);
                if (result == null) return Reply.Fail("1", "没有开标结果信息");
                store.Add("confirmations", new JObject
                {
                    // The opening's stage type the no-objection was sent with.
                    ["openStageType"] = request.Param("openStageType"),
                    ["userName"] = user, ["tenderNoNumber"] = request.Param("tenderNoNumber"), ["stageId"] = request.Param("stageId"), ["status"] = "02"
                });
                Confirmed(store, user, request.Param("stageId"));
                return Reply.Ok(new JObject { ["downUrl"] = result["downUrl"] });
            }), "submitNoObjection");
        }

        /// <summary>The user's opening of the stage has its result confirmed.</summary>
        private static void Confirmed(DataStore store, string user, string stageId)
        {
            store.Update("remoteOpenings", items =>
            {
                foreach (JObject o in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "stageId") == stageId))
                    o["bidOpeningResultConfirmStatus"] = "01";
            });
        }

        private static JObject Result(DataStore store, Request request)
        {
            return store.Load("openingResults").OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber")
                && DataStore.Text(o, "stageId") == request.Param("stageId"));
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
