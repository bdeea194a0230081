/*
 * Holds one row of the order list that GetOrderList deserializes from the service's "records"
 * array. Each member is bound to a JSON key by a Newtonsoft JsonProperty attribute, and some keys
 * differ from the member names: OrderAmount reads "payPrice" and OrderStatus reads "payStatus".
 * Every value, including amounts, times and type codes, is kept as a string, so callers must parse
 * it themselves.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.InvoiceService.Model;

namespace WELRITEC.ShoppingCarAndOrderService.Model
{
    /// <summary>
    /// 订单信息
    /// </summary>
    public class OrderInfo
    {
         
        /// <summary>
        /// Empty public constructor; every member stays null until deserialization fills the
        /// members whose keys appear in the JSON.
        /// </summary>
        public OrderInfo()
        { 
        }

        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("orderNo")]
        public string OrderNo;

        /// <summary>
        /// 下单时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime;

        /// <summary>
        /// 下单费用
        /// </summary>
        [JsonProperty("payPrice")]
        public string OrderAmount;
         
        /// <summary>
        /// 支付方式
        /// </summary>
        [JsonProperty("payType")]
        public string PayType;


        /// <summary>
        /// 订单状态
        /// </summary>
        [JsonProperty("payStatus")]
        public string OrderStatus;


        /// <summary>
        /// 商品列表
        /// </summary>
        [JsonProperty("goodsInfoList")]
        public List<ShoppingCartGoods> ShoppingGoodsInfoList;

        /// <summary>
        /// 服务配置ID
        /// </summary>
        [JsonProperty("payConfigId")]
        public string PayConfigId;

        /// <summary>
        /// 投标单位投标货币单位
        /// </summary>
        [JsonProperty("bidPriceUnit")]
        public string BidPriceUnit
        {
            // Json.NET writes auto-properties and public fields alike through their JsonProperty
            // names, so changing one kind into the other keeps the same JSON shape.
            get;
            set;
        }

        /// <summary>
        /// 应付款币种名称
        /// </summary>
        [JsonProperty("currencyName")]
        public string CurrencyName
        {
            get;
            set;
        }

        /// <summary>
        /// 应付款币种编码
        /// </summary>
        [JsonProperty("currencyCode")]
        public string CurrencyCode
        {
            get;
            set;
        }

        /// <summary>
        /// 0：标书费订单 ；1：包 2：阶段
        /// </summary>
        [JsonProperty("goodsType")]
        public string GoodsType
        {
            // GoodsType arrives as text, so it must be compared with "0", "1" or "2" as strings,
            // not as numbers.
            get;
            set;
        }
        /// <summary>
        /// 支付方式：招标代理机构已经开通微信/支付宝支付，投标人付款操作界面增加支付方式选择（高校类：微信，招标代理：微信/支付宝），选择完成后生成投标文件
        /// </summary>
        [JsonProperty("payMode")]
        public string PayMode;
        
    }
}
