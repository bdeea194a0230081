// Stand-in for the bidding platform's web server: the home page modules' requests (261, 264).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Requests carry the access token of a log-in (tokens); an unknown token answers "1000".
    /// changeBulletins records are the change bulletins of the supplier's procurement projects
    /// ({"packId", "bizId", "userName", "tenderNo", "tenderName", "tenderMethod", "projectBuyersName",
    /// "quoteEndTime", "relDate", ...}). getChangeBulletinList: data {records, current, size, total,
    /// pages}: the user's, of tenderNo and tenderMethod (when given), whose tenderName holds title,
    /// newest relDate first, page pageNo of pageSize.
    /// procurementOrders records are the supplier's procurement orders ({"id", "userName", "orderCode",
    /// "orderName", "purchaseDepartName", "orderTotalMoney", "createTime", "orderStatus" 04 to accept /
    /// 09 accepted, "tenderMethod", ...}) and orderProducts their goods ({"orderId", "productName",
    /// "quantity", "unitPrice", ...}). listSupplierProcurementOrderPages: the same page of the user's orders
    /// (orderCode, tenderMethod when given; orderName holding orderName; createTime within
    /// createTime_begin..createTime_end, which the home page sends as today); queryProcurementOrderInfo:
    /// data is the order orderId; listProcurementOrderProductPages: a page of its products;
    /// supplierReceivingOrders: an order to accept (04) becomes accepted (09).
    /// </summary>
    public static class HomePageHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => Page(request, store.Load("changeBulletins").OfType<JObject>()
                .Where(o => Owned(o, user) && Is(o, "tenderNo", request.Param("tenderNo")) && Is(o, "tenderMethod", request.Param("tenderMethod"))
                    && (DataStore.Text(o, "tenderName") ?? "").Contains(request.Param("title")))
                .OrderByDescending(o => DataStore.Text(o, "relDate")).ToArray())), "getChangeBulletinList");

            server.Register(request => AsUser(store, request, user => Page(request, store.Load("procurementOrders").OfType<JObject>()
                .Where(o => Owned(o, user) && Is(o, "orderCode", request.Param("orderCode")) && Is(o, "tenderMethod", request.Param("tenderMethod"))
                    && (DataStore.Text(o, "orderName") ?? "").Contains(request.Param("orderName"))
                    && string.CompareOrdinal(DataStore.Text(o, "createTime") ?? "", request.Param("createTime_begin")) >= 0
                    && (request.Param("createTime_end") == "" || string.CompareOrdinal(DataStore.Text(o, "createTime") ?? "", request.Param("createTime_end")) <= 0))
                .OrderByDescending(o => DataStore.Text(o, "createTime")).ToArray())), "listSupplierProcurementOrderPages");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject order = store.Load("procurementOrders").OfType<JObject>().FirstOrDefault(o => Owned(o, user) && DataStore.Text(o, "id") == request.Param("orderId"));
                return order == null ? Reply.Fail("1", "订单不存在") : Reply.Ok(order);
            }), "queryProcurementOrderInfo");

            server.Register(request => AsUser(store, request, user => Page(request, store.Load("orderProducts").OfType<JObject>()
                .Where(o => DataStore.Text(o, "orderId") == request.Param("orderId")).ToArray())), "listProcurementOrderProductPages");

            server.Register(request => AsUser(store, request, user =>
            {
                bool accepted = false;
                store.Update("procurementOrders", items =>
                {
                    JObject order = items.OfType<JObject>().FirstOrDefault(o => Owned(o, user) && DataStore.Text(o, "id") == request.Param("orderId"));
                    if (order != null && DataStore.Text(order, "orderStatus") == "04")
                    {
                        order["orderStatus"] = "09";
                        accepted = true;
                    }
                });
                return accepted ? Reply.Ok(null) : Reply.Fail("1", "订单不能接收");
            }), "supplierReceivingOrders");
        }

        private static bool Owned(JObject item, string user)
        {
            return DataStore.Text(item, "userName") == user;
        }

        /// <summary>
        /// An empty filter matches every record.
        /// </summary>
        private static bool Is(JObject item, string field, string value)
        {
            return value == "" || DataStore.Text(item, field) == value;
        }

        /// <summary>
        /// data {records, current, size, total, pages}: page pageNo (1-based) of pageSize.
        /// </summary>
        private static Reply Page(Request request, JObject[] items)
        {
            int page, size;
            if (!int.TryParse(request.Param("pageNo"), out page) || page < 1) page = 1;
            if (!int.TryParse(request.Param("pageSize"), out size) || size < 1) size = 10;
            return Reply.Ok(new JObject
            {
                ["records"] = new JArray(items.Skip((page - 1) * size).Take(size)),
                ["current"] = page.ToString(),
                ["size"] = size.ToString(),
                ["total"] = items.Length.ToString(),
                ["pages"] = ((items.Length + size - 1) / size).ToString()
            });
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
