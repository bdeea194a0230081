// Stand-in for the bidding platform's web server: the bank flows (incoming transfers) of an account, which
// 258's bank-flow module lists and 158's bid bond relates to a payment.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// bankFlows records: the user's transfers (id, hstseqnum, payerName, payerNo, amount, inDate, useStatus ...).
    /// queryMatchingBankFlowList (amount, goodsType, stageId, pageNo, pageSize): the user's unused flows of that amount
    /// (any amount when none is sent), paged, each with the goods type asked for (GoodType). createPayOrderNew (billId, goodsType, orderGoodsInfoList): the flow is used
    /// for the goods; for a bid bond (goodsType 02) the user's bonds of the goods' stages are paid
    /// (payType 03, the transfer that 158 relates flows to).
    /// </summary>
    public static class BankFlowHandlers
    {
        private const string Used = "已使用";

        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                string amount = request.Param("amount");
                return BulletinHandlers.Page(request, store.Load("bankFlows").OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user
                    && DataStore.Text(o, "useStatus") != Used && (amount == "" || SameAmount(DataStore.Text(o, "amount"), amount)))
                    .Select(o => { JObject flow = (JObject)o.DeepClone(); flow["GoodType"] = request.Param("goodsType"); return flow; }));
            }), "queryMatchingBankFlowList");

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                string billId = request.Param("billId");
                JArray goods;
                try { goods = JArray.Parse(request.Param("orderGoodsInfoList")); }
                catch (Exception) { return Reply.Fail("1", "商品信息不正确"); }
                bool found = false;
                store.Update("bankFlows", items =>
                {
                    JObject flow = items.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "id") == billId && DataStore.Text(o, "userName") == user && DataStore.Text(o, "useStatus") != Used);
                    if (flow != null)
                    {
                        flow["useStatus"] = Used;
                        flow["goodsType"] = request.Param("goodsType");
                        flow["orderGoodsInfoList"] = goods;
                        found = true;
                    }
                });
                if (!found)
                    return Reply.Fail("1", "流水不存在或已使用");
                if (request.Param("goodsType") == "02")
                {
                    string[] stages = goods.OfType<JObject>().Select(g => DataStore.Text(g, "stageId")).ToArray();
                    store.Update("bidBonds", items =>
                    {
                        foreach (JObject bond in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user && stages.Contains(DataStore.Text(o, "stageId"))))
                        {
                            bond["bidCashDepositPayStatus"] = "01";
                            bond["payType"] = "03";
                        }
                    });
                }
                return Reply.Ok(new JObject { ["orderNo"] = Guid.NewGuid().ToString("N") });
            }), "createPayOrderNew");
        }

        private static bool SameAmount(string a, string b)
        {
            decimal x, y;
            return decimal.TryParse(a, NumberStyles.Any, CultureInfo.InvariantCulture, out x) && decimal.TryParse(b, NumberStyles.Any, CultureInfo.InvariantCulture, out y) ? x == y : a == b;
        }
    }
}
