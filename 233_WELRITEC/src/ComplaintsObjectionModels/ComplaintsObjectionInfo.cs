/*
 * Carries one objection or complaint record for the display screen. It is mapped to XML through
 * XmlElement names, with XmlType naming the type complaintsObjection, and to JSON through matching
 * camelCase keys, so one instance can be read from or written to either format. Most members are
 * plain strings that are stored as given. SortNo is the only numeric member. None of the five list
 * properties has an initializer, so each stays null when the source leaves it out. PackInfoList
 * holds the detail for each package, while PackNames and PackNos hold combined text.
 */
using WELRITEC.AttachmentModels;
using WELRITEC.ProjectService.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.ComplaintsObjectionModels
{
    /// <summary>
    /// 质疑投诉答复信息
    /// 此模型用于质疑投诉界面显示
    /// </summary>
    [XmlType("complaintsObjection")]
    public class ComplaintsObjectionInfo
    {

        /// <summary>
        /// The creation time is stored as text and is never parsed or format-checked here.
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime
        {
            get;
            set;
        }
        /// <summary>
        /// IsOperation is a string rather than a bool, so any text, including an empty one, is
        /// accepted as is.
        /// </summary>
        [XmlElement("isOperation")]
        [JsonProperty("isOperation")]
        public string IsOperation
        {
            get;
            set;
        }
        [XmlElement("objectionId")]
        [JsonProperty("objectionId")]
        public string ObjectionId
        {
            get;
            set;
        }
        [XmlElement("objectionMode")]
        [JsonProperty("objectionMode")]
        public string ObjectionMode
        {
            get;
            set;
        }

        [XmlElement("objectionType")]
        [JsonProperty("objectionType")]
        public string ObjectionType
        {
            get;
            set;
        }

        /// <summary>
        /// 排序号
        /// </summary>
        [XmlElement("sortNo")]
        [JsonProperty("sortNo")]
        public int SortNo
        {
            // An absent sortNo leaves 0. Text that is not an integer makes deserialization fail
            // instead of being stored.
            get;
            set;
        }
        /// <summary>
        /// PackNames and PackNos are single strings and are not split here. Nothing keeps them
        /// consistent with PackInfoList.
        /// </summary>
        [XmlElement("packNames")]
        [JsonProperty("packNames")]
        public string PackNames
        {
            get;
            set;
        }
        [XmlElement("packNos")]
        [JsonProperty("packNos")]
        public string PackNos
        {
            get;
            set;
        }

        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName
        {
            get;
            set;
        }

        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo
        {
            get;
            set;
        }

        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title
        {
            get;
            set;
        }

        /// <summary>
        /// UseStatus and SendStatus are free strings, and their allowed values are not listed or
        /// enforced in this type.
        /// </summary>
        [XmlElement("useStatus")]
        [JsonProperty("useStatus")]
        public string UseStatus
        {
            get;
            set;
        }

        [XmlElement("address")]
        [JsonProperty("address")]
        public string Address
        {
            get;
            set;
        }

        /// <summary>
        /// Because XmlElement is on a list, XmlSerializer writes each file as its own
        /// attachmentFileList element directly under the parent, with no wrapping element. For
        /// example, two files give two sibling elements, and a null list writes none.
        /// </summary>
        [XmlElement("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList
        {
            get;
            set;
        }

        /// <summary>
        /// 被授权人姓名
        /// </summary>
        [XmlElement("grantauthPerson")]
        [JsonProperty("grantauthPerson")]
        public string GrantauthPerson
        {
            get;
            set;
        }

        /// <summary>
        /// 被授权人邮箱
        /// </summary>
        [XmlElement("grantauthPersonEmail")]
        [JsonProperty("grantauthPersonEmail")]
        public string GrantauthPersonEmail
        {
            get;
            set;
        }

        /// <summary>
        /// 被授权人电话
        /// </summary>
        [XmlElement("grantauthPersonPhone")]
        [JsonProperty("grantauthPersonPhone")]
        public string GrantauthPersonPhone
        {
            get;
            set;
        }

        /// <summary>
        /// 法人
        /// </summary>
        [XmlElement("legalPerson")]
        [JsonProperty("legalPerson")]
        public string LegalPerson
        {
            get;
            set;
        }

        /// <summary>
        /// 法人邮箱
        /// </summary>
        [XmlElement("legalPersonEmail")]
        [JsonProperty("legalPersonEmail")]
        public string LegalPersonEmail
        {
            get;
            set;
        }

        /// <summary>
        /// 法人电话
        /// </summary>
        [XmlElement("legalPersonPhone")]
        [JsonProperty("legalPersonPhone")]
        public string LegalPersonPhone
        {
            get;
            set;
        }

        /// <summary>
        /// 事项基本事实以及投诉事项相关的请求
        /// </summary>
        [XmlElement("objectionbasicfactsContent")]
        [JsonProperty("objectionbasicfactsContent")]
        public string ObjectionbasicfactsContent
        {
            get;
            set;
        }

        /// <summary>
        /// 具体的分包信息
        /// </summary>
        [XmlElement("packInfoList")]
        [JsonProperty("packInfoList")]
        public List<PackInfo> PackInfoList
        {
            get;
            set;
        }

        /// <summary>
        /// The supplier name is kept as given, separately from the legal person and authorized
        /// person fields above.
        /// </summary>
        [XmlElement("supplierName")]
        [JsonProperty("supplierName")]
        public string SupplierName
        {
            get;
            set;
        }

        [XmlElement("sendStatus")]
        [JsonProperty("sendStatus")]
        public string SendStatus { get; set; }


        /// <summary>
        /// 投诉事项
        /// </summary>
        [XmlElement("objectionGreatNature")]
        [JsonProperty("objectionGreatNature")]
        public string ObjectionGreatNature { get; set; }

        /// <summary>
        /// The treatment basis is stored as free text with no length or content rule here.
        /// </summary>
        [XmlElement("treatmentBasis")]
        [JsonProperty("treatmentBasis")]
        public string TreatmentBasis { get; set; }

        /// <summary>
        /// The receipt files, the acceptance letter files and the repeat receipt files are
        /// independent lists under their own element names. A file in one list is not copied into
        /// another.
        /// </summary>
        [XmlElement("receiptAttachmentFileList")]
        [JsonProperty("receiptAttachmentFileList")]
        public List<AttachmentFile> ReceiptAttachmentFileList
        {
            get;
            set;
        }

        /// <summary>
        /// StageIds is a single string. Any splitting into separate ids happens outside this type.
        /// </summary>
        [XmlElement("stageIds")]
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }

        /// <summary>
        /// 投诉受理通知书
        /// </summary>
        [XmlElement("acceptanceLetterFileList")]
        [JsonProperty("acceptanceLetterFileList")]
        public List<AttachmentFile> AcceptanceLetterFileList
        {
            get;
            set;
        }

        /// <summary>
        /// 投诉回执
        /// </summary>
        [XmlElement("againReceiptAttachmentFileList")]
        [JsonProperty("againReceiptAttachmentFileList")]
        public List<AttachmentFile> AgainReceiptAttachmentFileList
        {
            get;
            set;
        }
    }
}
