using System.Collections.Generic;
using Newtonsoft.Json;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.InvoiceService.Model;

namespace WELRITEC.ShoppingCarAndOrderService.Model
{
    /// <summary>
    /// 订单详细
    /// </summary>
    public class OrderDetail
    {
        /// <summary>
        /// Json.NET fills this from the data part of a getOrderDetail reply. Members bind by their
        /// JSON keys: OrderAmount reads "payPrice", OrderStatus reads "payStatus". Times, amounts
        /// and status codes all stay as unparsed strings. A key missing from the reply leaves the
        /// member null, not zero or empty, so callers must test for null before formatting or
        /// comparing.
        /// </summary>
        public OrderDetail()
        {
        }

        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("orderId")]
        public string OrderId;


         /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("orderNo")]
        public string OrderNo;


       /// <summary>
        /// 订单描述
        /// </summary>
        [JsonProperty("orderDescribe")]
        public string OrderDescribe;

        /// <summary>
        /// 下单时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime;

        /// <summary>
        /// 付款时间
        /// </summary>
        [JsonProperty("payTime")]
        public string PayTime;

        /// <summary>
        /// 下单费用
        /// </summary>
        [JsonProperty("payPrice")]
        public string OrderAmount;

        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("linker")]
        public string Linker;
 
        /// <summary>
        /// 联系人电话
        /// </summary>
        [JsonProperty("linkerTel")]
        public string LinkerTel;

        /// <summary>
        /// 支付方式
        /// </summary>
        [JsonProperty("payMode")]
        public string PayMode;
         
        /// <summary>
        /// 支付渠道
        /// </summary>
        [JsonProperty("payWay")]
        public string PayWay;


        /// <summary>
        /// 支付类别
        /// </summary>
        [JsonProperty("payType")]
        public string PayType;


        /// <summary>
        /// 是否邮寄
        /// </summary>
        [JsonProperty("isPostInvoice")]
        public string IsPostInvoice;


         /// <summary>
        /// 收件地址
        /// </summary>
        [JsonProperty("consigneeAddress")]
        public string ConsigneeAddress;


          /// <summary>
        /// 邮件
        /// </summary>
        [JsonProperty("email")]
        public string Email;

         /// <summary>
        /// 收信联系人
        /// </summary>
        [JsonProperty("consigneeLinker")]
        public string ConsigneeLinker;

         /// <summary>
        /// 收信联系人电话
        /// </summary>
        [JsonProperty("consigneeLinkerTel")]
        public string ConsigneeLinkerTel;

        /// <summary>
        /// 商品列表
        /// </summary>
        [JsonProperty("goodsInfoList")]
        public List<ShoppingCartGoods> ShoppingGoodsInfoList;


        /// <summary>
        /// 发票信息
        /// </summary>
        [JsonProperty("invoiceInfo")]
        public InvoiceInfo InvoiceInfo;


        /// <summary>
        /// 订单状态
        /// </summary>
        [JsonProperty("payStatus")]
        public string OrderStatus;


        /// <summary>
        /// 服务配置ID
        /// </summary>
        [JsonProperty("payConfigId")]
        public string PayConfigId;


        /// <summary>
        /// 预留字段
        /// </summary>
        [JsonProperty("isPrivateEnterprise")]
        public string IsPrivateEnterprise;

        /// <summary>
        /// 审核不通过原因
        /// </summary>
        [JsonProperty("auditNotPassReason")]
        public string AuditNotPassReason;

        /// <summary>
        /// 支付截止日期
        /// </summary>
        [JsonProperty("payEndDate")]
        public string PayEndDate;


        /// <summary>
        /// 发票申请状态  01:通过  02：拒绝  04：申请中
        /// </summary>
        [JsonProperty("invoiceStatus")]
        public string InvoiceStatus;


        /// <summary>
        /// 发票拒绝原因
        /// </summary>
        [JsonProperty("invoiceReason")]
        public string InvoiceReason;

        /// <summary>
        /// 投标单位投标货币单位
        /// </summary>
        [JsonProperty("bidPriceUnit")]
        public string BidPriceUnit
        {
            // The three currency members are copied from the reply as they are. A reply without
            // these keys leaves them null.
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
        /// 开户行
        /// </summary>
        [JsonProperty("bank")]
        public string Bank
        {
            // The bank members bind to "bank", "bankName", "accountName" and "account". Each one
            // is null when its key is absent, so a partial reply yields a partly filled set.
            get;
            set;
        }

        /// <summary>
        /// 开户行名称
        /// </summary>
        [JsonProperty("bankName")]
        public string BankName
        {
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
            // Kept as a string, so leading zeros and long digit runs in the account number pass
            // through unchanged.
            get;
            set;
        }

    }
}
