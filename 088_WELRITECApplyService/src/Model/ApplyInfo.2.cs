/*
 * Maps one sign-up record returned by the apply-info service. Each property pairs a private field
 * with a JsonProperty name, and most also with an XmlElement name, so Newtonsoft.Json and
 * XmlSerializer use the same field names. ApplyService deserializes lists of it from the
 * applyInfoList key. Nested lists carry packs, attachment files and organisation entries, and
 * AuditStutasStr turns the audit code into display text.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.BaseModel;

namespace WELRITEC.ApplyService.Model
{
    /// <summary>
    /// 报名信息实体类
    /// </summary>
    public class ApplyInfo
    {
        private string id;
        /// <summary>
        /// 报名id
        /// </summary>
        [JsonProperty("id")]
        [XmlElement("id")]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string linker;
        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("linker")]
        [XmlElement("linker")]
        public string Linker
        {
            get { return linker; }
            set { linker = value; }
        }

        private string linkTel;
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("linkTel")]
        [XmlElement("linkTel")]
        public string LinkTel
        {
            get { return linkTel; }
            set { linkTel = value; }
        }

        /// <summary>
        /// Backing field for Email. The wire name stays mail for both JSON and XML, so renaming the
        /// property does not change the payload.
        /// </summary>
        private string mail;
        /// <summary>
        /// 邮箱
        /// </summary>
        [JsonProperty("mail")]
        [XmlElement("mail")]
        public string Email
        {
            get { return mail; }
            set { mail = value; }
        }

        /// <summary>
        /// Backing field for IDcard, whose wire name is idCard in both formats.
        /// </summary>
        private string idCard;
        /// <summary>
        /// 身份证
        /// </summary>
        [JsonProperty("idCard")]
        [XmlElement("idCard")]
        public string IDcard
        {
            get { return idCard; }
            set { idCard = value; }
        }

        private string address;
        /// <summary>
        /// 地址
        /// </summary>
        [JsonProperty("address")]
        [XmlElement("address")]
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// Holds the two-character audit code that AuditStutasStr compares against.
        /// </summary>
        private string auditStatus;
        /// <summary>
        /// 报名审核状态
        /// </summary>
        [JsonProperty("auditStatus")]
        [XmlElement("auditStatus")]
        public string AuditStatus
        {
            get { return auditStatus; }
            set { auditStatus = value; }
        }

        private string auditOpinion;
        /// <summary>
        /// 报名审核意见
        /// </summary>
        [JsonProperty("auditOpinion")]
        [XmlElement("auditOpinion")]
        public string AuditOpinion
        {
            get { return auditOpinion; }
            set { auditOpinion = value; }
        }

        private string applyTime;
        /// <summary>
        /// 报名时间
        /// </summary>
        [JsonProperty("applyTime")]
        [XmlElement("applyTime")]
        public string ApplyTime
        {
            get { return applyTime; }
            set { applyTime = value; }
        }

        private string ralationNo;

        private string zipCode;
        /// <summary>
        /// ZipCode maps to zipCode for both JSON and XML.
        /// </summary>
        [JsonProperty("zipCode")]
        [XmlElement("zipCode")]
        public string ZipCode
        {
            get { return zipCode; }
            set { zipCode = value; }
        }
        /// <summary>
        /// Carries only a JsonProperty, so XmlSerializer falls back to the property name
        /// ComboApplyType as the element name.
        /// </summary>
        private string comboApplyType;
        /// <summary>
        /// 是否独立投标 每个标包单独算
        /// </summary>
        [JsonProperty("comboApplyType")]
        public string ComboApplyType
        {
            get { return comboApplyType; }
            set { comboApplyType = value; }
        }

        private string telephone;
        /// <summary>
        /// 联系人固定电话
        /// </summary>
        [XmlElement("telephone")]
        [JsonProperty("telephone")]
        public string Telephone
        {
            get { return telephone; }
            set { telephone = value; }
        }
        /// <summary>
        /// Filled from packInfoList. If the key is missing from the JSON, Newtonsoft.Json leaves
        /// the list null rather than empty.
        /// </summary>
        private List<PackBaseInfo> packInfoList;
        /// <summary>
        /// 标包列表
        /// </summary>
        [XmlElement("packInfoList")]
        [JsonProperty("packInfoList")]
        public List<PackBaseInfo> PackInfoList
        {
            get { return packInfoList; }
            set { packInfoList = value; }
        }

        private List<AttachmentFile> attachmentFileList;
        /// <summary>
        /// 报名附加的证书文件列表
        /// </summary>
        [JsonProperty("attachmentFileList")]
        [XmlElement("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList
        {
            get { return attachmentFileList; }
            set { attachmentFileList = value; }
        }

        /// <summary>
        /// The field name differs from both the lowercase property comboFileList and the JSON key.
        /// Only the JsonProperty name matters in JSON, and with no XmlElement the XML name is
        /// comboFileList.
        /// </summary>
        private List<AttachmentFile> comboApplyInfoFileList;
        /// <summary>
        /// 报名时补充的联合体附件
        /// </summary>
        [JsonProperty("comboFileList")]
        public List<AttachmentFile> comboFileList
        {
            get { return comboApplyInfoFileList; }
            set { comboApplyInfoFileList = value; }
        }

        /// <summary>
        /// JSON only. The same orgBaseInfoList key is what GetComboOrgCodeByOrgName reads from a
        /// reply's data section.
        /// </summary>
        private List<OrgBaseInfo> orgBaseInfoList;
        /// <summary>
        /// 二级外包组织编码列表
        /// </summary>
        [JsonProperty("orgBaseInfoList")]
        public List<OrgBaseInfo> OrgBaseInfoList
        {
            get { return orgBaseInfoList; }
            set { orgBaseInfoList = value; }
        }
        /// <summary>
        /// 报名状态（0审核中/1通过/2未通过）
        /// </summary>
        public string AuditStutasStr
        {
            // Compares two-character codes exactly: "00" gives the under-review text, "01" the
            // approved text and "02" the not-approved text. Anything else, including null or "1",
            // gives an empty string. Being getter-only, it is written by Newtonsoft.Json on
            // serialization but skipped by XmlSerializer.
            get
            {
                if (this.AuditStatus == "00")
                {
                    return "报名完成，审核中...";
                }
                else if (this.AuditStatus == "01")
                {
                    return "报名完成，审核通过";
                }
                else if (this.AuditStatus == "02")
                {
                    return "报名完成，审核未通过";
                }
                return "";

            }
        }
    }
}
