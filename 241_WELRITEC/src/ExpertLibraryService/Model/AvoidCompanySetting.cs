/*
 * Describes one company to be avoided by its name, code, reason and type, held as four plain text
 * properties with no checks and no defaults beyond null.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace WELRITEC.ExpertLibraryService.Model
{
    /// <summary>
    /// Serializable allows runtime serialization, and XmlType gives this type the XML name
    /// avoidCompanySetting in place of the class name. The element and JSON names of the members
    /// come from their own attributes.
    /// </summary>
    [Serializable]
    [XmlType("avoidCompanySetting")]
    public class AvoidCompanySetting
    {

        /// <summary>
        /// 获取或设置回避企业名称.
        /// </summary>
        /// <value> 回避企业名称. </value>
        [JsonProperty("agencyName")]
        [XmlElement("agencyName")]
        public string AgencyName
        {
            get { return this.agencyName; }
            set { this.agencyName = value; }
        }

        private string agencyName = null;

        /// <summary>
        /// 获取或设置回避企业编码.
        /// </summary>
        /// <value> 回避企业编码. </value>
        [JsonProperty("agencyCode")]
        [XmlElement("agencyCode")]
        public string AgencyCode
        {
            get { return this.agencyCode; }
            set { this.agencyCode = value; }
        }

        /// <summary>
        /// Name and code are held separately and nothing here keeps them matched, so setting one
        /// does not update the other.
        /// </summary>
        private string agencyCode = null;

        /// <summary>
        /// 获取或设置回避原因.
        /// </summary>
        /// <value> 回避原因. </value>
        [JsonProperty("avoidReason")]
        [XmlElement("avoidReason")]
        public string AvoidReason
        {
            get { return this.avoidReason; }
            set { this.avoidReason = value; }
        }

        private string avoidReason = null;

        /// <summary>
        /// 获取或设置回避类型.
        /// </summary>
        /// <value> 回避类型. </value>
        [XmlElement("avoidDistinguish")]
        [JsonProperty("avoidDistinguish")]
        public string AvoidDistinguish
        {
            get { return this.avoidDistinguish; }
            set { this.avoidDistinguish = value; }
        }

        private string avoidDistinguish = null;
    }
}
