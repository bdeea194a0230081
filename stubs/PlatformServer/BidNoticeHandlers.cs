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
    /// createWinPricePayOrder (noticeId, invoiceId, invoiceType, postLinker ...): an unpaid order of the user's unpaid
    /// notice's winServiceAmount (an orders record, goodsType the winServicePayType sent; the notice keeps its orderNo as
    /// winServiceOrderNo); data {orderNo, webPayUrl}, the pay service's page winPricePay, which only names the order.
    /// Payment is the pay service's: payStatus changes only in the data.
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

            server.Register(request => AsUser(store, request, user =>
            {
                JObject notice = store.Load("bidNotices").OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "userName") == user
                    && DataStore.Text(o, "noticeId") == request.Param("noticeId") && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"));
                if (notice == null) return Reply.Fail("1", "通知书不存在");
                if (DataStore.Text(notice, "payStatus") == "01") return Reply.Fail("1", "平台交易服务费已支付");
                string orderNo = DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1000, 9999);
                store.Add("orders", new JObject
                {
                    ["orderNo"] = orderNo, ["orderId"] = orderNo, ["userName"] = user, ["goodsType"] = request.Param("winServicePayType"), ["payStatus"] = "00",
                    ["payPrice"] = notice["winServiceAmount"], ["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["tenderNoNumber"] = request.Param("tenderNoNumber"), ["stageId"] = request.Param("stageId"), ["noticeId"] = request.Param("noticeId"),
                    ["invoiceId"] = request.Param("invoiceId"), ["invoiceType"] = request.Param("invoiceType")
                });
                store.Update("bidNotices", items =>
                {
                    foreach (JObject o in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "noticeId") == request.Param("noticeId")))
                        o["winServiceOrderNo"] = orderNo;
                });
                return Reply.Ok(new JObject { ["orderNo"] = orderNo, ["webPayUrl"] = server.BaseUrl + "winPricePay?orderNo=" + orderNo });
            }), "createWinPricePayOrder");

            server.Register(request => new Reply
            {
                ContentType = "text/html;charset=utf-8",
                Body = System.Text.Encoding.UTF8.GetBytes("<html><body>订单 " + System.Net.WebUtility.HtmlEncode(request.Param("orderNo")) + " 待支付（支付服务不在本机）</body></html>")
            }, "winPricePay");
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
