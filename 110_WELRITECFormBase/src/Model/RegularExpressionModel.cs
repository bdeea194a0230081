/*
 * Describes one named validation rule: a display name, the regular expression, a maximum length
 * and a check flag. XML and JSON attributes map each property to the same camelCase name.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.FormBase.Model
{
    /// <summary>
    /// Every property, including the length and the check flag, is a string, so any numeric or
    /// yes/no meaning has to be parsed by whoever reads it.
    /// </summary>
    public class RegularExpressionModel
    {

        /// <summary> 
        /// 正则表达式名称 
        /// </summary> 
        [XmlElement("regularExpressionName")]
        [JsonProperty("regularExpressionName")]
        public string RegularExpressionName { get; set; }

        /// <summary> 
        /// 中文名　 
        /// </summary> 
        [XmlElement("chineseName")]
        [JsonProperty("chineseName")]
        public string ChineseName { get; set; }

        /// <summary> 
        /// 正则表达式规则 
        /// </summary> 
        [XmlElement("regularExpressionRule")]
        [JsonProperty("regularExpressionRule")]
        public string RegularExpressionRule { get; set; }

        /// <summary> 
        /// 最大长度 
        /// </summary> 
        [XmlElement("maxLength")]
        [JsonProperty("maxLength")]
        public string MaxLength { get; set; }

        /// <summary> 
        /// 是否校验 
        /// </summary> 
        [XmlElement("isCheck")]
        [JsonProperty("isCheck")]
        public string IsCheck { get; set; }

    }
}
