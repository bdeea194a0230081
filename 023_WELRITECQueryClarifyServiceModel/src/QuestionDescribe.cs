using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.QueryClarifyService.Model
{
    /// <summary>
    /// 问题描述模型
    /// </summary>
    [XmlType("questionDescribe")]
    public class QuestionDescribe
    {
        /// <summary>
        /// 序号
        /// </summary>
        [XmlElement("number")]
        [JsonProperty("number")]
        public string Number { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [XmlElement("describe")]
        [JsonProperty("describe")]
        public string Describe { get; set; }
    }
}
