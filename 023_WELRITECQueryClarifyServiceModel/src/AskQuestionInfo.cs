using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.QueryClarifyService.Model
{
    /// <summary>
    /// 提疑询问文件信息
    /// </summary>
    [XmlType("askQuestionInfo")]
    public class AskQuestionInfo
    {
        /// <summary>
        /// 项目编号
        /// </summary>
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 项目负责人名
        /// </summary>
        [XmlElement("userName")]
        [JsonProperty("userName")]
        public string UserName { get; set; }

        /// <summary>
        /// 环节Id
        /// </summary>
        [XmlElement("stageids")]
        [JsonProperty("stageids")]
        public string StageIds { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        [XmlElement("linker")]
        [JsonProperty("linker")]
        public string Linker { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        [XmlElement("linkertel")]
        [JsonProperty("linkertel")]
        public string LinkerTel { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        [XmlElement("email")]
        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 问题集合的Json字符串
        /// </summary>
        [XmlElement("QuestionJson")]
        [JsonProperty("QuestionJson")]
        public string QuestionJson { get; set; }

        /// <summary>
        /// 问题集合
        /// </summary>
        [XmlElement("questionList")]
        [JsonProperty("questionList")]
        public List<QuestionDescribe> QuestionList { get; set; }

        /// <summary>
        /// 附件列表 
        /// </summary>
        [XmlElement("attachmentList")]
        [JsonProperty("attachmentList")]
        public List<AttachmentFile> AttachmentList { get; set; }

        /// <summary>
        /// 附件关联Id
        /// </summary>
        [XmlElement("attachmentRelationId")]
        [JsonProperty("attachmentRelationId")]
        public string AttachmentRelationId { get; set; }
    }
}
