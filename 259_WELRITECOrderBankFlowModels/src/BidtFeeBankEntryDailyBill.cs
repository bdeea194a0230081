using Newtonsoft.Json;

namespace WELRITEC.Order.BankFlow.Models
{
    /// <summary>
    /// 银行流水
    /// 标书费银行入账明细
    /// </summary>
    public class BidtFeeBankEntryDailyBill
    {
        /// <summary>
        /// 主键id
        /// </summary>
        [JsonProperty("id")]
        public string Id;
        /// <summary>
        /// 生成日期
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime;
        /// <summary>
        /// 银行流水号
        /// </summary>
        [JsonProperty("hstseqnum")]
        public string Hstseqnum;
        /// <summary>
        /// 收款人账号
        /// </summary>
        [JsonProperty("accountNo")]
        public string AccountNo;
        /// <summary>
        /// 收款人姓名
        /// </summary>
        [JsonProperty("accountName")]
        public string AccountName;
        /// <summary>
        /// 收款人开户行
        /// </summary>
        [JsonProperty("bankNo")]
        public string BankNo;
        /// <summary>
        /// 收款人银行名字
        /// </summary>
        [JsonProperty("bankName")]
        public string BankName;
        /// <summary>
        /// 付款人账号
        /// </summary>
        [JsonProperty("payerNo")]
        public string PayerNo;
        /// <summary>
        /// 基本账户
        /// </summary>
        [JsonProperty("isBasicAccount")]
        public string IsBasicAccount;
        /// <summary>
        /// 付款人姓名
        /// </summary>
        [JsonProperty("payerName")]
        public string PayerName;
        /// <summary>
        /// 付款人开户行代码
        /// </summary>
        [JsonProperty("payerBankNo")]
        public string PayerBankNo;
        /// <summary>
        /// 付款人开户行
        /// </summary>
        [JsonProperty("payerBankName")]
        public string PayerBankName;
        /// <summary>
        /// 入账日期
        /// </summary>
        [JsonProperty("inDate")]
        public string InDate;
        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("amount")]
        public string Amount;
        /// <summary>
        /// 异常状态:0正常；1异常_本月上传非正常；2异常_跨月待确认；3异常_跨月申请操作；4异常_跨月确认成功；5异常_跨月确认失败；6异常_数据不完整或不正确。
        /// </summary>
        [JsonProperty("errorStatus")]
        public string ErrorStatus;
        /// <summary>
        /// 使用状态:未使用、已使用
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus;
        /// <summary>
        /// 供应商ID
        /// </summary>
        [JsonProperty("supplierId")]
        public string SupplierId;
        /// <summary>
        /// 供应商
        /// </summary>
        [JsonProperty("supplierName")]
        public string SupplierName;
        /// <summary>
        /// 补充信息
        /// </summary>
        [JsonProperty("bpext")]
        public string Bpext;
        /// <summary>
        /// 关联客户id
        /// </summary>
        [JsonProperty("relationUserId")]
        public string RelationUserId;
        /// <summary>
        /// 关联客户姓名
        /// </summary>
        [JsonProperty("relationUserName")]
        public string RelationUserName;
        /// <summary>
        /// 入账状态
        /// </summary>
        [JsonProperty("bookkeepingStatus")]
        public string BookkeepingStatus;
        /// <summary>
        /// 是否已入OA
        /// </summary>
        [JsonProperty("isPush")]
        public string IsPush;
        /// <summary>
        /// 关联时间
        /// </summary>
        [JsonProperty("relationTime")]
        public string RelationTime;
        /// <summary>
        /// 操作人id
        /// </summary>
        [JsonProperty("userId")]
        public string UserId;
        /// <summary>
        /// 操作人
        /// </summary>
        [JsonProperty("userName")]
        public string UserName;
        /// <summary>
        /// 使用日期
        /// </summary>
        [JsonProperty("usageTime")]
        public string UsageTime;
        /// <summary>
        /// 余额
        /// </summary>
        [JsonProperty("balance")]
        public string Balance;
        /// <summary>
        /// 用于批量打号
        /// </summary>
        public bool IsSelect { get; set; }
        /// <summary>
        /// 用于级联流程区分20个上限的唯一ID
        /// </summary>
        public string StageId { set; get; }
        /// <summary>
        /// 代表标书费，文件费，报名费
        /// </summary>
        public string GoodType { set; get; }
    }
}
