/*
 * Holds one supplier's application record for a bidding project as read from JSON, with each key
 * bound through JsonProperty and nearly every value kept as a string, including amounts and times.
 * Two coded fields, payType and auditStatus, are paired with read-only properties, PayType and
 * AuditStatus. These turn known codes into Chinese display labels by overwriting the stored code,
 * so the first read changes what the raw field holds afterwards. Attachments and pack details
 * arrive as lists of AttachmentFile and PackInfo. The four public display fields at the end
 * (application method, bond pay status, bond pay method, invoice status) carry no JsonProperty,
 * start at fixed defaults, and nothing in this class changes them.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using WELRITEC.BaseModel;
namespace WELRITEC.PublicBiddingInfoService.Model {
    public class ApplyInfo {
        /// <summary>
        /// Has no JsonProperty, so Newtonsoft.Json matches it by the name Order; nothing in this
        /// class sets it.
        /// </summary>
        public int Order {
            get;
            set;
        }
        [JsonProperty("zipCode")]
        public string ZipCode {
            get;
            set;
        }
        /// <summary>
        /// 供应商ID
        /// </summary>
        [JsonProperty("supplierId")]
        public string SupplierId {
            get;
            set;
        }
        [JsonProperty("mail")]
        public string Mail {
            get;
            set;
        }
        /// <summary>
        /// 身份证号码
        /// </summary>
        [JsonProperty("idCard")]
        public string IdCard {
            get;
            set;
        }
        /// <summary>
        /// 备注 
        /// </summary>
        [JsonProperty("memo")]
        public string Memo {
            get;
            set;
        }
        /// <summary>
        /// Money values here, like Amount and TenderFee, are kept as strings, and nothing in this
        /// class parses them as numbers.
        /// </summary>
        [JsonProperty("bailRecordAmount")]
        public string BailRecordAmount {
            get;
            set;
        }
        [JsonProperty("packCodes")]
        public string PackCodes {
            get;
            set;
        }
        /// <summary>
        /// 联系人电话
        /// </summary>
        [JsonProperty("linkTel")]
        public string LinkTel {
            get;
            set;
        }
        /// <summary>
        /// 文件ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId {
            get;
            set;
        }
        /// <summary>
        /// Raw payment-method code as received. PayType reads this property and may replace its
        /// value, so after any read of PayType it can hold a label instead of a code.
        /// </summary>
        [JsonProperty("payType")]
        public string payType {
            get;
            set;
        }
        /// <summary>
        /// 投标保证金支付方式
        /// </summary>
        public string PayType {
            // Maps "06" to the online-payment label and "05" to the payment-voucher label, writes
            // that label back into payType, and returns it. Any other value, null included, is
            // returned unchanged. Example: with payType "05", the first read stores and returns
            // the voucher label; a second read matches no case and returns the same label again.
            get {
                switch (payType) {
                    case "06":
                        payType = "在线支付";
                        break;
                    case "05":
                        payType = "缴纳凭证";
                        break;
                }
                return payType;
            }
        }
        /// <summary>
        /// 项目编号
        /// </summary>
        [JsonProperty("projectNo")]
        public string ProjectNo {
            get;
            set;
        }
        /// <summary>
        /// Not initialized here, so it stays null when the JSON has no attachmentFileList key.
        /// </summary>
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> attachmentFileList {
            get;
            set;
        }
        /// <summary>
        /// 招标单位编号
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode {
            get;
            set;
        }
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id {
            get;
            set;
        }
        /// <summary>
        /// 申请时间
        /// </summary>
        [JsonProperty("applyTime")]
        public string ApplyTime {
            get;
            set;
        }
        /// <summary>
        /// 投标保证金支付凭证
        /// </summary>
        [JsonProperty("bailRecord")]
        public string BailRecord {
            get;
            set;
        }
        /// <summary>
        /// 供应商名称
        /// </summary>
        [JsonProperty("supplierName")]
        public string SupplierName {
            get;
            set;
        }
        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("linker")]
        public string Linker {
            get;
            set;
        }
        /// <summary>
        /// 投标费金额
        /// </summary>
        [JsonProperty("amount")]
        public string Amount {
            get;
            set;
        }
        /// <summary>
        /// 审核意见
        /// </summary>
        [JsonProperty("auditOpinion")]
        public string AuditOpinion {
            get;
            set;
        }
        /// <summary>
        /// 地址
        /// </summary>
        [JsonProperty("address")]
        public string Address {
            get;
            set;
        }
        /// <summary>
        /// 增值税发票到账状态
        /// </summary>
        [JsonProperty("billingStatus")]
        public string BillingStatus {
            get;
            set;
        }
        /// <summary>
        /// 缴费时间
        /// </summary>
        [JsonProperty("renderTime")]
        public string RenderTime {
            get;
            set;
        }
        /// <summary>
        /// 审核原因
        /// </summary>
        [JsonProperty("auditReason")]
        public string AuditReason {
            get;
            set;
        }
        /// <summary>
        /// 报名携带文件下载接口
        /// </summary>
        [JsonProperty("applyUrl")]
        public string ApplyUrl {
            get;
            set;
        }
        /// <summary>
        /// Also null when its key is absent; PackCodes and PackIds carry pack data separately as
        /// plain strings that nothing here splits.
        /// </summary>
        [JsonProperty("packInfoList")]
        public List<PackInfo> PackInfoList {
            get;
            set;
        }
        /// <summary>
        /// 审查状态
        /// </summary>
        [JsonProperty("auditStatus")]
        public string auditStatus {
            get;
            set;
        }
        /// <summary>
        /// 审查状态
        /// </summary>
        public string AuditStatus {
            // Maps codes "00" through "05" to labels for pending review, approved, rejected, saved
            // as draft, not started and invitation declined, writes the label back into
            // auditStatus and returns it. There is no default case, unlike
            // BiddingFileInfo.AuditStatusStr, so an unknown code or null comes back unchanged.
            // Example: "02" returns the rejected label, and auditStatus then holds that label too.
            get {
                switch (auditStatus) {
                    case "00":
                        auditStatus = "待审核";
                        break;
                    case "01":
                        auditStatus = "审核通过";
                        break;
                    case "02":
                        auditStatus = "驳回";
                        break;
                    case "03":
                        auditStatus = "暂存保存";
                        break;
                    case "04":
                        auditStatus = "未进行";
                        break;
                    case "05":
                        auditStatus = "邀请函的拒绝邀请";
                        break;
                }
                return auditStatus;
            }
        }
        /// <summary>
        /// 包件id集合
        /// </summary>
        [JsonProperty("packIds")]
        public string PackIds {
            get;
            set;
        }
        /// <summary>
        /// Kept apart from ApplyTime; neither string is parsed in this class.
        /// </summary>
        [JsonProperty("applyDate")]
        public string ApplyDate {
            get;
            set;
        }
        /// <summary>
        /// 项目经理
        /// </summary>
        [JsonProperty("projManager")]
        public string ProjManager {
            get;
            set;
        }
        [JsonProperty("projectName")]
        public string ProjectName {
            get;
            set;
        }
        [JsonProperty("tenderFee")]
        public string TenderFee {
            get;
            set;
        }
        [JsonProperty("tenderTime")]
        public string TenderTime {
            get;
            set;
        }
        [JsonProperty("status")]
        public string Status {
            get;
            set;
        }
        /// <summary>
        /// 应标方式
        /// </summary>
        public string ApplyMethod = "自主报名";
        /// <summary>
        /// 投保状态
        /// </summary>
        public string PayStatus = "未知";
        /// <summary>
        /// 投保方式
        /// </summary>
        public string PayMethod = "未知";
        /// <summary>
        /// 发票状态
        /// </summary>
        public string InvoiceStatus = "";
    }
}
