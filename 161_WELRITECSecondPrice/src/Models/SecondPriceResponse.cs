/*
 * Carries one question-and-answer record with supplier details, texts, timestamps and attachment
 * references. It can be read from XML attributes or from JSON through Newtonsoft.Json using the
 * same camelCase names. Every value, including times and counts, stays as the received text with
 * no parsing. The only logic is ResponseStateStr, which turns the reply-state code into a display
 * label.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.SecondPrice.Models
{
    /// <summary>
    /// No XmlType is declared, so XmlSerializer uses the class name as the element name and reads
    /// each attributed property from an attribute of that element.
    /// </summary>
    public class SecondPriceResponse
    {
        /// <summary>
        /// Serial has no mapping attributes, so XmlSerializer treats it as a child element named
        /// Serial. Json.NET uses the property name and matches it case-insensitively when reading,
        /// so a JSON key "serial" still fills it. Being an int, it stays 0 when absent.
        /// </summary>
        public int Serial { get; set; }

        /// <summary>
        /// 文件关系ID（附件ID）
        /// </summary>
        [XmlAttribute("fileRelationId")]
        [JsonProperty("fileRelationId")]
        public string FileRelationId { get; set; }

        /// <summary>
        /// 阶段标识
        /// </summary>
        [XmlAttribute("stageId")]
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 报价次数
        /// </summary>
        [XmlAttribute("offerTimes")]
        [JsonProperty("offerTimes")]
        public string OfferTimes { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        [XmlAttribute("supplierId")]
        [JsonProperty("supplierId")]
        public string SupplierId { get; set; }

        /// <summary>
        /// 供应商登录名
        /// </summary>
        [XmlAttribute("supplierUserName")]
        [JsonProperty("supplierUserName")]
        public string SupplierUserName { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        [XmlAttribute("supplierName")]
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }

        /// <summary>
        /// 提问内（陈述）
        /// </summary>
        [XmlAttribute("question")]
        [JsonProperty("question")]
        public string Question { get; set; }

        /// <summary>
        /// 提问人Id
        /// </summary>
        [XmlAttribute("questionUserId")]
        [JsonProperty("questionUserId")]
        public string QuestionUserId { get; set; }

        /// <summary>
        /// 提问人登录名
        /// </summary>
        [XmlAttribute("questionUserName")]
        [JsonProperty("questionUserName")]
        public string QuestionUserName { get; set; }

        /// <summary>
        /// 提问时间
        /// </summary>
        [XmlAttribute("questionTime")]
        [JsonProperty("questionTime")]
        public string QuestionTime { get; set; }

        /// <summary>
        /// 回答内容
        /// </summary>
        [XmlAttribute("answer")]
        [JsonProperty("answer")]
        public string Answer { get; set; }

        /// <summary>
        /// 回答人
        /// </summary>
        [XmlAttribute("answerName")]
        [JsonProperty("answerName")]
        public string AnswerName { get; set; }

        /// <summary>
        /// 回答时间
        /// </summary>
        [XmlAttribute("answerTime")]
        [JsonProperty("answerTime")]
        public string AnswerTime { get; set; }

        /// <summary>
        /// 是否答复（01已答复02未答复）
        /// </summary>
        [XmlAttribute("responseState")]
        [JsonProperty("responseState")]
        public string ResponseState { get; set; }

        /// <summary>
        /// 是否答复汉字
        /// </summary>
        public string ResponseStateStr
        {
            // This property has only a getter and no mapping attributes, so XmlSerializer skips
            // it. Json.NET writes it out as "ResponseStateStr" when serializing and ignores it
            // when reading.
            get
            {
                // The null-or-empty test guards the instance Equals call, which would throw on a
                // null ResponseState. The comparison is exact and ordinal: "01" gives the answered
                // label, while "02", "1", " 01", null or an empty string all give the unanswered
                // label.
                if (!string.IsNullOrEmpty(ResponseState) && ResponseState.Equals("01"))
                {
                    // Only this branch yields 已答复. Every other input falls to 未答复, so an unknown
                    // code reads as unanswered.
                    return "已答复";
                }
                else
                    return "未答复";
            }
        }

        /// <summary>
        /// 提问附件ID
        /// </summary>
        [XmlAttribute("questionFileId")]
        [JsonProperty("questionFileId")]
        public string QuestionFileId { get; set; }

        /// <summary>
        /// 提问附件名称
        /// </summary>
        [XmlAttribute("questionFileName")]
        [JsonProperty("questionFileName")]
        public string QuestionFileName { get; set; }

        /// <summary>
        /// 提问附件路径（url）
        /// </summary>
        [XmlAttribute("questionFileUrl")]
        [JsonProperty("questionFileUrl")]
        public string QuestionFileUrl { get; set; }

        /// <summary>
        /// 回答附件ID
        /// </summary>
        [XmlAttribute("answerFileId")]
        [JsonProperty("answerFileId")]
        public string AnswerFileId { get; set; }

        /// <summary>
        /// 回答附件名称
        /// </summary>
        [XmlAttribute("answerFileName")]
        [JsonProperty("answerFileName")]
        public string AnswerFileName { get; set; }

        /// <summary>
        /// 回答附件（url）
        /// </summary>
        [XmlAttribute("answerFileUrl")]
        [JsonProperty("answerFileUrl")]
        public string AnswerFileUrl { get; set; }
    }
}
