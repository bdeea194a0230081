/*
 * Defines the contract notice payload that is serialized to XML and JSON under matching element
 * names, together with AlterContent, which records one clause change with its old and new text.
 * Most members are plain strings passed through as received. Rich-text fields use CData, and the
 * tender sections, candidates, results and attachments are nested model lists. IsCheckChanged is
 * excluded from both formats, so it only lives in memory. Some backing fields carry non-null
 * defaults, and ShowDays is the one derived value, computed from the publicity start and end times
 * on each read.
 */
using Comm.Library.XML;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 变更通知实体
    /// </summary>
    public class AlterContent
    {
        /// <summary>
        ///  招标文件章条号
        /// </summary>
        [XmlElement("biddingFileClauseNumber")]
        [JsonProperty("biddingFileClauseNumber")]
        public string BiddingFileClauseNumber { get; set; }

        /// <summary>
        /// 变更前内容
        /// </summary>
        [XmlElement("oldContent")]
        [JsonProperty("oldContent")]
        public string OldContent { get; set; }

        /// <summary>
        /// 变更后内容
        /// </summary>
        [XmlElement("alteredContent")]
        [JsonProperty("alteredContent")]
        public string AlteredContent { get; set; }

        /// <summary>
        /// 是否修改（绑定属性不被序列化）
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public bool IsCheckChanged { get; set; }
    }
    /// <summary>
    /// 合同公告
    /// </summary>
    public class ContractNoticeInfo : INoticeInfo
    {
        /// <summary>
        /// 标包列表
        /// </summary>
        [XmlArray("tenderInfo")]
        [JsonProperty("tenderInfo")]
        public List<CountryTenderInfo> TenderInfoList { get; set; }

        /// <summary>
        /// 招标代理机构信息
        /// </summary>
        [XmlElement("tenderAgencyInfo")]
        [JsonProperty("tenderAgencyInfo")]
        public CountryTenderAgencyInfo TenderAgencyInfo { get; set; }

        /// <summary>
        /// 项目信息
        /// </summary>
        [XmlElement("tenderProjectCode")]
        [JsonProperty("tenderProjectCode")]
        public string TenderProjectCode { get; set; }

        /// <summary>
        /// 招标项目名称
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 发布日期
        /// </summary>
        [XmlElement("releaseDate")]
        [JsonProperty("releaseDate")]
        public string ReleaseDate { get; set; }

        /// <summary>
        /// 标段（包）Code集合串
        /// </summary>
        [XmlElement("bidSectionCodes")]
        [JsonProperty("bidSectionCodes")]
        public string BidSectionCodes { get; set; }

        /// <summary>
        /// 标包列表
        /// </summary>
        [XmlArray("bidSectionInfoList")]
        [JsonProperty("bidSectionInfoList")]
        public List<CountryBidSectionInfo> BidSectionInfoList { get; set; }

        /// <summary>
        /// 企业端公告ID
        /// </summary>
        [XmlElement("tenderCode")]
        [JsonProperty("tenderCode")]
        public string TenderCode { get; set; }

        /// <summary>
        /// The backing field starts as an empty string, so a notice that never receives an ID
        /// reports "" rather than null. The setter stores whatever it is given, null included.
        /// </summary>
        private string _noticeId = "";
        /// <summary>
        /// 中台公告ID
        /// </summary>
        [XmlElement("noticeId")]
        [JsonProperty("noticeId")]
        public string NoticeId
        {
            get
            {
                return _noticeId;
            }
            set
            {
                _noticeId = value;
            }
        }

        /// <summary>
        /// Follows the same pattern as the notice ID: it is empty by default, so a notice carries
        /// an empty relation ID unless a caller assigns one, and null is stored as given.
        /// </summary>
        private string _relationId = "";
        /// <summary>
        /// 如果修改上传的公告对应的公告ID
        /// </summary>
        [XmlElement("relationId")]
        [JsonProperty("relationId")]
        public string RelationId 
        { 
            get 
            {
                return _relationId;
            } 
            set 
            {
                _relationId = value;
            }
        }

        /// <summary>
        ///公告名称
        /// </summary>
        [XmlElement("publicityName")]
        [JsonProperty("publicityName")]
        public string PublicityName { get; set; }

        /// <summary>
        ///公告性质
        /// </summary>
        [XmlElement("noticeNature")]
        [JsonProperty("noticeNature")]
        public string NoticeNature { get; set; }

        /// <summary>
        ///公告类型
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
        ///公告发布时间
        /// </summary>
        [XmlElement("noticeSendTime")]
        [JsonProperty("noticeSendTime")]
        public string NoticeSendTime { get; set; }

        /// <summary>
        ///公告发布媒介
        /// </summary>
        [XmlElement("noticeMedia")]
        [JsonProperty("noticeMedia")]
        public string NoticeMedia { get; set; }

        /// <summary>
        ///公告发布网址
        /// </summary>
        [XmlElement("noticeUrl")]
        [JsonProperty("noticeUrl")]
        public string NoticeUrl { get; set; }

        /// <summary>
        ///异议受理部门、地址和联系方式
        /// </summary>
        [XmlElement("objectionMethod")]
        [JsonProperty("objectionMethod")]
        public CData ObjectionMethod { get; set; }

        /// <summary>
        ///其他补充说明
        /// </summary>
        [XmlElement("otherContent")]
        [JsonProperty("otherContent")]
        public string OtherContent { get; set; }

        /// <summary>
        ///发布单位
        /// </summary>
        [XmlElement("noticeDuty")]
        [JsonProperty("noticeDuty")]
        public string NoticeDuty { get; set; }

        /// <summary>
        ///发布人
        /// </summary>
        [XmlElement("examinerName")]
        [JsonProperty("examinerName")]
        public string ExaminerName { get; set; }

        /// <summary>
        ///附件code
        /// </summary>
        [XmlElement("attachmentCode")]
        [JsonProperty("attachmentCode")]
        public string AttachmentCode { get; set; }

        /// <summary>
        ///提交时间戳
        /// </summary>
        [XmlElement("submitTimestamp")]
        [JsonProperty("submitTimestamp")]
        public string SubmitTimestamp { get; set; }

        /// <summary>
        ///下载路径
        /// </summary>
        [XmlElement("downUrl")]
        [JsonProperty("downUrl")]
        public string DownUrl { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [XmlElement("auditState")]
        [JsonProperty("auditState")]
        public string AuditStates { get; set; }

        /// <summary>
        /// 附件列表
        /// </summary>
        [XmlElement("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<CountryAttachmentFile > AttachmentFileList { get; set; }

        /// <summary>
        ///中标候选人
        /// </summary>
        [XmlArray("winCandidateInfoList")]
        [JsonProperty("winCandidateInfoList")]
        public List<CountryWinCandidateInfo> CountryWinCandidateInfoList { get; set; }

        /// <summary>
        /// 是否使用二维码签名
        /// </summary>
        [XmlElement("isQRCodeSignature")]
        [JsonProperty("isQRCodeSignature")]
        public string IsQRCodeSignature { get; set; }

        /// <summary>
        /// Defaults to the two-character text "00", which is what IsCreatePdf returns and
        /// serializes until a caller assigns another value. The setter does no checking against the
        /// 1 or 0 described below, so any string passes through.
        /// </summary>
        private string _isCreatgePdf = "00";
        /// <summary>
        ///是否需要创建公告pdf  1是，0否
        /// </summary>
        [XmlElement("isCreatePdf")]
        [JsonProperty("isCreatePdf")]
        public string IsCreatePdf { get { return _isCreatgePdf; } set { _isCreatgePdf = value; } }

        /// <summary>
        /// Empty by default, like the ID fields above, so a notice without a Word attachment name
        /// carries "" rather than null.
        /// </summary>
        private string _wordAttachmentName = "";

        /// <summary>
        ///word附件名称
        /// </summary>
        [XmlElement("wordAttachmentName")]
        [JsonProperty("wordAttachmentName")]
        public string WordAttachmentName { get { return _wordAttachmentName; } set { _wordAttachmentName = value; } }

        /// <summary>
        /// 单位签名 1签章 0无 2扫面签章
        /// </summary>
        [XmlElement("isSignCompany")]
        [JsonProperty("isSignCompany")]
        public string IsSignCompany { get; set; }

        /// <summary>
        /// 个人签名 1签章 0无 2扫面签章
        /// </summary>
        [XmlElement("isSignPersonal")]
        [JsonProperty("isSignPersonal")]
        public string IsSignPersonal { get; set; }

        /// <summary>
        /// 中台编码 1serverCode
        /// </summary>
        [XmlElement("platformCode")]
        [JsonProperty("platformCode")]
        public string PlatformCode { get; set; }

        /// <summary>
        /// 中台心跳Code
        /// </summary>
        [XmlElement("clientCode")]
        [JsonProperty("clientCode")]
        public string ClientCode { get; set; }

        /// <summary>
        /// 公告发布机构
        /// </summary>
        [XmlElement("orgName")]
        [JsonProperty("orgName")]
        public string OrgName { get; set; }

        /// <summary>
        /// 公告名称
        /// </summary>
        [XmlElement("noticeName")]
        [JsonProperty("noticeName")]
        public string NoticeName { get; set; }

        /// <summary>
        /// 公告内容
        /// </summary>
        [XmlElement("noticeContent")]
        [JsonProperty("noticeContent")]
        public CData NoticeContent { get; set; }

        /// <summary>
        ///中标结果
        /// </summary>
        [XmlArray("winBidInfo")]
        [JsonProperty("winBidInfo")]
        public List<CountryWinBidInfo> CountryWinBidInfoList { get; set; }

        /// <summary>
        /// 世行ABANK项目名称
        /// </summary>
        [XmlElement("aBankProjectName")]
        [JsonProperty("aBankProjectName")]
        public string ABankProjectName { get; set; }

        /// <summary>
        /// 世行ABANK项目编号
        /// </summary>
        [XmlElement("aBankLoanCode")]
        [JsonProperty("aBankLoanCode")]
        public string ABankLoanCode { get; set; }

        /// <summary>
        ///  世行ABANK合同名称
        /// </summary>
        [XmlElement("aBankContractName")]
        [JsonProperty("aBankContractName")]
        public string ABankContractName { get; set; }

        /// <summary>
        /// 世行ABANK合同编号
        /// </summary>
        [XmlElement("aBankContractCode")]
        [JsonProperty("aBankContractCode")]
        public string ABankContractCode { get; set; }

        /// <summary>
        /// 投诉地址
        /// </summary>
        [XmlElement("complaintAddress")]
        [JsonProperty("complaintAddress")]
        public string ComplaintAddress { get; set; }

        /// <summary>
        /// 投诉时效
        /// </summary>
        [XmlElement("complaintValidity")]
        [JsonProperty("complaintValidity")]
        public string ComplaintValidity { get; set; }

        /// <summary>
        /// 投诉联系方式
        /// </summary>
        [XmlElement("complaintContact")]
        [JsonProperty("complaintContact")]
        public string ComplaintContact { get; set; }

       /// <summary>
       /// Read-only, so XmlSerializer skips it. Json.NET by default still writes it out under the
       /// name ShowDays, since it has no JsonIgnore, and reading JSON back never sets it. The
       /// result is an inclusive count of publicity days, returned as text.
       /// </summary>
       public string ShowDays
        {
            // Reads PublicityStartTime and PublicityEndTime on every call and caches nothing, so
            // changing either property changes the next result.
            get 
	        {
                // If either bound is null or empty, the getter returns an empty string instead of
                // a count and attempts no parsing.
                if (string.IsNullOrEmpty(PublicityStartTime) || string.IsNullOrEmpty(PublicityEndTime))
                {
                    return "";
                }
                else
                {
                    // Convert.ToDateTime parses with the current culture and throws
                    // FormatException on text it cannot read. A malformed time therefore surfaces
                    // as an exception from this getter rather than as an empty result.
                    DateTime startTime = Convert.ToDateTime(PublicityStartTime);
                    // Both bounds go through the same culture-dependent parser, so text that reads
                    // as month/day under one culture can read as day/month under another and
                    // change the count.
                    DateTime endTime = Convert.ToDateTime(PublicityEndTime);
                    // TimeSpan.Days counts whole days only, and the +1 makes both ends inclusive.
                    // Start and end on the same day give "1". 09:00 on day 1 to 18:00 on day 10
                    // gives 9 days plus 1, so "10". But 09:00 on day 1 to 08:00 on day 10 is 8
                    // days 23 hours, so "9". An end a full day before the start gives "0", and
                    // earlier ends give negative numbers.
                    return ((endTime - startTime).Days + 1).ToString();
                }
	        }

        }
    }
}
