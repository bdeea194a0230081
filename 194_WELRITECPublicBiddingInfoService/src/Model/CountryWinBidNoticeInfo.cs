/*
 * Carries one win-bid notice for exchange in XML and JSON. It holds nested lists for tender info,
 * bid sections, attachment files and winning bidders, plus flat string fields for the notice text,
 * dates, signing flags, loan details and complaint details. Most members are auto-properties that
 * start null. NoticeId, RelationId, IsCreatePdf and WordAttachmentName instead read and write
 * private fields, declared near the end of the class, that start with set values, so a fresh or
 * partly deserialized object reports those values instead of null. Nothing is validated: codes,
 * timestamps and flags are stored exactly as supplied.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;
using Comm.Library.XML;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// Implements INoticeInfo, and with no XmlType attribute its XML type name is the class name
    /// itself. Every list here uses XmlArray, so each one is written as a single container element
    /// (tenderInfo, bidSectionInfoList, attachmentFileList, winBidInfo) that wraps its items. The
    /// tender-info container is named tenderInfo here, unlike the tenderInfoList key that the
    /// project model uses for the same item type.
    /// </summary>
    public class CountryWinBidNoticeInfo : INoticeInfo
    {

        #region 成员属性

        /// <summary>
        ///标段信息
        /// </summary>
        [XmlArray("tenderInfo")]
        [JsonProperty("tenderInfo")]
        public List<CountryTenderInfo> TenderInfoList { get; set; }

        /// <summary>
        ///联机信息
        /// </summary>
        [XmlElement("tenderAgencyInfo")]
        [JsonProperty("tenderAgencyInfo")]
        public CountryTenderAgencyInfo TenderAgencyInfo { get; set; }

        /// <summary>
        ///招标项目编码
        /// </summary>
        [XmlElement("tenderProjectCode")]
        [JsonProperty("tenderProjectCode")]
        public string TenderProjectCode { get; set; }

        /// <summary>
        ///招标项目名称
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        ///标段编码列表
        /// </summary>
        [XmlElement("bidSectionCodes")]
        [JsonProperty("bidSectionCodes")]
        public string BidSectionCodes { get; set; }

        /// <summary>
        ///标段信息
        /// </summary>
        [XmlArray("bidSectionInfoList")]
        [JsonProperty("bidSectionInfoList")]
        public List<CountryBidSectionInfo> BidSectionInfoList { get; set; }

        /// <summary>
        ///招标编号
        /// </summary>
        [XmlElement("tenderCode")]
        [JsonProperty("tenderCode")]
        public string TenderCode { get; set; }

        /// <summary>
        ///信息发布时间
        /// </summary>
        [XmlElement("releaseDate")]
        [JsonProperty("releaseDate")]
        public string ReleaseDate { get; set; }

        /// <summary>
        ///投标公示档案编码
        /// </summary>
        [XmlElement("noticeId")]
        [JsonProperty("noticeId")]
        public string NoticeId
        {
            // Returns the backing field, which starts as an empty string rather than null. A
            // notice built in code without setting NoticeId, or read from input that has no
            // noticeId, still yields "" to callers.
            get
            {
                return _noticeId;
            }
            // Stores the value as given, including null or whitespace, with no trimming or format
            // check. Assigning null here replaces the empty-string default.
            set
            {
                _noticeId = value;
            }
        }

        /// <summary>
        ///关联档案唯一标识
        /// </summary>
        [XmlElement("relationId")]
        [JsonProperty("relationId")]
        public string RelationId
        {
            // This works like NoticeId, backed by a field that starts as "". If the XML or JSON
            // input has no relationId, the setter is never called and this getter returns "".
            get
            {
                return _relationId;
            }
            // Because the default is "" rather than null, XmlSerializer writes an empty relationId
            // element even when nothing was assigned. Auto-properties in this class that are still
            // null are left out of the XML entirely.
            set
            {
                _relationId = value;
            }
        }
        /// <summary>
        ///通知书名称
        /// </summary>
        [XmlElement("noticeName")]
        [JsonProperty("noticeName")]
        public string NoticeName { get; set; }

        /// <summary>
        ///通知书性质
        /// </summary>
        [XmlElement("noticeNature")]
        [JsonProperty("noticeNature")]
        public string NoticeNature { get; set; }

        /// <summary>
        ///通知书内容
        /// </summary>
        [XmlElement("noticeContent")]
        [JsonProperty("noticeContent")]
        public CData NoticeContent { get; set; }

        /// <summary>
        ///中标通知发送时间
        /// </summary>
        [XmlElement("noticeSendTime")]
        [JsonProperty("noticeSendTime")]
        public string NoticeSendTime { get; set; }

        /// <summary>
        ///发布媒介
        /// </summary>
        [XmlElement("noticeMedia")]
        [JsonProperty("noticeMedia")]
        public string NoticeMedia { get; set; }

        /// <summary>
        ///网址
        /// </summary>
        [XmlElement("noticeUrl")]
        [JsonProperty("noticeUrl")]
        public string NoticeUrl { get; set; }

        /// <summary>
        ///公告责任主体名称
        /// </summary>
        [XmlElement("noticeDuty")]
        [JsonProperty("noticeDuty")]
        public string NoticeDuty { get; set; }

        /// <summary>
        ///其他内容
        /// </summary>
        [XmlElement("otherContent")]
        [JsonProperty("otherContent")]
        public string OtherContent { get; set; }

        /// <summary>
        ///审核人员
        /// </summary>
        [XmlElement("examinerName")]
        [JsonProperty("examinerName")]
        public string ExaminerName { get; set; }

        /// <summary>
        ///附件唯一标识
        /// </summary>
        [XmlElement("attachmentCode")]
        [JsonProperty("attachmentCode")]
        public string AttachmentCode { get; set; }

        /// <summary>
        ///51/3104提交时间
        /// </summary>
        [XmlElement("submitTimestamp")]
        [JsonProperty("submitTimestamp")]
        public string SubmitTimestamp { get; set; }

        /// <summary>
        ///文件应下载地址
        /// </summary>
        [XmlElement("downUrl")]
        [JsonProperty("downUrl")]
        public string DownUrl { get; set; }

        /// <summary>
        ///审核状态
        /// </summary>
        [XmlElement("auditState")]
        [JsonProperty("auditState")]
        public string AuditStates { get; set; }

        /// <summary>
        ///附件文件信息
        /// </summary>
        [XmlArray("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<CountryAttachmentFile> AttachmentFileList { get; set; }


	    /// <summary>
        /// 中标候选人信息
        /// </summary>
        [XmlArray("winBidInfo")]
        [JsonProperty("winBidInfo")]
        public List<CountryWinBidInfo> CountryWinBidInfoList { get; set; }


	    /// <summary>
        /// 二维码签章字段
        /// </summary>
        [XmlElement("isQRCodeSignature")]
        [JsonProperty("isQRCodeSignature")]
        public string IsQRCodeSignature { get; set; }


	    /// <summary>
        /// 生成pdf标记
        /// </summary>
        [XmlElement("isCreatePdf")]
        [JsonProperty("isCreatePdf")]
        public string IsCreatePdf
        {
            // Returns "00" until something is assigned. For example, JSON that sets only noticeId
            // deserializes with IsCreatePdf equal to "00", and re-serializing that object adds an
            // isCreatePdf element that was absent on input.
            get
            {
                return _isCreatgePdf;
            }
            // Accepts any string, because nothing here checks the value against "00" or any other
            // code. An explicit JSON null replaces the default with null.
            set
            {
                _isCreatgePdf = value;
            }
        }

        /// <summary>
        ///附件名称
        /// </summary>
        [XmlElement("wordAttachmentName")]
        [JsonProperty("wordAttachmentName")]
        public string WordAttachmentName
        {
            // Returns "" until a value is assigned, through the field initialized near the end of
            // the class.
            get
            {
                return _wordAttachmentName;
            }
            // Stores the name exactly as given, with no check on extension or path. Assigning null
            // replaces the empty-string default.
            set
            {
                _wordAttachmentName = value;
            }
        }


        /// <summary>
        /// 加盖企业公章
        /// </summary>
        [XmlElement("isSignCompany")]
        [JsonProperty("isSignCompany")]
        public string IsSignCompany { get; set; }

        /// <summary>
        /// 是否加盖法人私章
        /// </summary>
        [XmlElement("isSignPersonal")]
        [JsonProperty("isSignPersonal")]
        public string IsSignPersonal { get; set; }



        /// <summary>
        /// Field initializers run before any constructor body, including the parameterless
        /// construction that both serializers use, and that happens before incoming values are
        /// applied. These values are therefore what the accessor-backed properties return for any
        /// element the input omits.
        /// </summary>
        private string _noticeId = "";
        /// <summary>
        /// Starting value for RelationId. Keeping it "" rather than null is why XML output always
        /// contains a relationId element.
        /// </summary>
        private string _relationId = "";
        /// <summary>
        /// Starting value returned by IsCreatePdf. Changing this literal changes what every notice
        /// with no explicit isCreatePdf carries when it is serialized again.
        /// </summary>
        private string _isCreatgePdf = "00";
        /// <summary>
        /// Starting value for WordAttachmentName, so reading the property before any assignment
        /// gives "" rather than null.
        /// </summary>
        private string _wordAttachmentName = "";


        /// <summary>
        ///	平台编码
        /// </summary>
        [XmlElement("platformCode")]
        [JsonProperty("platformCode")]
        public string PlatformCode { get; set; }
        /// <summary>
        ///	客户端编码
        /// </summary>
        [XmlElement("clientCode")]
        [JsonProperty("clientCode")]
        public string ClientCode { get; set; }

        /// <summary>
        ///	机构名称
        /// </summary>
        [XmlElement("orgName")]
        [JsonProperty("orgName")]
        public string OrgName { get; set; }

        /// <summary>
        ///	关联id
        /// </summary>
        [XmlElement("associatedId")]
        [JsonProperty("associatedId")]
        public string AssociatedId { get; set; }

        /// <summary>
        ///	A银行贷款项目名称
        /// </summary>
        [XmlElement("aBankProjectName")]
        [JsonProperty("aBankProjectName")]
        public string ABankProjectName { get; set; }
        /// <summary>
        ///	A银行贷款编码
        /// </summary>
        [XmlElement("aBankLoanCode")]
        [JsonProperty("aBankLoanCode")]
        public string ABankLoanCode { get; set; }
        /// <summary>
        ///	A银行贷款合同名称
        /// </summary>
        [XmlElement("aBankContractName")]
        [JsonProperty("aBankContractName")]
        public string ABankContractName { get; set; }
        /// <summary>
        ///	A银行贷款合同编码
        /// </summary>
        [XmlElement("aBankContractCode")]
        [JsonProperty("aBankContractCode")]
        public string ABankContractCode { get; set; }
        /// <summary>
        ///	投诉地址
        /// </summary>
        [XmlElement("complaintAddress")]
        [JsonProperty("complaintAddress")]
        public string ComplaintAddress { get; set; }
        /// <summary>
        ///	投诉有效时间
        /// </summary>
        [XmlElement("complaintValidity")]
        [JsonProperty("complaintValidity")]
        public string ComplaintValidity { get; set; }
        /// <summary>
        ///	投诉联系方式 
        /// </summary>
        [XmlElement("complaintContact")]
        [JsonProperty("complaintContact")]
        public string ComplaintContact { get; set; }
        #endregion
    }
}
