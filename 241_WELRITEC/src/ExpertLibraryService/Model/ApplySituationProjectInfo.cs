using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace WELRITEC.ExpertLibraryService.Model
{
    /// <summary>
    /// Row describing one request for experts on a tender project lot, as sent by the service.
    /// Every value is kept as a string, counts and statuses included, so parsing is left to the
    /// caller.
    /// </summary>
    public class ApplySituationProjectInfo
    {

        /// <summary>
        /// 获取或设置项目编号.
        /// </summary>
        /// <value> 项目编号. </value>
        [XmlElement("tenderProjectCode")]
        [JsonProperty("tenderProjectCode")]
        public string TenderProjectCode
        {
            get { return this.tenderProjectCode; }
            set { this.tenderProjectCode = value; }
        }

        private string tenderProjectCode = null;

        /// <summary>
        /// 获取或设置项目名称.
        /// </summary>
        /// <value> 项目名称. </value>
        [JsonProperty("tenderProjectName")]
        [XmlElement("tenderProjectName")]
        public string TenderProjectName
        {
            get { return this.tenderProjectName; }
            set { this.tenderProjectName = value; }
        }

        private string tenderProjectName = null;

        /// <summary>
        /// 获取或设置申请编号.
        /// </summary>
        /// <value> 申请编号. </value>
        [XmlElement("extractApplyCode")]
        [JsonProperty("extractApplyCode")]
        public string ExtractApplyCode
        {
            get { return this.extractApplyCode; }
            set { this.extractApplyCode = value; }
        }

        private string extractApplyCode = null;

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
        /// 获取或设置评标时间.
        /// </summary>
        /// <value> 评标时间. </value>
        [XmlElement("evaluationBidTime")]
        [JsonProperty("evaluationBidTime")]
        public string EvaluationBidTime
        {
            // The setter stores the raw text; trimming happens only when the value is read.
            set { this.evaluationBidTime = value; }
            get
            {
                // Runs only when a '.' appears after the first character. A null or empty value,
                // or a value starting with '.', is returned unchanged.
                if (!string.IsNullOrEmpty(evaluationBidTime) && evaluationBidTime.IndexOf('.') > 0)
                {
                    // Drops exactly the last two characters whatever follows the dot, so
                    // "2020-01-01 10:00:00.0" becomes "2020-01-01 10:00:0"-style output only for a
                    // one-digit fraction plus dot; a longer fraction such as ".123" keeps ".1".
                    // Only the returned value is trimmed, so every read gives the same result.
                    return evaluationBidTime.Substring(0, evaluationBidTime.Length - 2);
                }
                return this.evaluationBidTime;
            }
        }

        private string evaluationBidTime = null;

        /// <summary>
        /// 获取或设置申请时间.
        /// </summary>
        /// <value> 申请时间. </value>
        [JsonProperty("applyTime")]
        [XmlElement("applyTime")]
        public string ApplyTime
        {
            // Same read-time trimming as EvaluationBidTime; the setter keeps the raw text.
            set { this.applyTime = value; }
            get
            {
                if (!string.IsNullOrEmpty(applyTime) && applyTime.IndexOf('.') > 0)
                {
                    // Only the returned value is trimmed, so every read gives the same result.
                    return applyTime.Substring(0, applyTime.Length - 2);
                }
                return this.applyTime;
            }

        }

        private string applyTime = null;

        /// <summary>
        /// 获取或设置提取专家数量.
        /// </summary>
        /// <value> 提取专家数量. </value>
        [JsonProperty("applyNum")]
        [XmlElement("applyNum")]
        public string ApplyNum
        {
            // Requested expert count, compared with ExtractNum to see how far the draw has
            // progressed; both are strings and may be null.
            get { return this.applyNum; }
            set { this.applyNum = value; }
        }

        private string applyNum = null;

        /// <summary>
        /// 获取或设置已完成提取.
        /// </summary>
        /// <value> 已完成提取. </value>
        [JsonProperty("extractNum")]
        [XmlElement("extractNum")]
        public string ExtractNum
        {
            get { return this.extractNum; }
            set { this.extractNum = value; }
        }

        private string extractNum = null;

        /// <summary>
        /// 获取或设置申请ID.
        /// </summary>
        /// <value> 申请ID. </value>
        [XmlElement("applyId")]
        [JsonProperty("applyId")]
        public string ApplyId
        {
            get { return this.applyId; }
            set { this.applyId = value; }
        }

        private string applyId = null;

        /// <summary>
        /// 获取或设置申请状态.
        /// </summary>
        /// <value> 申请状态. </value>
        [JsonProperty("applyStatues")]
        [XmlElement("applyStatues")]
        public string ApplyStatues
        {
            get { return this.applyStatues; }
            set { this.applyStatues = value; }
        }

        private string applyStatues = null;

        /// <summary>
        /// 获取或设置审核意见.
        /// </summary>
        /// <value> 审核意见. </value>
        [XmlElement("auditSuggest")]
        [JsonProperty("auditSuggest")]
        public string AuditSuggest
        {
            get { return this.auditSuggest; }
            set { this.auditSuggest = value; }
        }

        private string auditSuggest = null;

        /// <summary>
        /// 获取或设置提取状态.
        /// </summary>
        /// <value> 提取状态. </value>
        [XmlElement("extractStatues")]
        [JsonProperty("extractStatues")]
        public string ExtractStatues
        {
            get { return this.extractStatues; }
            set { this.extractStatues = value; }
        }

        private string extractStatues = null;

        /// <summary>
        /// 获取或设置打印状态.
        /// </summary>
        /// <value> 打印状态. </value>
        [JsonProperty("printingStatues")]
        [XmlElement("printingStatues")]
        public string PrintingStatues
        {
            get { return this.printingStatues; }
            set { this.printingStatues = value; }
        }

        private string printingStatues = null;
    }
}
