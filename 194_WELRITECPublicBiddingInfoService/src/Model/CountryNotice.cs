/*
 * Holds one notice's listing record: project, section and notice identifiers, name, change count,
 * type, nature, submit time, review state and opinion, receipt and page links, and opening time.
 * Each stored value is a string under identical XML element and JSON property names. Two read-only
 * properties turn the type code and the review-state code into display labels. Neither label has
 * serializer attributes, so Json.NET also writes both of them under their C# names.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// Apart from the two label properties, every property is a settable string with no default, so
    /// an unset one is null. XmlSerializer then leaves its element out, and Json.NET writes null.
    /// </summary>
    public class CountryNotice
    {
        /// <summary>
        /// 交易项目编号
        /// </summary>
        [XmlElement("tenderProjectCode")]
        [JsonProperty("tenderProjectCode")]
        public string TenderProjectCode { set; get; }

        /// <summary>
        /// 交易项目名称
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { set; get; }

        /// <summary>
        /// 交易项目的标段编码，各项目平台必须保证该编码在项目内唯一
        /// </summary>
        [XmlElement("tenderCode")]
        [JsonProperty("tenderCode")]
        public string TenderCode { set; get; }

        /// <summary>
        /// 公告ID
        /// 企业针对此交易项目发布的公告ID，平台根据此ID判断公告是否已上传
        /// </summary>
        [XmlElement("noticeId")]
        [JsonProperty("noticeId")]
        public string NoticeId { set; get; }


        /// <summary>
        /// 公告名称
        /// 项目名称+公告类型
        /// </summary>
        [XmlElement("noticeName")]
        [JsonProperty("noticeName")]
        public string NoticeName { set; get; }

        /// <summary>
        /// 变更次数
        /// 公告的变更次数
        /// </summary>
        [XmlElement("changesNumber")]
        [JsonProperty("changesNumber")]
        public string ChangesNumber { set; get; }

        /// <summary>
        /// 公告类型
        ///1-招标；2-资格预审；3-中标候选人；4-中标结果；5-变更公告；6-中标信息；
        /// </summary>
        [XmlElement("noticeType")]
        [JsonProperty("noticeType")]
        public string NoticeType { set; get; }

        /// <summary>
        ///公告类型文本
        /// </summary>
        public string NoticeTypeStr
        {
            // Each test compares the whole string exactly, so a padded code or a form such as "01"
            // falls through. Codes 7 and 9 are recognised in addition to the six listed on
            // NoticeType. Code 8, null and any other value return the empty string rather than
            // throwing. The tests are independent, so their order does not change the result.
            get
            {
                if (NoticeType == "1") return "招标公告";
                if (NoticeType == "2") return "资格预审公告";
                if (NoticeType == "3") return "中标候选人公示";
                if (NoticeType == "4") return "中标结果公示";
                if (NoticeType == "5") return "变更公告";
                if (NoticeType == "6") return "中标信息公示";
                if (NoticeType == "7") { return "咨询服务遴选公告"; }
                if (NoticeType == "9") return "其他";
                return "";
                
            }
        }

            /// <summary>
            /// 公告性质，见《附录A：公告类型列表》
            /// </summary>
            [XmlElement("noticeNature")]
        [JsonProperty("noticeNature")]
        public string NoticeNature { set; get; }

        /// <summary>
        /// 目标层级编码
        /// </summary>
        [XmlElement("noticeDuty")]
        [JsonProperty("noticeDuty")]
        public string NoticeDuty { set; get; }

        /// <summary>
        /// 公告提交时间,时间戳类型
        /// </summary>
        [XmlElement("submitTimestamp")]
        [JsonProperty("submitTimestamp")]
        public string SubmitTimestamp { set; get; }

        /// <summary>
        /// 公告审核状态
        ///00：待审核，01：审核通过，02：审核不通过，03：暂存，04：已发布
        /// </summary>
        [XmlElement("auditState")]
        [JsonProperty("auditState")]
        public string AuditState { set; get; }

        /// <summary>
        ///公告审核状态文本
        /// </summary>
        public string AuditStateStr
        {
            // Review codes are two-character strings. "00" to "04" each yield a label, but a bare
            // "1", a null state or any other text matches nothing and yields the empty string. An
            // empty label therefore stands for both an unknown state and an unset one.
            get
            {
                if (AuditState == "00") return "待审核";
                if (AuditState == "01") return "审核通过";
                if (AuditState == "02") return "审核不通过";
                if (AuditState == "03") return "暂存";
                if (AuditState == "04") return "已发布";
                return "";
            }
        }
        
        /// <summary>
        /// 审核意见
        /// 若审核不通过，则该字段中存储审核不通过的原因
        /// </summary>
        [XmlElement("auditOpinion")]
        [JsonProperty("auditOpinion")]
        public string AuditOpinion { set; get; }

        /// <summary>
        /// 回执的URL
        /// </summary>
        [XmlElement("receiptUrl")]
        [JsonProperty("receiptUrl")]
        public string ReceiptUrl { set; get; }

        /// <summary>
        /// 开标时间,平台需要记录每个公告的开标时间，便于做公告的展示控制
        /// </summary>
        [XmlElement("bidOpenTime")]
        [JsonProperty("bidOpenTime")]
        public string BidOpenTime { get; set; }

        /// <summary>
        /// cms公告的地址,如果没有审核通过就为空
        /// </summary>
        [XmlElement("cmsBulletinUrl")]
        [JsonProperty("cmsBulletinUrl")]
        public string CmsBulletinUrl { get; set; }
    }
}
