/*
 * Carries one invoice record between the remote invoice service and the program. Every field is a
 * plain string, including codes and dates, and each JSON key is fixed by a JsonProperty attribute,
 * so C# names can differ from wire names, as InvoiceId from id and TaxNo from
 * taxpayerIdentificationNumber. The list query fills these objects by deserializing the service's
 * records array, and the add-or-update call reads a subset of the fields to build its request. Two
 * read-only properties turn the invoice type code into display text.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WELRITEC.InvoiceService.Model {
    #region 发票信息模型
    /// <summary>
    /// Serializable and XmlType let the type also be used by runtime and XML serializers, with
    /// invoiceInfo as the XML name; XmlSerializer handles only properties that have both public
    /// getters and setters, so it leaves out the two label properties.
    /// </summary>
    [Serializable]
    [XmlType("invoiceInfo")]
    public class InvoiceInfo
    {
        /// <summary>
        /// 发票ID
        /// </summary>
        [JsonProperty("id")]
        public string InvoiceId
        {
            // Sent as id by the add-or-update call; the delete call takes its id as a separate
            // argument instead of reading it from this object.
            get;
            set;
        }
        /// <summary>
        /// 公司名称（单位名称）
        /// </summary>
        [JsonProperty("departName")]
        public string DepartName
        {
            get;
            set;
        }
        /// <summary>
        /// 公司编号（单位编号）
        /// </summary>
        [JsonProperty("departId")]
        public string DepartId
        {
            // Filled only from list results; the add-or-update request sends DepartName but not
            // this field.
            get;
            set;
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        [JsonProperty("userid")]
        public string Userid
        {
            // Like DepartId, this is only read from responses, and its JSON key is all lowercase.
            get;
            set;
        }
        /// <summary>
        /// 发票抬头
        /// </summary>
        [JsonProperty("invoiceTitle")]
        public string InvoiceTitle
        {
            get;
            set;
        }
        /// <summary>
        /// 发票类型：00：普票   01：专票
        /// </summary>
        [JsonProperty("invoiceType")]
        public string InvoiceType
        {
            // Both label properties below compare this exact string, so any other value, including
            // null or a code written differently such as "0", gives an empty label.
            get;
            set;
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [JsonProperty("taxpayerIdentificationNumber")]
        public string TaxNo
        {
            // The C# name differs from the JSON key; the add-or-update request also sends this
            // value under the taxpayerIdentificationNumber name.
            get;
            set;
        }
        /// <summary>
        /// 是否国税：00：国税   01：地税
        /// </summary>
        [JsonProperty("nationaltaxnoAttr")]
        public string NationaltaxnoAttr
        {
            get;
            set;
        }
        /// <summary>
        /// 图片ID    非法人登录允许修改(改为手机端，纳税人类型)
        /// </summary>
        [JsonProperty("isGeneralTaxpayer")]
        public string IsGeneralTaxpayer
        {
            get;
            set;
        }
        /// <summary>
        /// 一般纳税人资质图片ID
        /// </summary>
        [JsonProperty("taxPayerCertificate")]
        public string TaxPayerCertificate
        {
            get;
            set;
        }
        /// <summary>
        /// 是否开通开票权限：00:未开通      01：已开通
        /// </summary>
        [JsonProperty("isOpenTicket")]
        public string IsOpenTicket
        {
            get;
            set;
        }
        /// <summary>
        /// 开票权限申请图片id
        /// </summary>
        [JsonProperty("ticketAttr")]
        public string TicketAttr
        {
            get;
            set;
        }
        /// <summary>
        /// 开户行
        /// </summary>
        [JsonProperty("bankName")]
        public string BankName
        {
            // The request sends this and BankAccount under the lowercase names bankname and
            // bankaccount, which are written out in the service, so renaming a JsonProperty here
            // does not change the request.
            get;
            set;
        }
        /// <summary>
        /// 银行帐号
        /// </summary>
        [JsonProperty("bankAccount")]
        public string BankAccount
        {
            get;
            set;
        }
        /// <summary>
        /// 电话号码
        /// </summary>
        [JsonProperty("taxpayertel")]
        public string TaxPayerTel
        {
            get;
            set;
        }
        /// <summary>
        /// 地址
        /// </summary>
        [JsonProperty("taxpayeraddr")]
        public string TaxPayerAddr
        {
            get;
            set;
        }

        /// <summary>
        /// 创建人姓名
        /// </summary>
        [JsonProperty("createName")]
        public string CreateName
        {
            get;
            set;
        }
        /// <summary>
        /// 创建人账号
        /// </summary>
        [JsonProperty("createBy")]
        public string CreateBy
        {
            get;
            set;
        }
        /// <summary>
        /// 创建日期yyyy-MM-dd
        /// </summary>
        [JsonProperty("createDate")]
        public string CreateDate
        {
            // Dates are kept as the text the service sends, and nothing here parses them, so a
            // change in their format passes through unchecked.
            get;
            set;
        }
        /// <summary>
        /// 修改人姓名
        /// </summary>
        [JsonProperty("updateName")]
        public string UpdateName
        {
            get;
            set;
        }
        /// <summary>
        /// 修改人账号
        /// </summary>
        [JsonProperty("updateBy")]
        public string UpdateBy
        {
            get;
            set;
        }
        /// <summary>
        /// updateDate
        /// </summary>
        [JsonProperty("updateDate")]
        public string UpdateDate
        {
            get;
            set;
        }
        /// <summary>
        /// 审核人姓名
        /// </summary>
        [JsonProperty("auditName")]
        public string AuditName
        {
            get;
            set;
        }
        /// <summary>
        /// 审核时间
        /// </summary>
        [JsonProperty("auditDate")]
        public string AuditDate
        {
            get;
            set;
        }
        /// <summary>
        /// 审核人账号
        /// </summary>
        [JsonProperty("auditBy")]
        public string AuditBy
        {
            get;
            set;
        }
        /// <summary>
        /// 审核状态：00：待审核   01：审核通过    02：审核未通过
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus
        {
            // The list query filters by an auditStatus argument passed in separately; this
            // property only reports the status of each returned record.
            get;
            set;
        }
        /// <summary>
        /// 审核意见
        /// </summary>
        [JsonProperty("auditOpinion")]
        public string AuditOpinion
        {
            get;
            set;
        }
        /// <summary>
        /// 是否失效：00：生效   01：失效
        /// </summary>
        [JsonProperty("isInvalid")]
        public string IsInvalid
        {
            get;
            set;
        }

        /// <summary>
        /// 提交日期yyyy-MM-dd
        /// </summary>
        [JsonProperty("submitDate")]
        public string SubmitDate
        {
            get;
            set;
        }

        /// <summary>
        /// 企业开票需求附件
        /// </summary>
        [JsonProperty("billAttr")]
        public string BillAttr
        {
            get;
            set;
        }
        /// <summary>
        /// 收件人姓名
        /// </summary>
        [JsonProperty("consigneeName")]
        public string ConsigneeName
        {
            get;
            set;
        }
        /// <summary>
        /// 收件人地址
        /// </summary>
        [JsonProperty("consigneeAddress")]
        public string ConsigneeAddress
        {
            get;
            set;
        }
        /// <summary>
        /// 收件人电话
        /// </summary>
        [JsonProperty("consigneeMobilenum")]
        public string ConsigneeMobilenum
        {
            // The JSON key uses a lowercase n while the request sends consigneeMobileNum; the two
            // names are spelled independently of each other.
            get;
            set;
        }
        /// <summary>
        /// 状态：00：有效   01：失效
        /// </summary>
        [JsonProperty("status")]
        public string Status
        {
            get;
            set;
        }
        /// <summary>
        /// A display label computed from InvoiceType; because it has no setter, Json.NET with
        /// default settings writes it under its C# name when serializing but never reads it back.
        /// </summary>
        public string InvoiceTypeStr
        {
            get
            {
                if (InvoiceType == "00")
                {
                    return "增值税普通发票";
                }
                else if (InvoiceType == "01")
                {
                    return "增值税专用发票";
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// Uses the same codes as InvoiceTypeStr but returns the digital invoice labels, e.g.
        /// InvoiceType "01" gives the digital special invoice label here and the VAT special
        /// invoice label above.
        /// </summary>
        public string InvoiceTypeStr2
        {
            get
            {
                if (InvoiceType == "00")
                {
                    return "数电普通发票";
                }
                else if (InvoiceType == "01")
                {
                    return "数电专用发票";
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// 收件人邮箱
        /// </summary>
        [JsonProperty("consigneeEmail")]
        public string ConsigneeEmail
        {
            // Unlike the mobile number, this field's JSON key and its request parameter are both
            // spelled consigneeEmail.
            get;
            set;
        }
    }
    #endregion
}
