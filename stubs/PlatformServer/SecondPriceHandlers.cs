// Stand-in for the bidding platform's web server: the second-round (multi-round) prices of a supplier
// (secondBidPriceUrl, secondBidPriceUploadUrl).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// secondPrices records are the price rounds a supplier is asked for (userName, tenderNoNumber, tenderNo,
    /// stageId, packId, packNo, packName, offerTimes, offerTitle, offerStage 01 open, offerEndDateTime,
    /// reEvalVersion, fileId: the round's price file package in the file store; offerDateTime and
    /// fileRelationId once the price is in).
    /// getUserSecondBidPriceList (tenderNoNumber): the user's rounds of the project, with
    /// bidPriceFileDownloadUrl. secondBidPriceBidApply (stageId, offerTimes): a relation id for the upload
    /// of the signed price, refused once the round has ended. toolsUploadFile: the block upload.
    /// confirmSecondBidPriceBidComplete (fileRelationId, stageId, offerTimes): the price is in, once a file
    /// of that relation id was uploaded. getSecondPriceEnd: "01" once offerEndDateTime has passed, else "09".
    /// </summary>
    public static class SecondPriceHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(store.Load("secondPrices").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"))
                .Select(o =>
                {
                    JObject round = (JObject)o.DeepClone();
                    if (DataStore.Text(o, "fileId") != null)
                        round["bidPriceFileDownloadUrl"] = server.BaseUrl + "download?fileId=" + DataStore.Text(o, "fileId");
                    return round;
                })))), "getUserSecondBidPriceList");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject round = Round(store, user, request);
                if (round == null)
                    return Reply.Fail("1", "没有该轮报价");
                if (Ended(round))
                    return Reply.Fail("1", "本轮报价已截止");
                return Reply.Ok(new JObject { ["fileRelationId"] = Guid.NewGuid().ToString("N") });
            }), "secondBidPriceBidApply");

            server.Register(request => AsUser(store, request, user =>
            {
                string relationId = request.Param("fileRelationId");
                if (store.Find("files", "fileRelationId", relationId) == null)
                    return Reply.Fail("1", "报价文件未上传");
                bool found = false;
                store.Update("secondPrices", items =>
                {
                    JObject round = items.OfType<JObject>().FirstOrDefault(o => Matches(o, user, request));
                    if (round != null && !Ended(round))
                    {
                        round["fileRelationId"] = relationId;
                        round["offerDateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        found = true;
                    }
                });
                return found ? Reply.Ok(true) : Reply.Fail("1", "本轮报价已截止");
            }), "confirmSecondBidPriceBidComplete");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject round = Round(store, user, request);
                return Reply.Ok(round != null && Ended(round) ? "01" : "09");
            }), "getSecondPriceEnd");
        }

        private static JObject Round(DataStore store, string user, Request request)
        {
            return store.Load("secondPrices").OfType<JObject>().FirstOrDefault(o => Matches(o, user, request));
        }

        private static bool Matches(JObject round, string user, Request request)
        {
            return DataStore.Text(round, "userName") == user && DataStore.Text(round, "stageId") == request.Param("stageId")
                && DataStore.Text(round, "offerTimes") == request.Param("offerTimes");
        }

        private static bool Ended(JObject round)
        {
            DateTime end;
            return DateTime.TryParse(DataStore.Text(round, "offerEndDateTime"), out end) && end < DateTime.Now;
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
