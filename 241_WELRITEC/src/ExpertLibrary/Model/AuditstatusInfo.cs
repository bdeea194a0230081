using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ExpertLibrary.Model
{
    /// <summary>
    /// Result of one review step: status, reviewer, opinion and time, all held as strings.
    /// </summary>
    public class AuditstatusInfo
    {
        /// <summary>
        /// 获取或设置审核状态.
        /// </summary>
        /// <value> 审核状态. </value>
        [XmlElement("auditstatus")]
        [JsonProperty("auditstatus")]
        public string auditstatus
        {
            get { return this._auditstatus; }
            set { this._auditstatus = value; }
        }

        private string _auditstatus = null;

        /// <summary>
        /// 获取或设置审核人.
        /// </summary>
        /// <value> 审核人. </value>
        [JsonProperty("auditor")]
        [XmlElement("auditor")]
        public string auditor
        {
            get { return this._auditor; }
            set { this._auditor = value; }
        }

        private string _auditor = null;

        /// <summary>
        /// 获取或设置审核意见.
        /// </summary>
        /// <value> 审核意见. </value>
        [XmlElement("auditOpinion")]
        [JsonProperty("auditOpinion")]
        public string auditOpinion
        {
            get { return this._auditOpinion; }
            set { this._auditOpinion = value; }
        }

        private string _auditOpinion = null;

        /// <summary>
        /// 获取或设置审核时间.
        /// </summary>
        /// <value> 审核时间. </value>
        [XmlElement("auditTime")]
        [JsonProperty("auditTime")]
        public string AuditTime
        {
            // The setter keeps the raw text; the fraction is cut when the value is read.
            set { this.auditTime = value; }
            get
            {
                // Trims only when a '.' appears after the first character; null, empty or
                // dot-first values pass through as stored.
                if (!string.IsNullOrEmpty(auditTime) && auditTime.IndexOf('.') > 0)
                {
                    // Removes the last two characters from the returned value; the stored field
                    // keeps the raw text, so every read gives the same result.
                    return auditTime.Substring(0, auditTime.Length - 2);
                }
                return this.auditTime;
            }
        }

        private string auditTime = null;
    }
}
