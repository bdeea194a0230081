/*
 * Holds the description of a tender project section for serialization. It covers identifiers,
 * project and section names, tender mode, the contact and credit details of the tenderer and of
 * the tender agency, and a list of AttachmentFile items. Every member is a get/set over a private
 * field that starts null, with no checks, conversion or derived values. Attributes on each
 * property give JSON and XML names that match the camelCase field names, so the C# properties can
 * be renamed without changing the data format.
 */
using WELRITEC.ExpertLibrary.Model;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ExpertLibraryService.Model
{
    /// <summary>
    /// Serializable allows runtime serialization, and XmlType names the XML type bidProjectInfo
    /// instead of BidProjectInfo.
    /// </summary>
    [Serializable]
    [XmlType("bidProjectInfo")]
    public class BidProjectInfo
    {
        /// <summary>
        /// 获取或设置 招标项目标段(包).
        /// </summary>
        /// <value> 招标项目标段(包). </value>
        [JsonProperty("tenderProjectNoticeId")]
        [XmlElement("tenderProjectNoticeId")]
        public string TenderProjectNoticeId
        {
            get { return this.tenderProjectNoticeId; }
            set { this.tenderProjectNoticeId = value; }
        }

        /// <summary>
        /// tenderProjectNoticeId, tenderProjectCode and noticeName are separate values. Nothing
        /// here checks that they refer to the same section, or that any of them is set.
        /// </summary>
        private string tenderProjectNoticeId = null;

        /// <summary>
        /// 获取或设置 项目编号.
        /// </summary>
        /// <value> 项目编号. </value>
        [XmlElement("tenderProjectCode")]
        [JsonProperty("tenderProjectCode")]
        public string TenderProjectCode
        {
            // The project code is text. No format or uniqueness rule is enforced here, so two
            // instances may carry the same code.
            get { return this.tenderProjectCode; }
            set { this.tenderProjectCode = value; }
        }

        private string tenderProjectCode = null;

        /// <summary>
        /// 获取或设置 项目名称.
        /// </summary>
        /// <value> 项目名称. </value>
        [XmlElement("tenderProjectName")]
        [JsonProperty("tenderProjectName")]
        public string TenderProjectName
        {
            get { return this.tenderProjectName; }
            set { this.tenderProjectName = value; }
        }

        private string tenderProjectName = null;

        /// <summary>
        /// 获取或设置项目概况.
        /// </summary>
        /// <value> 项目概况. </value>
        [JsonProperty("projectComment")]
        [XmlElement("projectComment")]
        public string ProjectComment
        {
            get { return this.projectComment; }
            set { this.projectComment = value; }
        }

        /// <summary>
        /// Free text, with no length limit or format applied here.
        /// </summary>
        private string projectComment = null;

        /// <summary>
        /// 获取或设置标段名称/标包名称.
        /// </summary>
        /// <value> 标段名称/标包名称. </value>
        [JsonProperty("noticeName")]
        [XmlElement("noticeName")]
        public string NoticeName
        {
            get { return this.noticeName; }
            set { this.noticeName = value; }
        }

        private string noticeName = null;

        /// <summary>
        /// 获取或设置 公告地址 列表 json 格式的字符串.
        /// </summary>
        /// <value> 公告地址/列表 json 格式的字符串. </value>
        [JsonProperty("noticeUrl")]
        [XmlElement("noticeUrl")]
        public string NoticeUrl
        {
            get { return this.noticeUrl; }
            set { this.noticeUrl = value; }
        }

        /// <summary>
        /// The doc comment describes a JSON list, but the value is held and serialized as a single
        /// string. Newtonsoft writes it as a quoted, escaped string rather than a nested array, and
        /// nothing here parses or validates the JSON inside.
        /// </summary>
        private string noticeUrl = null;

        /// <summary>
        /// 获取或设置组织形式.
        /// </summary>
        /// <value> 组织形式. </value>
        [XmlElement("tenderOrganizeType")]
        [JsonProperty("tenderOrganizeType")]
        public string TenderOrganizeType
        {
            get { return this.tenderOrganizeType; }
            set { this.tenderOrganizeType = value; }
        }

        /// <summary>
        /// Organize type is a free string, and no set of allowed values is checked here.
        /// </summary>
        private string tenderOrganizeType = null;

        /// <summary>
        /// 获取或设置委托方式名称.
        /// </summary>
        /// <value> 委托方式名称. </value>
        [XmlElement("tenderModeName")]
        [JsonProperty("tenderModeName")]
        public string TenderModeName
        {
            get { return this.tenderModeName; }
            set { this.tenderModeName = value; }
        }

        /// <summary>
        /// TenderModeName and TenderMode are set independently, so a name and its code can
        /// disagree, because no lookup links them.
        /// </summary>
        private string tenderModeName = null;

        /// <summary>
        /// 获取或设置委托方式.
        /// </summary>
        /// <value> 委托方式. </value>
        [JsonProperty("tenderMode")]
        [XmlElement("tenderMode")]
        public string TenderMode
        {
            get { return this.tenderMode; }
            set { this.tenderMode = value; }
        }

        private string tenderMode = null;

        /// <summary>
        /// 获取或设置 招标人名称.
        /// </summary>
        /// <value> 招标人名称. </value>
        [JsonProperty("tendererName")]
        [XmlElement("tendererName")]
        public string TendererName
        {
            get { return this.tendererName; }
            set { this.tendererName = value; }
        }

        /// <summary>
        /// The tenderer's name, contact person, contact information and credit code are all
        /// unvalidated text, and an empty or missing value is not rejected.
        /// </summary>
        private string tendererName = null;

        /// <summary>
        /// 获取或设置 招标人联系人.
        /// </summary>
        /// <value> 招标人联系人. </value>
        [JsonProperty("tendererContacts")]
        [XmlElement("tendererContacts")]
        public string TendererContacts
        {
            get { return this.tendererContacts; }
            set { this.tendererContacts = value; }
        }

        private string tendererContacts = null;

        /// <summary>
        /// 获取或设置 招标人联系方式.
        /// </summary>
        /// <value> 招标人联系方式. </value>
        [JsonProperty("tendererContactsInformation")]
        [XmlElement("tendererContactsInformation")]
        public string TendererContactsInformation
        {
            get { return this.tendererContactsInformation; }
            set { this.tendererContactsInformation = value; }
        }

        private string tendererContactsInformation = null;

        /// <summary>
        /// 获取或设置 招标人信用代码.
        /// </summary>
        /// <value> 招标人信用代码. </value>
        [JsonProperty("tendererCreditCode")]
        [XmlElement("tendererCreditCode")]
        public string TendererCreditCode
        {
            get { return this.tendererCreditCode; }
            set { this.tendererCreditCode = value; }
        }

        /// <summary>
        /// The credit code is a string, so leading zeros and letters are kept, and no length or
        /// check-digit rule is enforced.
        /// </summary>
        private string tendererCreditCode = null;

        /// <summary>
        /// 获取或设置 招标代理机构名称.
        /// </summary>
        /// <value> 招标代理机构名称. </value>
        [XmlElement("tenderAgencyName")]
        [JsonProperty("tenderAgencyName")]
        public string TenderAgencyName
        {
            get { return this.tenderAgencyName; }
            set { this.tenderAgencyName = value; }
        }

        /// <summary>
        /// The agency fields mirror the tenderer fields one for one, but the two groups are
        /// independent and either may be left null.
        /// </summary>
        private string tenderAgencyName = null;

        /// <summary>
        /// 获取或设置 招标代理机构联系人.
        /// </summary>
        /// <value> 招标代理机构联系人. </value>
        [XmlElement("tenderAgencyContacts")]
        [JsonProperty("tenderAgencyContacts")]
        public string TenderAgencyContacts
        {
            get { return this.tenderAgencyContacts; }
            set { this.tenderAgencyContacts = value; }
        }

        private string tenderAgencyContacts = null;

        /// <summary>
        /// 获取或设置 招标代理机构联系方式.
        /// </summary>
        /// <value> 招标代理机构联系方式. </value>
        [XmlElement("tenderAgencyContactsInformation")]
        [JsonProperty("tenderAgencyContactsInformation")]
        public string TenderAgencyContactsInformation
        {
            get { return this.tenderAgencyContactsInformation; }
            set { this.tenderAgencyContactsInformation = value; }
        }

        private string tenderAgencyContactsInformation = null;

        /// <summary>
        /// 获取或设置 招标代理机构信用代码.
        /// </summary>
        /// <value> 招标代理机构信用代码. </value>
        [XmlElement("tenderAgencyCreditCode")]
        [JsonProperty("tenderAgencyCreditCode")]
        public string TenderAgencyCreditCode
        {
            get { return this.tenderAgencyCreditCode; }
            set { this.tenderAgencyCreditCode = value; }
        }

        private string tenderAgencyCreditCode = null;

        /// <summary>
        /// 获取或设置 已上传文件(附录,图纸等).
        /// </summary>
        /// <value> 已上传文件(附录,图纸等). </value>
        [XmlArray("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList
        {
            // Returns the stored reference itself, so changes a caller makes to the list are seen
            // by this object.
            get { return this.attachmentFileList; }
            set { this.attachmentFileList = value; }
        }

        /// <summary>
        /// Starts null and nothing in the class creates it, so code that adds attachments must
        /// first assign a list. XmlArray wraps the items in one attachmentFileList element, and
        /// JSON writes them as an array under the same name.
        /// </summary>
        private List<AttachmentFile> attachmentFileList = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="BidProjectInfo"/> class.
        /// </summary>
        public BidProjectInfo()
        {
        }
    }
}
