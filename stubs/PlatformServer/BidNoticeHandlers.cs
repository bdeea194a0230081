// Stand-in for the bidding platform's web server: the bid-win notices of a supplier (bidNoticeUrl).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// bidNotices records are the notices the platform sends a supplier, as it sends them (noticeId,
    /// noticeTitle, noticeType 01 a win notice, noticeDownUrl, packName, payStatus 00 unpaid / 01 paid, serviceAmount
    /// (the win service fee 190 shows), winServiceAmount (the platform transaction fee 179 lists and pays), accountNo,
    /// attachmentList ...) with the userName and tenderNoNumber (and stageType) they belong to.
    /// getBiddingResultNoticetList: the user's notices of the project tenderNoNumber (of stageType when
    /// the record has one). receiveTenderNoticeDetail (noticeId): the notice received (receiveStatus 01).
    /// </summary>
    public static class BidNoticeHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(store.Load("bidNotices").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber")
                    && (DataStore.Text(o, "stageType") == null || DataStore.Text(o, "stageType") == request.Param("stageType")))))),
                "getBiddingResultNoticetList");

            server.Register(request => AsUser(store, request, user =>
            {
                bool found = false;
                store.Update("bidNotices", items =>
                {
                    foreach (JObject o in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "noticeId") == request.Param("noticeId")))
                    {
                        o["receiveStatus"] = "01";
                        found = true;
                    }
                });
                return found ? Reply.Ok(null) : Reply.Fail("1", "通知书不存在");
            }), "receiveTenderNoticeDetail");
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
