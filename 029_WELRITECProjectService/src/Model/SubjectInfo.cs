using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 标的物（招标书中的物资、设备）
    /// </summary>
    [XmlType("subjectInfo")]
    public class SubjectInfo : ICloneable
    {
        /// <summary>
        /// 名称
        /// </summary>
        [XmlElement("subjectName")]
        [JsonProperty("subjectName")]
        public string SubjectName { get; set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        [XmlElement("subjectSize")]
        [JsonProperty("subjectSize")]
        public string SubjectSize { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [XmlElement("subjectUnit")]
        [JsonProperty("subjectUnit")]
        public string SubjectUnit { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [XmlElement("subjectNum")]
        [JsonProperty("subjectNum")]
        public string SubjectNum { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
