/*
 * Two data contracts carry a site-inspection notice and a reply to it in both XML and JSON. Every
 * stored property is bound by attribute to the same camelCase name in both formats.
 * ReconnaissanceInfo keeps every time as a raw string and adds get-only companions that pass those
 * strings through DateTimeConvert.ToMinutes on each read, so a companion always reflects the
 * current raw value. XmlSerializer skips those companions because they have no setter, while
 * Json.NET writes them out under their C# names. Because the attachment list uses XmlElement, its
 * items appear as repeated sibling elements with no wrapping element. SeeReplyInfo has no XmlType,
 * so its XML type name is the class name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using WELRITEC.AttachmentModels;
using Comm.Library;
using Newtonsoft.Json;

namespace WELRITEC.ReconnaissanceService.Model
{
    /// <summary>
    /// 踏勘信息
    /// </summary>
    [XmlType("reconnaissanceInfo")]
    public class ReconnaissanceInfo
    {
        /// <summary>
        /// 发布编号
        /// </summary>
        [XmlElement("noticeId")]
        [JsonPropertyAttribute("noticeId")]
        public string NoticeId { get; set; }
        
        /// <summary>
        /// 发布名称
        /// </summary>
        [XmlElement("noticeName")]
        [JsonPropertyAttribute("noticeName")]
        public string NoticeName { get; set; }
        
        /// <summary>
        /// 标段编号
        /// </summary>
        [XmlElement("stageId")]
        [JsonPropertyAttribute("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 踏勘现场时间上限
        /// </summary>
        [XmlElement("explorationSceneEndTime")]
        [JsonPropertyAttribute("explorationSceneEndTime")]
        public string ExplorationSceneEndTime { get; set; }

        /// <summary>
        /// 踏勘现场时间上限
        /// </summary>
        public string ExplorationSceneEndTimeToMinutes
        {
            // This value is computed on every get rather than stored, so changing
            // ExplorationSceneEndTime after deserialization changes it too. It has no setter, so
            // incoming XML or JSON cannot set it.
            get
            {
                return DateTimeConvert.ToMinutes(ExplorationSceneEndTime);
            }
        }
        /// <summary>
        /// 踏勘人次
        /// </summary>
        [XmlElement("explorationNum")]
        [JsonPropertyAttribute("explorationNum")]
        public string ExplorationNum { get; set; }

        /// <summary>
        /// 现场踏勘的开始时间
        /// </summary>
        [XmlElement("explorationStartTime")]
        [JsonPropertyAttribute("explorationStartTime")]
        public string ExplorationStartTime { get; set; }
        /// <summary>
        /// 现场踏勘的开始时间
        /// </summary>
        public string ExplorationStartTimeToMinutes
        {
            get
            {
                // This reads ExplorationStartTime at call time and leaves the conversion entirely
                // to DateTimeConvert.ToMinutes, so callers see whatever that method returns for an
                // empty or malformed string.
                return DateTimeConvert.ToMinutes(ExplorationStartTime);
            }
        }
        /// <summary>
        /// 现场踏勘的结束时间
        /// </summary>
        [XmlElement("explorationEndTime")]
        [JsonPropertyAttribute("explorationEndTime")]
        public string ExplorationEndTime { get; set; }
        /// <summary>
        /// 现场踏勘的结束时间
        /// </summary>
        public string ExplorationEndTimeToMinutes
        {
            get
            {
                // The end time follows the same pattern. The start and end companions are
                // converted independently, so nothing here checks that the end comes after the
                // start.
                return DateTimeConvert.ToMinutes(ExplorationEndTime);
            }
        }

        /// <summary>
        /// 集合时间
        /// </summary>
        [XmlElement("gatherTime")]
        [JsonPropertyAttribute("gatherTime")]
        public string GatherTime { get; set; }

        /// <summary>
        /// 集合时间
        /// </summary>
        public string gatherTimeToMinutes
        {
            // This companion's name starts in lowercase, unlike the others, so Json.NET writes it
            // as gatherTimeToMinutes while the rest appear in PascalCase.
            get
            {
                return DateTimeConvert.ToMinutes(GatherTime);
            }
        }
        /// <summary>
        /// 集合地点
        /// </summary>
        [XmlElement("gatherAddr")]
        [JsonPropertyAttribute("gatherAddr")]
        public string GatherAddr { get; set; }

        /// <summary>
        /// 答疑时间
        /// </summary>
        [XmlElement("meetTime")]
        [JsonPropertyAttribute("meetTime")]
        public string MeetTime { get; set; }

        /// <summary>
        /// 答疑时间
        /// </summary>
        public string MeetTimeToMinutes
        {
            // Like the other companions, this one has no XmlElement or JsonProperty attribute. An
            // XML document built from this class carries only MeetTime, so whoever reads that
            // output must convert it again.
            get
            {
                return DateTimeConvert.ToMinutes(MeetTime);
            }
        }

        /// <summary>
        /// 答疑(变更)地点
        /// </summary>
        [XmlElement("meetAddr")]
        [JsonPropertyAttribute("meetAddr")]
        public string MeetAddr { get; set; }
        /// <summary>
        /// 考察包编号
        /// </summary>
        [XmlElement("packName")]
        [JsonPropertyAttribute("packName")]
        public string PackName { get; set; }


        /// <summary>
        /// 公告内容
        /// </summary>
        [XmlElement("noticeContent")]
        [JsonPropertyAttribute("noticeContent")]
        public string NoticeContent { get; set; }
        
        /// <summary>
        /// 踏勘要求地点
        /// </summary>
        [XmlElement("explorationContent")]
        [JsonPropertyAttribute("explorationContent")]
        public string ExplorationContent { get; set; }
        /// <summary>
        /// 附件列表
        /// </summary>
        [XmlElement("attachmentFileList")]
        [JsonPropertyAttribute("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList { get; set; }

        
        /// <summary>
        /// 回复确认状态
        /// </summary>
        [XmlElement("replyStatus")]
        [JsonPropertyAttribute("replyStatus")]
        public string ReplyStatus { get; set; }

    }
    /// <summary>
    /// 回复信息
    /// </summary>
    public class SeeReplyInfo
    {
        /// <summary>
        /// 是否参加
        /// </summary>
        [XmlElement("isAttend")]
        [JsonPropertyAttribute("isAttend")]
        public string IsAttend { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [XmlElement("linkerName")]
        [JsonPropertyAttribute("linkerName")]
        public string LinkerName { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        [XmlElement("linkerTel")]
        [JsonPropertyAttribute("linkerTel")]
        public string LinkerTel { get; set; }

        /// <summary>
        /// 职务
        /// </summary>
        [XmlElement("post")]
        [JsonPropertyAttribute("post")]
        public string Post { get; set; }

        /// <summary>
        /// 是否使用电子钥匙
        /// </summary>
        [XmlElement("isSig")]
        [JsonPropertyAttribute("isSig")]
        public string IsSig { get; set; }

        /// <summary>
        /// 电子钥匙类型
        /// </summary>
        [XmlElement("signType")]
        [JsonPropertyAttribute("signType")]
        public string SignType { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("remark")]
        [JsonPropertyAttribute("remark")]
        public string Remark { get; set; }
    }
}
