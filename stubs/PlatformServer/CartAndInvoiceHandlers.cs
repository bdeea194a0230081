// Stand-in for the bidding platform's web server: adding the bidding documents of packs to the
// shopping cart (addShoppingCartByPack) or buying them at once (getGoodsInfoList), and the invoices of an order
// (queryInvoiceDownloadInfoByOrderNo).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// addShoppingCartByPack (tenderNoNumber, packInfoListVo [{stageId, packId}]): for each pack of the
    /// user's biddingDocuments record of tenderNoNumber, a shoppingCart record {goodsId, userName, tenderId,
    /// tenderNo, tenderNoNumber, tenderName, price (the pack's packPrice), goodsType "00", packInfoList
    /// [{packId, packNo, packName, stageId}]}, and the pack's payStatus becomes "01" (in the cart, no order);
    /// a pack whose document (goodsType "00") is already in the user's cart, or not in that document, refuses the whole request ("1").
    /// orderInvoices records are the invoices the platform issued for an order ({userName, orderNo,
    /// invoiceOrderId, invoiceTitle, invoiceNo, invoiceKind, totalAmount, createTime, commentInfo, fileId:
    /// the PDF in the file store}); queryInvoiceDownloadInfoByOrderNo answers those of the user's order,
    /// each with downloadUrl, the server's download of its file.
    /// getGoodsInfoList (tenderIds, stageIds: comma lists, either empty; 立即购买): the goods of the packs of those
    /// projects and of those packs in the user's biddingDocuments, built as addShoppingCartByPack builds cart goods,
    /// and left out of the cart.
    /// </summary>
    public static class CartAndInvoiceHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                JArray wanted;
                try { wanted = JArray.Parse(request.Param("packInfoListVo")); }
                catch (Exception) { return Reply.Fail("1", "标段信息格式错误"); }
                JObject document = store.Load("biddingDocuments").OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "userName") == user
                    && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"));
                if (document == null) return Reply.Fail("1", "招标文件不存在");
                JObject[] packs = wanted.OfType<JObject>().Select(w => (document["packList"] as JArray ?? new JArray()).OfType<JObject>()
                    .FirstOrDefault(p => DataStore.Text(p, "stageId") == DataStore.Text(w, "stageId"))).ToArray();
                if (packs.Length == 0 || packs.Any(p => p == null)) return Reply.Fail("1", "标段不存在");
                string[] inCart = store.Load("shoppingCart").OfType<JObject>().Where(g => DataStore.Text(g, "userName") == user && DataStore.Text(g, "goodsType") == "00")
                    .SelectMany(g => (g["packInfoList"] as JArray ?? new JArray()).OfType<JObject>().Select(p => DataStore.Text(p, "stageId"))).ToArray();
                JObject again = packs.FirstOrDefault(p => inCart.Contains(DataStore.Text(p, "stageId")));
                if (again != null) return Reply.Fail("1", DataStore.Text(again, "packName") + "已在购物车中");
                foreach (JObject pack in packs)
                {
                    store.Add("shoppingCart", Goods(user, document, pack));
                }
                store.Update("biddingDocuments", items =>
                {
                    foreach (JObject pack in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"))
                        .SelectMany(o => (o["packList"] as JArray ?? new JArray()).OfType<JObject>())
                        .Where(p => packs.Any(w => DataStore.Text(w, "stageId") == DataStore.Text(p, "stageId"))))
                        pack["payStatus"] = "01";
                });
                return Reply.Ok(null);
            }), "addShoppingCartByPack");

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                if (store.Load("orders").OfType<JObject>().All(o => DataStore.Text(o, "orderNo") != request.Param("orderNo") || DataStore.Text(o, "userName") != user))
                    return Reply.Fail("1", "订单不存在");
                return Reply.Ok(new JArray(store.Load("orderInvoices").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "orderNo") == request.Param("orderNo"))
                    .Select(o =>
                    {
                        JObject invoice = (JObject)o.DeepClone();
                        invoice["downloadUrl"] = server.BaseUrl + "download?fileId=" + DataStore.Text(o, "fileId");
                        return invoice;
                    })));
            }), "queryInvoiceDownloadInfoByOrderNo");

            server.Register(request => BulletinHandlers.AsUser(store, request, user => Reply.Ok(new JArray(PackGoods(store, user).Where(g =>
                request.Param("tenderIds").Split(',').Contains(DataStore.Text(g, "tenderId")) || request.Param("stageIds").Split(',').Contains((string)g["packInfoList"][0]["stageId"]))))),
                "getGoodsInfoList");
        }

        /// <summary>
        /// The goods of every pack of the user's biddingDocuments, in the cart or not.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<JObject> PackGoods(DataStore store, string user)
        {
            return store.Load("biddingDocuments").OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user)
                .SelectMany(d => (d["packList"] as JArray ?? new JArray()).OfType<JObject>().Select(p => Goods(user, d, p)));
        }

        private static JObject Goods(string user, JObject document, JObject pack)
        {
            return new JObject
            {
                ["goodsId"] = Guid.NewGuid().ToString("N"), ["userName"] = user, ["tenderId"] = document["tenderId"],
                ["tenderNo"] = document["tenderNo"], ["tenderNoNumber"] = document["tenderNoNumber"], ["tenderName"] = document["tenderName"],
                ["price"] = pack["packPrice"], ["goodsType"] = "00",
                ["packInfoList"] = new JArray(new JObject { ["packId"] = pack["packId"], ["packNo"] = pack["packNo"], ["packName"] = pack["packName"], ["stageId"] = pack["stageId"] })
            };
        }
    }
}
