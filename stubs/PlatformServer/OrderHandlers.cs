// Stand-in for the bidding platform's web server: the supplier's invoice titles and shopping cart.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Requests carry the access token of a log-in (tokens); an unknown token answers "1000".
    /// invoices records are the invoice titles ({"id", "userName", "departName", "invoiceType",
    /// "taxpayerIdentificationNumber", "bankName", ...}); shoppingCart records are cart goods
    /// ({"goodsId", "userName", "tenderNo", "price", ...}).
    /// getSupplierInvoiceList: data {records, current, pages, size, total}: the token user's invoice
    /// titles of invoiceType (when given), page pageNo (1-based) of pageSize.
    /// addOrUpdateSupplierInvoiceInfo: saves the form under its id (a new id when empty).
    /// deleteInvoiceByInvoiceId: removes the user's title invoiceId.
    /// getShoppingCartList: data is the user's cart goods; deleteShoppingCartGoods removes goodsId.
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
                JObject[] mine = store.Load("invoices").OfType<JObject>()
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
        }

        /// <summary>
        /// Answers for the user of the request's token, or "1000" when no log-in holds it.
        /// </summary>
        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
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
