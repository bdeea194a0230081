using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace WELRITEC.ExpertLibraryService.Model
{
    /// <summary>
    /// Body of an expert draw request: source library, evaluation window and place, counts,
    /// applicant and attachments. Every value, counts and times included, is a string.
    /// </summary>
    [Serializable]
    [XmlType("extractApplyInfo")]
    public class ExtractApplyInfo
    {
        /// <summary>
        /// 获取或设置公共来源库.
        /// </summary>
        /// <value> 公共来源库. </value>
        [JsonProperty("publicSource")]
        [XmlElement("publicSource")]
        public string PublicSource
        {
            get { return this.publicSource; }
            set { this.publicSource = value; }
        }

        private string publicSource = null;

        /// <summary>
        /// 获取或设置抽取来源.
        /// </summary>
        /// <value> 抽取来源. </value>
        [XmlElement("extractSource")]
        [JsonProperty("extractSource")]
        public string ExtractSource
        {
            get { return this.extractSource; }
            set { this.extractSource = value; }
        }

        private string extractSource = null;

        /// <summary>
        /// 获取或设置抽取库名称.
        /// </summary>
        /// <value> 抽取库名称. </value>
        [JsonProperty("extractName")]
        [XmlElement("extractName")]
        public string ExtractName
        {
            get { return this.extractName; }
            set { this.extractName = value; }
        }

        private string extractName = null;

        /// <summary>
        /// 获取或设置评标开始时间.
        /// </summary>
        /// <value> 评标开始时间. </value>
        [JsonProperty("evaluationBidStartTime")]
        [XmlElement("evaluationBidStartTime")]
        public string EvaluationBidStartTime
        {
            // The setter keeps the raw value; the fraction is trimmed on read.
            set { this.evaluationBidStartTime = value; }
            get
            {
                // Trims only when a '.' appears after the first character; null, empty or
                // dot-first values come back unchanged.
                if (!string.IsNullOrEmpty(evaluationBidStartTime) && evaluationBidStartTime.IndexOf('.') > 0)
                {
                    // Drops the last two characters of the returned value, so a value like
                    // "...:00.0" loses ".0". A longer fraction keeps part of it; the field keeps
                    // the raw text, so every read gives the same result.
                    return evaluationBidStartTime.Substring(0, evaluationBidStartTime.Length - 2);
                }
                return this.evaluationBidStartTime;
            }

        }

        private string evaluationBidStartTime = null;

        /// <summary>
        /// 获取或设置评标结束时间.
        /// </summary>
        /// <value> 评标结束时间. </value>
        [XmlElement("evaluationBidEndTime")]
        [JsonProperty("evaluationBidEndTime")]
        public string EvaluationBidEndTime
        {
            // Same read-time trimming as EvaluationBidStartTime. Nothing here checks that the end
            // time falls after the start time.
            set { this.evaluationBidEndTime = value; }
            get
            {
                if (!string.IsNullOrEmpty(evaluationBidEndTime) && evaluationBidEndTime.IndexOf('.') > 0)
                {
                    // Only the returned value is shortened, so every read gives the same result.
                    return evaluationBidEndTime.Substring(0, evaluationBidEndTime.Length - 2);
                }
                return this.evaluationBidEndTime;
            }
        }

        private string evaluationBidEndTime = null;

        /// <summary>
        /// 获取或设置评标地点.
        /// </summary>
        /// <value> 评标地点. </value>
        [JsonProperty("evaluationBidAddress")]
        [XmlElement("evaluationBidAddress")]
        public string EvaluationBidAddress
        {
            get { return this.evaluationBidAddress; }
            set { this.evaluationBidAddress = value; }
        }

        private string evaluationBidAddress = null;

        /// <summary>
        /// 获取或设置 评标专家数量.
        /// </summary>
        /// <value> 评标专家数量. </value>
        [XmlElement("evaluationBidExpertNum")]
        [JsonProperty("evaluationBidExpertNum")]
        public string EvaluationBidExpertNum
        {
            // Expert and owner counts are strings; nothing here checks that they are numeric or
            // non-negative.
            get { return this.evaluationBidExpertNum; }
            set { this.evaluationBidExpertNum = value; }
        }

        private string evaluationBidExpertNum = null;

        /// <summary>
        /// 获取或设置业主数量.
        /// </summary>
        /// <value> 业主数量. </value>
        [XmlElement("ownerNum")]
        [JsonProperty("ownerNum")]
        public string OwnerNum
        {
            get { return this.ownerNum; }
            set { this.ownerNum = value; }
        }

        private string ownerNum = null;

        /// <summary>
        /// 获取或设置提取专家库.
        /// </summary>
        /// <value> 提取专家库. </value>
        [JsonProperty("expertResourceLibrary")]
        [XmlElement("expertResourceLibrary")]
        public string ExpertResourceLibrary
        {
            get { return this.expertResourceLibrary; }
            set { this.expertResourceLibrary = value; }
        }

        private string expertResourceLibrary = null;

        /// <summary>
        /// 获取或设置申请时间.
        /// </summary>
        /// <value> 申请时间. </value>
        [JsonProperty("applyTime")]
        [XmlElement("applyTime")]
        public string ApplyTime
        {
            // Raw text is stored; the fraction is cut when the value is read.
            set { this.applyTime = value; }
            get
            {
                if (!string.IsNullOrEmpty(applyTime) && applyTime.IndexOf('.') > 0)
                {
                    // Shortens the returned value by two characters; the field keeps the raw
                    // text, so every read gives the same result.
                    return applyTime.Substring(0, applyTime.Length - 2);
                }
                return this.applyTime;
            }

        }

        private string applyTime = null;

        /// <summary>
        /// 获取或设置申请来源.
        /// </summary>
        /// <value> 申请来源. </value>
        [JsonProperty("applySource")]
        [XmlElement("applySource")]
        public string ApplySource
        {
            get { return this.applySource; }
            set { this.applySource = value; }
        }

        private string applySource = null;

        /// <summary>
        /// 获取或设置申请编号.
        /// </summary>
        /// <value> 申请编号. </value>
        [JsonProperty("extractApplyCode")]
        [XmlElement("extractApplyCode")]
        public string ExtractApplyCode
        {
            get { return this.extractApplyCode; }
            set { this.extractApplyCode = value; }
        }

        private string extractApplyCode = null;

        /// <summary>
        /// 获取或设置抽取方式.
        /// </summary>
        /// <value> 抽取方式. </value>
        [XmlElement("expertType")]
        [JsonProperty("expertType")]
        public string ExpertType
        {
            get { return this.expertType; }
            set { this.expertType = value; }
        }

        private string expertType = null;

        /// <summary>
        /// 获取或设置申请人名.
        /// </summary>
        /// <value> 申请人名. </value>
        [XmlElement("applyName")]
        [JsonProperty("applyName")]
        public string ApplyName
        {
            get { return this.applyName; }
            set { this.applyName = value; }
        }

        private string applyName = null;

        /// <summary>
        /// 获取或设置联系方式.
        /// </summary>
        /// <value> 联系方式. </value>
        [XmlElement("contactsInformation")]
        [JsonProperty("contactsInformation")]
        public string ContactsInformation
        {
            get { return this.contactsInformation; }
            set { this.contactsInformation = value; }
        }

        private string contactsInformation = null;

        /// <summary>
        /// 获取或设置已上传文件字段Id.
        /// </summary>
        /// <value> 已上传文件字段Id. </value>
        [XmlElement("attachmentFieldId")]
        [JsonProperty("attachmentFieldId")]
        public string AttachmentFieldId
        {
            // Identifies the field the uploaded files belong to, while HistoryAttachmentFileId
            // points to earlier attachment files.
            get { return this.attachmentFieldId; }
            set { this.attachmentFieldId = value; }
        }

        private string attachmentFieldId = null;

        /// <summary>
        /// 获取或设置历史附件文件Id.
        /// </summary>
        /// <value> 历史附件文件Id. </value>
        [JsonProperty("historyAttachmentFileId")]
        [XmlElement("historyAttachmentFileId")]
        public string HistoryAttachmentFileId
        {
            get { return this.historyAttachmentFileId; }
            set { this.historyAttachmentFileId = value; }
        }

        private string historyAttachmentFileId = null;
    }
}
