/*
 * Carries one win-candidate publicity notice for exchange in XML and JSON. It holds tender and
 * bid-section lists, the publicity name, content, type and start and end times, the objection
 * method, attachments, the candidate list, signing and PDF flags, platform and loan details, and
 * complaint information. Apart from the nested objects, lists and CData fields, every value is a
 * string, so times and flags are neither parsed nor checked. NoticeId, RelationId, IsCreatePdf and
 * WordAttachmentName go through private fields at the bottom of the class that start as "", "",
 * "00" and "", while all other properties start null. The class is named
 * countryWinCandidateNoticeInfo in XML and implements INoticeInfo. The other lists use XmlArray
 * containers, but AttachmentFileList uses XmlElement, so XML carries each attachment as a repeated
 * attachmentFileList element with no wrapping container.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Comm.Library.XML;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 中标候选人信息
    /// </summary>
    [XmlType("countryWinCandidateNoticeInfo")]
    [Serializable]
    public class CountryWinCandidateNoticeInfo:INoticeInfo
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
        ///投标公示档案编码
        /// </summary>
        [XmlElement("noticeId")]
        [JsonProperty("noticeId")]
        public string NoticeId
        {
            // Returns the private field, which starts as "" and changes only through the setter
            // below. Reading it before any assignment, or after deserializing input with no
            // noticeId, gives "" rather than null.
            get
            {
                return _noticeId;
            }
            // Assigns without any checks. An explicit JSON null, or a null set by code, replaces
            // the empty default. After that, XmlSerializer leaves noticeId out of its output
            // instead of writing an empty element.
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
            // Uses the same pattern as NoticeId, backed by _relationId with a default of "".
            get
            {
                return _relationId;
            }
            // No validation or normalisation is done, so whatever the caller or deserializer
            // supplies is kept as is, for example a value with leading spaces.
            set
            {
                _relationId = value;
            }
        }

        /// <summary>
        ///公示名称
        /// </summary>
        [XmlElement("publicityName")]
        [JsonProperty("publicityName")]
        public string PublicityName { get; set; }

        /// <summary>
        ///资格预审文件性质
        /// </summary>
        [XmlElement("noticeNature")]
        [JsonProperty("noticeNature")]
        public string NoticeNature { get; set; }

        /// <summary>
        ///公示内容
        /// </summary>
        [XmlElement("publicityContent")]
        [JsonProperty("publicityContent")]
        public CData PublicityContent { get; set; }

        /// <summary>
        ///公示类型
        /// </summary>
        [XmlElement("publicityType")]
        [JsonProperty("publicityType")]
        public string PublicityType { get; set; }

        /// <summary>
        ///公示开始时间
        /// </summary>
        [XmlElement("publicityStartTime")]
        [JsonProperty("publicityStartTime")]
        public string PublicityStartTime { get; set; }

        /// <summary>
        ///公示结束时间
        /// </summary>
        [XmlElement("publicityEndTime")]
        [JsonProperty("publicityEndTime")]
        public string PublicityEndTime { get; set; }

        /// <summary>
        ///投标公告发送时间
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
        ///投诉异议方式
        /// </summary>
        [XmlElement("objectionMethod")]
        [JsonProperty("objectionMethod")]
        public CData ObjectionMethod { get; set; }

        /// <summary>
        ///其他内容
        /// </summary>
        [XmlElement("otherContent")]
        [JsonProperty("otherContent")]
        public string OtherContent { get; set; }

        /// <summary>
        ///公告责任主体名称
        /// </summary>
        [XmlElement("noticeDuty")]
        [JsonProperty("noticeDuty")]
        public string NoticeDuty { get; set; }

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
        [XmlElement("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<CountryAttachmentFile> AttachmentFileList { get; set; }

        /// <summary>
        /// 中标候选人信息
        /// </summary>
        [XmlArray("winCandidateInfoList")]
        [JsonProperty("winCandidateInfoList")]
        public List<CountryWinCandidateInfo> CountryWinCandidateInfoList { get; set; }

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
            // Reads a field that starts at "00". A notice whose input has no isCreatePdf therefore
            // serializes back out with isCreatePdf set to "00", which adds an element that was
            // absent on input.
            get
            {
                return _isCreatgePdf;
            }
            // Takes any string, including values other than "00", and stores it unchanged. Nothing
            // in this class reads the flag or reacts to it.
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
            // Returns the field initialized to "", so callers get an empty name rather than null
            // before anything is assigned.
            get
            {
                return _wordAttachmentName;
            }
            // Stores the given name exactly, with no check on its extension. Setting null removes
            // the empty-string default, and XmlSerializer then leaves out the wordAttachmentName
            // element.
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

        /// <summary>
        ///发布时间
        /// </summary>
        [XmlElement("releaseDate")]
        [JsonProperty("releaseDate")]
        public string ReleaseDate { get; set; }


        /// <summary>
        /// Defaults for the accessor-backed properties above. Field initializers run before the
        /// serializers create the object with its parameterless constructor and apply incoming
        /// values, so these defaults remain for every element the input leaves out.
        /// </summary>
        private string _noticeId = "";
        /// <summary>
        /// Starting value for RelationId, which keeps the getter from returning null on a freshly
        /// created notice.
        /// </summary>
        private string _relationId = "";

        /// <summary>
        /// Starting value for IsCreatePdf. Every notice that is never given an isCreatePdf value
        /// reports and re-serializes "00".
        /// </summary>
        private string _isCreatgePdf = "00";

        /// <summary>
        /// Starting value for WordAttachmentName, so a notice without that element reads back as ""
        /// rather than null.
        /// </summary>
        private string _wordAttachmentName = "";


        #endregion
    }
    

}
