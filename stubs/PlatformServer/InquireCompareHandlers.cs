// Stand-in for the bidding platform's web server: the inquire-compare (询比价) and reverse-auction
// (反向竞价) service of 246, as the project manager's reverse-auction page asks it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Requests carry the access token of a log-in (tokens); an unknown token answers "1000".
    /// inquireCompareRounds records are the rounds of a project (tenderNoNumber, roundCode, ... as the
    /// platform sends them). reverseAuctions records are the auction rules of a project
    /// (tenderNoNumber, currentMinimumCurrency, auctionPriceType, isAuctionBase "1" with auctionBase,
    /// isAuctionBasePrice with auctionBasePrice, subjectType, bidPriceStatus ...). bidPrices records are
    /// the offers made (tenderNoNumber, userName, bidPrice, currency, relationFileId,
    /// inquireCompareType, bidPriceDateTime).
    /// getInquireCompareRoundInfoList: data.inquireCompareRoundInfoList, the project's rounds.
    /// getReverseAuctionBidPriceInfoByTenderNo: data.reverseAuctionBidPriceinfo, the project's rules
    /// with currentMinimumBidPrice (the lowest offer, else the record's), myNewBidPrice (the user's
    /// last offer) and currentRanking (its place among each bidder's last offer, lowest first).
    /// getMyReverseAuctionBidPriceInfoList: data.inquireCompareBidPriceInfoList, the user's offers,
    /// newest first. submitBidPriceInfo adds an offer; revokeBidPriceInfo takes back the user's
    /// offers of the project.
    /// </summary>
    public static class InquireCompareHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JObject
            {
                ["inquireCompareRoundInfoList"] = new JArray(Of(store, "inquireCompareRounds", request))
            })), "getInquireCompareRoundInfoList");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject rules = Of(store, "reverseAuctions", request).FirstOrDefault();
                if (rules == null) return Reply.Fail("1", "竞价信息不存在");
                JObject info = (JObject)rules.DeepClone();
                List<JObject> last = Of(store, "bidPrices", request).GroupBy(o => DataStore.Text(o, "userName"))
                    .Select(g => g.Last()).OrderBy(o => Price(o)).ToList();
                if (last.Count > 0)
                {
                    info["currentMinimumBidPrice"] = DataStore.Text(last[0], "bidPrice");
                }
                JObject mine = last.FirstOrDefault(o => DataStore.Text(o, "userName") == user);
                if (mine != null)
                {
                    info["myNewBidPrice"] = DataStore.Text(mine, "bidPrice");
                    info["myNewBidPriceCurrency"] = DataStore.Text(mine, "currency");
                    info["currentRanking"] = (last.IndexOf(mine) + 1).ToString(CultureInfo.InvariantCulture);
                }
                return Reply.Ok(new JObject { ["reverseAuctionBidPriceinfo"] = info });
            }), "getReverseAuctionBidPriceInfoByTenderNo");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JObject
            {
                ["inquireCompareBidPriceInfoList"] = new JArray(Of(store, "bidPrices", request)
                    .Where(o => DataStore.Text(o, "userName") == user).Reverse())
            })), "getMyReverseAuctionBidPriceInfoList");

            server.Register(request => AsUser(store, request, user =>
            {
                decimal price;
                if (!decimal.TryParse(request.Param("bidPrice"), NumberStyles.Number, CultureInfo.InvariantCulture, out price) || price <= 0)
                    return Reply.Fail("1", "报价无效");
                store.Add("bidPrices", new JObject
                {
                    ["tenderNoNumber"] = request.Param("tenderNoNumber"), ["tenderNo"] = request.Param("tenderNo"), ["userName"] = user,
                    ["bidPrice"] = request.Param("bidPrice"), ["currency"] = request.Param("currency"),
                    ["relationFileId"] = request.Param("relationFileId"), ["inquireCompareType"] = request.Param("inquireCompareType"),
                    ["bidPriceDateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
                return Reply.Envelope("0", "报价成功", "", null);
            }), "submitBidPriceInfo");

            server.Register(request => AsUser(store, request, user =>
            {
                string tenderNoNumber = request.Param("tenderNoNumber");
                store.Update("bidPrices", items =>
                {
                    foreach (JObject o in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user
                        && DataStore.Text(o, "tenderNoNumber") == tenderNoNumber).ToList())
                        o.Remove();
                });
                return Reply.Ok(null);
            }), "revokeBidPriceInfo");
        }

        private static decimal Price(JObject offer)
        {
            decimal price;
            return decimal.TryParse(DataStore.Text(offer, "bidPrice"), NumberStyles.Number, CultureInfo.InvariantCulture, out price) ? price : decimal.MaxValue;
        }

        private static IEnumerable<JObject> Of(DataStore store, string collection, Request request)
        {
            string tenderNoNumber = request.Param("tenderNoNumber");
            return store.Load(collection).OfType<JObject>().Where(o => DataStore.Text(o, "tenderNoNumber") == tenderNoNumber).ToList();
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
