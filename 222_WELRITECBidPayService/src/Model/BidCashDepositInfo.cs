using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.BidPayService.Model
{
    /// <summary>
    /// BidCashDepositInfo 已缴投标保证金信息类
    /// </summary>
    public class BidCashDepositInfo
    {
        /// <summary>
        /// 项目概况标识
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; } 
        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; } 
        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("packCode")]
        public string PackCode { get; set; } 
        /// <summary>
        /// 标段名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; } 
        /// <summary>
        /// 公告ID
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; } 
        /// <summary>
        /// 状态：未提交-WAITING,审核通过-SUCCESS,审核失败-AUDIT_FAIL,退款审核失败-REFUND_FAIL,退款审核通过-REFUND
        /// </summary>
        [JsonProperty("payStatus")]
        public string PayStatus { get; set; } 
        /// <summary>
        /// 缴纳方式：转账-TRANSFER,银行保函-BANKGUARANTEE
        /// </summary>
        [JsonProperty("payType")]
        public string PayType { get; set; } 
        /// <summary>
        /// 序号：待审核-WAIT,审核驳回-FAIL,审核通过-SUCCESS
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; } 
        /// <summary>
        /// 时间
        /// </summary>
        [JsonProperty("renderTime")]
        public string RenderTime { get; set; } 
        /// <summary>
        /// 缴纳开始时间
        /// </summary>
        [JsonProperty("payStartTime")]
        public string PayStartTime { get; set; } 
        /// <summary>
        /// 缴纳截至时间
        /// </summary>
        [JsonProperty("payEndTime")]
        public string PayEndTime { get; set; } 
        /// <summary>
        /// 审核时间
        /// </summary>
        [JsonProperty("auditTime")]
        public string AuditTime { get; set; } 
        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("linker")]
        public string Linker { get; set; } 
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("linkTel")]
        public string LinkTel { get; set; } 
        /// <summary>
        /// 缴纳方银行名称
        /// </summary>
        [JsonProperty("bankName")]
        public string BankName { get; set; } 
        /// <summary>
        /// 缴纳方银行账户名
        /// </summary>
        [JsonProperty("payAccountName")]
        public string PayAccountName { get; set; } 
        /// <summary>
        /// 缴纳方银行账号
        /// </summary>
        [JsonProperty("payAccount")]
        public string PayAccount { get; set; } 
        /// <summary>
        /// 订单号
        /// </summary>
        [JsonProperty("orderNumber")]
        public string OrderNumber { get; set; } 
        /// <summary>
        /// 缴纳金额
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; } 
        /// <summary>
        /// 收缴机构名称
        /// </summary>
        [JsonProperty("payee")]
        public string Payee { get; set; } 
        /// <summary>
        /// 收缴机构联系电话
        /// </summary>
        [JsonProperty("payeeTel")]
        public string PayeeTel { get; set; } 
        /// <summary>
        /// 收缴方银行
        /// </summary>
        [JsonProperty("payeeBankName")]
        public string PayeeBankName { get; set; } 
        /// <summary>
        /// 收缴方银行账户名
        /// </summary>
        [JsonProperty("payeeAccountName")]
        public string PayeeAccountName { get; set; } 
        /// <summary>
        /// 收缴方银行账号
        /// </summary>
        [JsonProperty("payeeAccount")]
        public string PayeeAccount { get; set; } 
        /// <summary>
        /// 附件文件列表
        /// </summary>
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList { get; set; } 
    }
}
