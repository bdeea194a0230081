// Stand-in for the bidding platform's web server: the supplier's invoice titles and shopping cart.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Requests carry the access token of a log-in (tokens); an unknown token answers "1000".
    /// invoices records are the invoice titles ({"id", "userName", "departName" (the title's name, answered as
    /// invoiceTitle too where the record has none), "invoiceType", "taxpayerIdentificationNumber", "bankName", ...});
    /// shoppingCart records are cart goods ({"goodsId", "userName", "tenderNo", "price", ...}).
    /// getSupplierInvoiceList: data {records, current, pages, size, total}: the token user's invoice
    /// titles of invoiceType (when given), page pageNo (1-based) of pageSize.
    /// addOrUpdateSupplierInvoiceInfo: saves the form under its id (a new id when empty).
    /// deleteInvoiceByInvoiceId: removes the user's title invoiceId.
    /// getShoppingCartList: data is the user's cart goods; deleteShoppingCartGoods removes goodsId.
    /// orders records are the user's orders ({"orderNo", "orderId", "userName", "goodsType",
    /// "payStatus" 00 unpaid / 01 paid / 02 cancelled, "payPrice", "createTime", "goodsInfoList", ...}).
    /// createPayOrder: a new unpaid order of the cart goods (or packs bought at once, getGoodsInfoList) named in
    /// orderGoodsInfoList (by tenderId, the first pack's stageId and goodsType, when given), with the invoice's receiver of the pay page (postLinker,
    /// postLinkerTel, postLinkerAddress, linkerEmail kept as consigneeLinker, consigneeLinkerTel, consigneeAddress, email,
    /// and in a copy of the invoice title invoiceId, its invoiceInfo),
    /// or the user's order orderNo when it is given
    /// (continued payment); data {orderNo, orderId, orderDescribe, payMode, payConfigId, webPayUrl}. Nothing here
    /// marks an order paid: payment is the outside pay service's, so payStatus changes only in the data.
    /// getOrderList: page of the user's orders of goodsType, orderNo, tenderNo, and orderType (00 all,
    /// 01 paid, 02 unpaid), createTime within startTime..endTime (when given); getOrderDetail: the order orderNo (invoiceInfo {} when it has no invoice title);
    /// getOrderStatusByOrderNo: its payStatus;
    /// cancelPayOrder: an unpaid order becomes cancelled.
    /// payModes records are the platform's payment modes as the pay page reads them ({"payConfigId",
    /// "payType" 01 online / 02 contract / 06 fund pool, "payMode", "payWay", "payModeDesc", "reciveDepartName",
    /// "extrafeeRate", "extrafeeMin", "EXTRAFEE_Max", and optionally "goodsType"}); getPayModeInfoList: data
    /// is those of the request's goodsType (a record without goodsType serves every one).
    /// </summary>
    public static class OrderHandlers
    {
        /// <summary>
        /// Invoice fields as the form sends them, and the record's names for them.
        /// </summary>
        private static readonly string[][] InvoiceFields =
        {
            new[] { "departName", "departName" }, new[] { "invoiceType", "invoiceType" }, new[] { "invoiceTitle", "invoiceTitle" },
            new[] { "taxpayerIdentificationNumber", "taxpayerIdentificationNumber" }, new[] { "bankname", "bankName" },
            new[] { "bankaccount", "bankAccount" }, new[] { "taxpayertel", "taxpayertel" }, new[] { "taxpayeraddr", "taxpayeraddr" },
            new[] { "consigneeName", "consigneeName" }, new[] { "consigneeAddress", "consigneeAddress" },
            new[] { "consigneeMobileNum", "consigneeMobilenum" }, new[] { "consigneeEmail", "consigneeEmail" }
        };

        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user =>
            {
                string invoiceType = request.Param("invoiceType");
                int page, size;
                if (!int.TryParse(request.Param("pageNo"), out page) || page < 1) page = 1;
                if (!int.TryParse(request.Param("pageSize"), out size) || size < 1) size = 10;
                JObject[] mine = Invoices(store)
                    .Where(o => DataStore.Text(o, "userName") == user && (invoiceType == "" || DataStore.Text(o, "invoiceType") == invoiceType)).ToArray();
                return Reply.Ok(new JObject
                {
                    ["records"] = new JArray(mine.Skip((page - 1) * size).Take(size)),
                    ["current"] = page.ToString(),
                    ["pages"] = ((mine.Length + size - 1) / size).ToString(),
                    ["size"] = size.ToString(),
                    ["total"] = mine.Length.ToString()
                });
            }), "getSupplierInvoiceList");

            server.Register(request => AsUser(store, request, user =>
            {
                string id = request.Param("id");
                bool found = id == "";
                store.Update("invoices", items =>
                {
                    JObject record = id == "" ? null : items.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "id") == id && DataStore.Text(o, "userName") == user);
                    if (record == null)
                    {
                        if (id != "") return;
                        record = new JObject { ["id"] = Guid.NewGuid().ToString("N"), ["userName"] = user };
                        items.Add(record);
                    }
                    found = true;
                    foreach (string[] field in InvoiceFields)
                    {
                        record[field[1]] = request.Param(field[0]);
                    }
                });
                return found ? Reply.Ok(null) : Reply.Fail("1", "发票信息不存在");
            }), "addOrUpdateSupplierInvoiceInfo");

            server.Register(request => AsUser(store, request, user =>
                Remove(store, "invoices", "id", request.Param("invoiceId"), user) ? Reply.Ok(null) : Reply.Fail("1", "发票信息不存在")),
                "deleteInvoiceByInvoiceId");

            server.Register(request => AsUser(store, request, user =>
                Reply.Ok(new JArray(store.Load("shoppingCart").OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user)))),
                "getShoppingCartList");

            server.Register(request => AsUser(store, request, user =>
                Remove(store, "shoppingCart", "goodsId", request.Param("goodsId"), user) ? Reply.Ok(null) : Reply.Fail("1", "商品不存在")),
                "deleteShoppingCartGoods");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject order = null;
                string orderNo = request.Param("orderNo");
                if (orderNo != "")
                {
                    order = Order(store, user, orderNo);
                    if (order == null) return Reply.Fail("1", "订单不存在");
                }
                else
                {
                    JArray wanted;
                    try { wanted = JArray.Parse(request.Param("orderGoodsInfoList")); }
                    catch (Exception) { return Reply.Fail("1", "订单商品格式错误"); }
                    Func<JObject, string> stage = g => DataStore.Text(g, "tenderId") + "/" + ((string)(g["packInfoList"] as JArray ?? new JArray()).FirstOrDefault()?["stageId"] ?? "") + "/" + DataStore.Text(g, "goodsType");
                    JArray goods = new JArray(store.Load("shoppingCart").OfType<JObject>().Where(g => DataStore.Text(g, "userName") == user).Concat(CartAndInvoiceHandlers.PackGoods(store, user))
                        .Where(g => wanted.OfType<JObject>().Any(w => DataStore.Text(w, "tenderId") + "/" + (DataStore.Text(w, "stageId") ?? "") + "/" + (DataStore.Text(w, "goodsType") ?? DataStore.Text(g, "goodsType")) == stage(g))).GroupBy(stage).Select(same => same.First()));
                    if (goods.Count == 0) return Reply.Fail("1", "订单中没有有效的商品");
                    decimal price = goods.OfType<JObject>().Sum(g => { decimal d; return decimal.TryParse(DataStore.Text(g, "price"), out d) ? d : 0; });
                    order = new JObject
                    {
                        ["orderNo"] = DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1000, 9999), ["orderId"] = Guid.NewGuid().ToString("N"),
                        ["userName"] = user, ["goodsType"] = request.Param("goodsType"), ["payStatus"] = "00", ["payPrice"] = price.ToString(),
                        ["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["payMode"] = request.Param("payMode"),
                        ["payType"] = request.Param("payType"), ["payWay"] = request.Param("payWay"), ["payConfigId"] = request.Param("payConfigId"),
                        ["linker"] = request.Param("linker"), ["linkerTel"] = request.Param("linkerTel"), ["consigneeLinker"] = request.Param("postLinker"),
                        ["consigneeLinkerTel"] = request.Param("postLinkerTel"), ["consigneeAddress"] = request.Param("postLinkerAddress"), ["email"] = request.Param("linkerEmail"), ["goodsInfoList"] = goods
                    };
                    // A copy of the invoice title chosen on the pay page (invoiceId), with the receiver sent, stays with the order, whose details show it.
                    JObject invoice = Invoices(store).FirstOrDefault(o => DataStore.Text(o, "id") == request.Param("invoiceId") && DataStore.Text(o, "userName") == user);
                    if (invoice != null) order["invoiceInfo"] = new JObject(invoice) { ["consigneeName"] = request.Param("postLinker"),
                        ["consigneeMobilenum"] = request.Param("postLinkerTel"), ["consigneeEmail"] = request.Param("linkerEmail"), ["consigneeAddress"] = request.Param("postLinkerAddress") };
                    store.Add("orders", order);
                }
                return Reply.Ok(new JObject
                {
                    ["orderNo"] = order["orderNo"], ["orderId"] = order["orderId"], ["orderDescribe"] = "订单" + DataStore.Text(order, "orderNo"),
                    ["payMode"] = order["payMode"], ["payConfigId"] = order["payConfigId"], ["webPayUrl"] = server.BaseUrl + "webPay?"
                });
            }), "createPayOrder");

            server.Register(request => AsUser(store, request, user =>
            {
                int page, size;
                if (!int.TryParse(request.Param("pageNo"), out page) || page < 1) page = 1;
                if (!int.TryParse(request.Param("pageSize"), out size) || size < 1) size = 10;
                string status = request.Param("orderType") == "01" ? "01" : request.Param("orderType") == "02" ? "00" : "";
                JObject[] mine = store.Load("orders").OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user
                    && Matches(o, "goodsType", request.Param("goodsType")) && Matches(o, "orderNo", request.Param("orderNo")) && Matches(o, "payStatus", status)
                    && BulletinHandlers.InTime(DataStore.Text(o, "createTime"), request.Param("startTime"), request.Param("endTime"))
                    && (request.Param("tenderNo") == "" || (o["goodsInfoList"] as JArray ?? new JArray()).OfType<JObject>().Any(g => DataStore.Text(g, "tenderNo") == request.Param("tenderNo"))))
                    .OrderByDescending(o => DataStore.Text(o, "createTime")).ToArray();
                return Reply.Ok(new JObject
                {
                    ["records"] = new JArray(mine.Skip((page - 1) * size).Take(size)),
                    ["current"] = page.ToString(),
                    ["pages"] = ((mine.Length + size - 1) / size).ToString(),
                    ["size"] = size.ToString(),
                    ["total"] = mine.Length.ToString()
                });
            }), "getOrderList");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject order = Order(store, user, request.Param("orderNo"));
                if (order == null) return Reply.Fail("1", "订单不存在");
                // An order without an invoice title carries an empty invoiceInfo (the order pages read it unchecked).
                JObject detail = (JObject)order.DeepClone();
                if (detail["invoiceInfo"] == null) detail["invoiceInfo"] = new JObject();
                return Reply.Ok(detail);
            }), "getOrderDetail");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject order = Order(store, user, request.Param("orderNo"));
                return order == null ? Reply.Fail("1", "订单不存在") : Reply.Ok(DataStore.Text(order, "payStatus"));
            }), "getOrderStatusByOrderNo");

            server.Register(request => AsUser(store, request, user =>
            {
                bool cancelled = false;
                store.Update("orders", items =>
                {
                    JObject order = items.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "orderNo") == request.Param("orderNo") && DataStore.Text(o, "userName") == user);
                    if (order != null && DataStore.Text(order, "payStatus") == "00")
                    {
                        order["payStatus"] = "02";
                        cancelled = true;
                    }
                });
                return cancelled ? Reply.Ok(null) : Reply.Fail("1", "订单不能取消");
            }), "cancelPayOrder");

            // The pay service's form of the request (222: ?getPayModeInfoList with feeType) answers data.payModeInfoList.
            server.Register(request => request.Param("feeType") != ""
                ? Reply.Ok(new JObject { ["payModeInfoList"] = store.Load("payModes") })
                : AsUser(store, request, user =>
                    Reply.Ok(new JArray(store.Load("payModes").OfType<JObject>()
                        .Where(o => string.IsNullOrEmpty(DataStore.Text(o, "goodsType")) || DataStore.Text(o, "goodsType") == request.Param("goodsType"))))),
                "getPayModeInfoList");

            // The outside pay service's page that webPayUrl opens: it only names the order, which stays unpaid.
            server.Register(request => new Reply
            {
                ContentType = "text/html;charset=utf-8",
                Body = System.Text.Encoding.UTF8.GetBytes("<html><body>订单 " + System.Net.WebUtility.HtmlEncode(request.Param("orderNo")) + " 待支付（支付服务不在本机）</body></html>")
            }, "webPay");
        }

        /// <summary>
        /// Answers for the user of the request's token, or "1000" when no log-in holds it.
        /// </summary>
        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }

        /// <summary>
        /// The invoice titles (247 writes a title's name as departName only; 171 shows invoiceTitle).
        /// </summary>
        private static System.Collections.Generic.IEnumerable<JObject> Invoices(DataStore store)
        {
            return store.Load("invoices").OfType<JObject>().Select(o => { if (string.IsNullOrEmpty(DataStore.Text(o, "invoiceTitle"))) o["invoiceTitle"] = o["departName"]; return o; });
        }

        private static JObject Order(DataStore store, string user, string orderNo)
        {
            return store.Load("orders").OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "orderNo") == orderNo && DataStore.Text(o, "userName") == user);
        }

        /// <summary>
        /// An empty filter matches every record.
        /// </summary>
        private static bool Matches(JObject item, string field, string value)
        {
            return value == "" || DataStore.Text(item, field) == value;
        }

        private static bool Remove(DataStore store, string collection, string field, string value, string user)
        {
            bool removed = false;
            store.Update(collection, items =>
            {
                foreach (JObject item in items.OfType<JObject>().Where(o => DataStore.Text(o, field) == value && DataStore.Text(o, "userName") == user).ToList())
                {
                    item.Remove();
                    removed = true;
                }
            });
            return removed;
        }
    }
}
