/*
 * Carries one change notice as a single object that serializes to the XML element
 * countryChangeNoticeInfo and to JSON. Paired XmlElement/XmlArray and JsonProperty attributes give
 * each member the same camelCase name in both formats. It groups the project identity, the link
 * back to the original notice, the publishing options and results, and nested lists of bid
 * sections, tenderers, attachments and change content. Four members have backing fields with
 * defaults, so they hold a value before anything is assigned; every other property stays null
 * until set. AuditStatusStr is computed from AuditStates rather than stored.
 */
using Comm.Library.XML;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    //变更公告数据包
    [XmlType("countryChangeNoticeInfo")]
    [Serializable]
    public class CountryChangeNoticeInfo : INoticeInfo
    {
        /// <summary>
        /// An empty-string default keeps RelationId non-null until a caller assigns null, so
        /// XmlSerializer writes an empty relationId element instead of omitting it.
        /// </summary>
        private string _relationId = "";
        /// <summary>
        /// Same empty default as _relationId, so NoticeId never starts out null.
        /// </summary>
        private string _noticeId = "";
        /// <summary>
        /// Defaults to "00", which the IsCreatePdf rule below treats as do not publish attachments,
        /// so a notice publishes attachments only if "01" is set explicitly.
        /// </summary>
        private string _isCreatgePdf = "00";
        /// <summary>
        /// Empty default, so WordAttachmentName is serialized as an empty element when no name was
        /// given.
        /// </summary>
        private string _wordAttachmentName="";

        //项目变更信息
        [XmlElement("tenderProjectCode")]
        [JsonProperty("tenderProjectCode")]
        public string TenderProjectCode { get; set; }//招标项目编号：交易平台内部编号，非公共资源统一编码
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }//招标项目名称
        [XmlElement("bidSectionCodes")]
        [JsonProperty("bidSectionCodes")]
        public string BidSectionCodes { get; set; }//标段（包）编号（多个标段编号用分隔符分开）
        /// <summary>
        /// XmlArray writes a bidSectionInfoList wrapper element with one child per item, and a null
        /// list is left out of the XML entirely.
        /// </summary>
        [XmlArray("bidSectionInfoList")]
        [JsonProperty("bidSectionInfoList")]
        public List<CountryBidSectionInfo> BidSectionInfoList { get; set; }//标段（包）名称
        [XmlElement("tenderCode")]
        [JsonProperty("tenderCode")]
        public string TenderCode { get; set; }//招标项目编号
        /// <summary>
        /// OriginalNoticeId and RelationId are separate fields, and only RelationId has a non-null
        /// default.
        /// </summary>
        [XmlElement("originalNoticeId")]
        [JsonProperty("originalNoticeId")]
        public string OriginalNoticeId { get; set; }//原公告ID（原交易公告ID）
        [XmlElement("relationId")]
        [JsonProperty("relationId")]
        public string RelationId { get { return _relationId; } set { _relationId = value; } }//关联公告ID
        [XmlElement("releaseDate")]
        [JsonProperty("releaseDate")]
        public string ReleaseDate { get; set; }//发布日期
        [XmlElement("originalNoticeName")]
        [JsonProperty("originalNoticeName")]
        public string OriginalNoticeName { get; set; }//原公告名称
        [XmlElement("originalNoticeType")]
        [JsonProperty("originalNoticeType")]
        public string OriginalNoticeType { get; set; }//原公告类型
        [XmlElement("noticeId")]
        [JsonProperty("noticeId")]
        public string NoticeId { get { return _noticeId; } set { _noticeId = value; } }
        [XmlElement("noticeName")]
        [JsonProperty("noticeName")]
        public string NoticeName { get; set; }//公告名称
        [XmlElement("noticeContent")]
        [JsonProperty("noticeContent")]
        public CData NoticeContent { get; set; }//公告内容  
        [XmlElement("noticeSendTime")]
        [JsonProperty("noticeSendTime")]
        public string NoticeSendTime { get; set; }//公告发送时间
        [XmlElement("isunion")]
        [JsonProperty("isunion")]
        public string Isunion { get; set; }//是否联合体    
        /// <summary>
        /// The wrapper is named tenderInfo here, while CountryTenderProjectOverview writes the same
        /// CountryTenderInfo list under tenderInfoList, so the two payloads differ in shape.
        /// </summary>
        [XmlArray("tenderInfo")]
        [JsonProperty("tenderInfo")]
        public List<CountryTenderInfo> TenderInfoList { get; set; }//被代理人
        [XmlElement("tenderAgencyInfo")]
        [JsonProperty("tenderAgencyInfo")]
        public CountryTenderAgencyInfo TenderAgencyInfo { get; set; }//代理机构
        [XmlElement("noticeMedia")]
        [JsonProperty("noticeMedia")]
        public string NoticeMedia { get; set; }//公告媒介
        [XmlElement("noticeUrl")]
        [JsonProperty("noticeUrl")]
        public string NoticeUrl { get; set; }//公告链接
        [XmlElement("noticeType")]
        [JsonProperty("noticeType")]
        public string NoticeType { get; set; }//公告类型
        [XmlElement("noticeDuty")]
        [JsonProperty("noticeDuty")]
        public string NoticeDuty { get; set; }//公告责任
        [XmlElement("examinerName")]
        [JsonProperty("examinerName")]
        public string ExaminerName { get; set; }//审核人姓名
        [XmlElement("attachmentCode")]
        [JsonProperty("attachmentCode")]
        public string AttachmentCode { get; set; }//第三方插件附件标识

        //发布结果
        [XmlElement("dataPlat")]
        [JsonProperty("dataPlat")]
        public string DataPlat { get; set; }//数资发布结果
        [XmlElement("tradePlat")]
        [JsonProperty("tradePlat")]
        public string TradePlat { get; set; }//交易发布结果
        [XmlElement("submitTimestamp")]
        [JsonProperty("submitTimestamp")]
        public string SubmitTimestamp { get; set; }//发布时间
        [XmlElement("downUrl")]
        [JsonProperty("downUrl")]
        public string DownUrl { get; set; }//公告下载地址

        /// <summary>
        /// The serialized names are auditState in both formats, while the C# property is
        /// AuditStates; AuditStatusStr reads this value.
        /// </summary>
        [XmlElement("auditState")]
        [JsonProperty("auditState")]
        public string AuditStates { get; set; }//审核结果
        /// <summary>
        /// XmlSerializer skips this property because it has no setter, but Json.NET by default
        /// still writes get-only public properties under their C# name.
        /// </summary>
        public string AuditStatusStr
        {
            get
            {
                // The comparisons are exact and case-sensitive: "01" gives the approved text,
                // while null, empty, " 01" or an unknown code such as "03" all fall through to an
                // empty string.
                if (AuditStates == "00")
                {
                    return "报名完成，审核中...";
                }
                else if (AuditStates == "01")
                {
                    return "报名完成,审核通过";
                }
                else if (AuditStates == "02")
                {
                    return "报名完成,审核未通过";
                }
                else
                    return "";
            }
        }//审核结果描述
        [XmlArray("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<CountryAttachmentFile> AttachmentFileList { get; set; }//公告附件集合

        /// <summary>
        /// Only the value "1" marks a postponed notice, and every other value, including null,
        /// counts as normal.
        /// </summary>
        [XmlElement("isPostpone")]
        [JsonProperty("isPostpone")]
        public string IsPostpone { get; set; }//延期发布标识 1为延期公告类型，其他为正常类型
        [XmlElement("bidOpenTime")]
        [JsonProperty("bidOpenTime")]
        public string BidOpenTime
        { get; set; }//投标截止时间 变更公告时本次交易要素信息中公告接收截止时间

        [XmlElement("isQRCodeSignature")]
        [JsonProperty("isQRCodeSignature")]
        public string IsQRCodeSignature
        { get; set; }//公告签章二维码配置项图片（String型）

        /// <summary>
        /// The serialized name isCreatePdf matches the property, and the accepted values are "01"
        /// to publish and "00" or empty not to publish.
        /// </summary>
        [XmlElement("isCreatePdf")]
        [JsonProperty("isCreatePdf")]
        public string IsCreatePdf { get { return _isCreatgePdf; } set { _isCreatgePdf = value; } }
        //公告附件发布要求（String型）isCreatePdf=01为附件发布，isCreatePdf=00或者空不发布

        [XmlElement("wordAttachmentName")]
        [JsonProperty("wordAttachmentName")]
        public string WordAttachmentName { get { return _wordAttachmentName; } set { _wordAttachmentName = value; } }
        //附件文档名称
        [XmlElement("isSignCompany")]
        [JsonProperty("isSignCompany")]
        public string IsSignCompany { get; set; }

        [XmlElement("isSignPersonal")]
        [JsonProperty("isSignPersonal")]
        public string IsSignPersonal { get; set; }

        [XmlElement("platformCode")]
        [JsonProperty("platformCode")]
        public string PlatformCode { get; set; }

        [XmlElement("clientCode")]
        [JsonProperty("clientCode")]
        public string ClientCode { get; set; }

        [XmlElement("orgName")]
        [JsonProperty("orgName")]
        public string OrgName { get; set; }

        //变更内容
        [XmlArray("alterContentList")]
        [JsonProperty("alterContentList")]
        public List<AlterContent> AlterContentList { get; set; }

        [XmlElement("aBankLoanCode")]
        [JsonProperty("aBankLoanCode")]
        public string ABankLoanCode { get; set; }//保函担保申请委托标识

        [XmlElement("aBankContractCode")]
        [JsonProperty("aBankContractCode")]
        public string ABankContractCode { get; set; }//保函担保合同标识

    }
}
