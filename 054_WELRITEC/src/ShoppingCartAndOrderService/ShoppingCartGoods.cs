using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.ShoppingCartAndOrderService
{
    /// <summary>
    /// 购物车商品
    /// </summary>
    public class ShoppingCartGoods
    {
        /// <summary>
        /// Json.NET uses this constructor for both getShoppingCartList and getGoodsInfoList
        /// replies. Bindings follow the JSON keys: sellEndTime, price and createTime stay raw
        /// strings, and PayMode is a list of codes rather than one value.
        /// </summary>
        public ShoppingCartGoods()
        { }

        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty("goodsId")]
        public string GoodsId;


        /// <summary>
        /// 截止销售时间
        /// </summary>
        [JsonProperty("sellEndTime")]
        public string sellEndTime;

        /// <summary>
        /// 投标费用
        /// </summary>
        [JsonProperty("price")]
        public string price;


        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime;

        /// <summary>
        /// 是否有效 01有效 02 无效（截至日期过了）
        /// </summary>
        [JsonProperty("isEffective")]
        public string IsEffective;

        /// <summary>
        /// 是否有效 01有效 02 无效（截至报名时间过了）
        /// </summary>
        public bool IsEffectiveBoolen
        {
            get
            {
                // Null or empty counts as effective, so an item whose reply omits isEffective is
                // shown as valid. Among the values that are set, only "01" passes; "02" or any
                // other code gives false.
                if (string.IsNullOrEmpty(IsEffective) || IsEffective == "01")
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 标段（包）的ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId;


        /// <summary>
        /// 项目保证金缴纳表 章
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo;

        /// <summary>
        /// 项目编号
        /// </summary>
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }


        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName;


        /// <summary>
        /// 是否按项目投标 01 ：否 02 ：项目
        /// </summary>
        [JsonProperty("isSellByProject")]
        public string IsSellByProject;

        /// <summary>
        /// 购买类型： 0：标书费 1：包 2：阶段
        /// </summary>
        [JsonProperty("goodsType")]
        public string GoodsType;


        /// <summary>
        /// 是否拆包：0未拆包 1已拆包
        /// </summary>
        [JsonProperty("isPack")]
        public string IsPack;


        /// <summary>
        /// 支付方式
        /// </summary>
        [JsonProperty("payType")]
        public string PayType;



        /// <summary>
        /// 包信息
        /// </summary>
        [JsonProperty("packInfoList")]
        public List<GoodsPackInfo> PackInfoList
        {
            // Null when the reply has no packInfoList key. An empty JSON array gives an empty list
            // instead.
            get;
            set;
        }

        /// <summary>
        /// 支持的付款方式:1微信 2支付宝 3网银支付 4农行转账
        /// 新增注释：【管理中心标书费缴费相关的页面，支持的字段有：网银支付、转账；【银校互联】支持的字段有：网银支付、转账、支付宝、微信支付
        /// 和2是去年改的，，，投标时的标书费订单统一用3网银支付
        /// </summary>
        [JsonProperty("payMode")]
        public List<string> PayMode;

        /// <summary>
        /// 招标代理机构部门编码
        /// </summary>
        [JsonProperty("sellingAgencyCode")]
        public string SellingAgencyCode;

        /// <summary>
        /// 招标代理机构部门名称
        /// </summary>
        [JsonProperty("sellingAgencyName")]
        public string SellingAgencyName;

        /// <summary>
        /// 投标单位投标货币单位
        /// </summary>
        [JsonProperty("bidPriceUnit")]
        public string BidPriceUnit
        {
            // BidPriceUnit, CurrencyName and CurrencyCode come straight from the reply. Nothing
            // here converts price between them.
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
        /// 银行名称
        /// </summary>
        [JsonProperty("bankName")]
        public string BankName
        {
            // The bank name and account members are null when their keys are absent from the
            // reply.
            get;
            set;
        }

        /// <summary>
        /// 账户名称
        /// </summary>
        [JsonProperty("accountName")]
        public string AccountName
        {
            get;
            set;
        }

        /// <summary>
        /// 银行账号
        /// </summary>
        [JsonProperty("account")]
        public string Account
        {
            get;
            set;
        }

        /// <summary>
        /// 文件费类型：00资格预审文件费 01招标文件费 02投标文件费 03招标代理服务费
        /// </summary>
        [JsonProperty("documentFeeType")]
        public string DocumentFeeType;

    }

    /// <summary>
    /// 商品包信息
    /// </summary>
    public class GoodsPackInfo
    {
        /// <summary>
        /// 标段包ID
        /// </summary>
        [JsonProperty("packId")]
        public string PackId;

        /// <summary>
        /// 标段包编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo;

        /// <summary>
        /// 标段包名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName;

        /// <summary>
        /// 阶段Id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId;

        /// <summary>
        /// 标书费发票申请单是否需要签章（01 需要）
        /// </summary>
        [JsonProperty("isBidFeeInvoiceApplicationNeedSigned")]
        public string IsBidFeeInvoiceApplicationNeedSigned;
    }
}
