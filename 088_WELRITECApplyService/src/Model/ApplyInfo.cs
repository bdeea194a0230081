/*
 * Holds one submitted application from the applyInfoList data of the apply-info service;
 * ApplyService deserializes a list of these. Each serialized property carries matching
 * JsonProperty and XmlElement names. Those attributes fix the wire keys even where the C# name
 * differs, as with Email for mail and IDcard for idCard. Most properties wrap private fields,
 * while the pack and attachment lists are auto-properties. AuditStutasStr turns the stored audit
 * status code into display text and has no serialization attributes of its own.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.BaseModel;
using System.Xml.Serialization;

namespace WELRITEC.ApplyService.Model
{
    public class ApplyInfo
    {
        private string id;
        private string linker;//联系人
        private string linkTel;//联系电话
        private string mail;//邮箱
        private string idCard;//身份证
        private string address;//通讯地址
        private string auditStatus;
        private string auditOpinion;
        private string applyTime;
        private string ralationNo;
        private string zipCode;

        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        [System.Xml.Serialization.XmlElement("packInfoList")]
        [JsonProperty("packInfoList")]
        public List<PackBaseInfo> PackInfoList
        {
            get;
            set;
        }


        [XmlElement("linker")]
        [JsonProperty("linker")]
        public string Linker
        {
            get { return linker; }
            set { linker = value; }
        }

        /// <summary>
        /// Bound to the key idCard, so renaming the property does not change the wire format.
        /// </summary>
        [XmlElement("idCard")]
        [JsonProperty("idCard")]
        public string IDcard
        {
            get { return idCard; }
            set { idCard = value; }
        }

        /// <summary>
        /// Bound to the key mail rather than the property name Email.
        /// </summary>
        [XmlElement("mail")]
        [JsonProperty("mail")]
        public string Email
        {
            get { return mail; }
            set { mail = value; }
        }

        [XmlElement("linkTel")]
        [JsonProperty("linkTel")]
        public string LinkTel
        {
            get { return linkTel; }
            set { linkTel = value; }
        }

        [XmlElement("zipCode")]
        [JsonProperty("zipCode")]
        public string ZipCode
        {
            get { return zipCode; }
            set { zipCode = value; }
        }

        [XmlElement("address")]
        [JsonProperty("address")]
        public string Address
        {
            get { return address; }
            set { address = value; }
        }


        /// <summary>
        /// Raw status code that AuditStutasStr translates for display.
        /// </summary>
        [XmlElement("auditStatus")]
        [JsonProperty("auditStatus")]
        public string AuditStatus
        {
            get { return auditStatus; }
            set { auditStatus = value; }
        }


        [XmlElement("auditOpinion")]
        [JsonProperty("auditOpinion")]
        public string AuditOpinion
        {
            get { return auditOpinion; }
            set { auditOpinion = value; }
        }

        [XmlElement("applyTime")]
        [JsonProperty("applyTime")]
        public string ApplyTime
        {
            get { return applyTime; }
            set { applyTime = value; }
        }

        //附件列表
        [XmlElement("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList
        {
            get;
            set;
        }


        /// <summary>
        /// Maps "00" to under review, "01" to approved and "02" to rejected; any other code,
        /// including null, gives an empty string. It has no setter, so it is computed from
        /// AuditStatus on each read.
        /// </summary>
        public string AuditStutasStr
        {
            get
            {
                if (AuditStatus == "00")
                {
                    return "报名完成，审核中...";
                }
                else if (AuditStatus == "01")
                {
                    return "报名完成,审核通过";
                }
                else if (AuditStatus == "02")
                {
                    return "报名完成,审核未通过";
                }
                else
                    return "";
            }
        }
    }


}
