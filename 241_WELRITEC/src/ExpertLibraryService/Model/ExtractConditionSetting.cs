/*
 * Describes one expert-extraction condition: a condition code, how many experts to extract, the
 * required major, region, titles and qualifications, an extraction status and an expert-number
 * review value. All ten members are strings in private fields that start null. There is no
 * parsing, range check or derived value, so each field reaches the serializer exactly as set.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace WELRITEC.ExpertLibraryService.Model
{
    /// <summary>
    /// Serializable allows runtime serialization, and XmlType gives the XML type the name
    /// extractConditionSetting.
    /// </summary>
    [Serializable]
    [XmlType("extractConditionSetting")]
    public class ExtractConditionSetting
    {
        /// <summary>
        /// 获取或设置专家抽取条件.
        /// </summary>
        /// <value> 专家抽取条件. </value>
        [JsonProperty("extractConditionCode")]
        [XmlElement("extractConditionCode")]
        public string ExtractConditionCode
        {
            get { return this.extractConditionCode; }
            set { this.extractConditionCode = value; }
        }

        private string extractConditionCode = null;

        /// <summary>
        /// 获取或设置专家抽取数量.
        /// </summary>
        /// <value> 专家抽取数量. </value>
        [XmlElement("extractNum")]
        [JsonProperty("extractNum")]
        public string ExtractNum
        {
            get { return this.extractNum; }
            set { this.extractNum = value; }
        }

        /// <summary>
        /// The extraction count is text, so a value such as "5" is kept as written. Zero, negative
        /// or non-numeric text is not rejected here, and any arithmetic needs the caller to parse
        /// the value first.
        /// </summary>
        private string extractNum = null;

        /// <summary>
        /// 获取或设置抽取专业.
        /// </summary>
        /// <value> 抽取专业. </value>
        [XmlElement("extractMajor")]
        [JsonProperty("extractMajor")]
        public string ExtractMajor
        {
            get { return this.extractMajor; }
            set { this.extractMajor = value; }
        }

        /// <summary>
        /// Major name and major code are stored separately and are not kept in step, so setting one
        /// leaves the other unchanged.
        /// </summary>
        private string extractMajor = null;


        /// <summary>
        /// 获取或设置抽取专业编号.
        /// </summary>
        /// <value> 抽取专业编号. </value>
        [JsonProperty("extractMajorCode")]
        [XmlElement("extractMajorCode")]
        public string ExtractMajorCode
        {
            get { return this.extractMajorCode; }
            set { this.extractMajorCode = value; }
        }

        private string extractMajorCode = null;

        /// <summary>
        /// 获取或设置抽取专家地域.
        /// </summary>
        /// <value> 抽取专家地域. </value>
        [JsonProperty("extracExpertAddress")]
        [XmlElement("extracExpertAddress")]
        public string ExtracExpertAddress
        {
            get { return this.extracExpertAddress; }
            set { this.extracExpertAddress = value; }
        }

        /// <summary>
        /// The attributes fix the wire name as extracExpertAddress, so it stays the same if the C#
        /// property is renamed. Data sent under any other key spelling will not bind to this
        /// property.
        /// </summary>
        private string extracExpertAddress = null;

        /// <summary>
        /// 获取或设置抽取状态.
        /// </summary>
        /// <value> 抽取状态. </value>
        [JsonProperty("extractStatues")]
        [XmlElement("extractStatues")]
        public string ExtractStatues
        {
            get { return this.extractStatues; }
            set { this.extractStatues = value; }
        }

        /// <summary>
        /// Uses the same wire name, extractStatues, as the extraction status in
        /// ApplySituationProjectInfo. Both hold free text, and nothing here limits the allowed
        /// values.
        /// </summary>
        private string extractStatues = null;

        /// <summary>
        /// 获取或设置抽取专家地域编码.
        /// </summary>
        /// <value> 抽取专家地域编码. </value>
        [JsonProperty("extracExpertAddressCode")]
        [XmlElement("extracExpertAddressCode")]
        public string ExtracExpertAddressCode
        {
            get { return this.extracExpertAddressCode; }
            set { this.extracExpertAddressCode = value; }
        }

        /// <summary>
        /// As with the major pair, region name and region code are independent values.
        /// </summary>
        private string extracExpertAddressCode = null;

        /// <summary>
        /// 获取或设置抽取专家职称.
        /// </summary>
        /// <value> 抽取专家职称. </value>
        [JsonProperty("expertTitles")]
        [XmlElement("expertTitles")]
        public string ExpertTitles
        {
            get { return this.expertTitles; }
            set { this.expertTitles = value; }
        }

        /// <summary>
        /// Titles and qualification are each a single string. If several are needed, how they are
        /// joined is not defined here.
        /// </summary>
        private string expertTitles = null;

        /// <summary>
        /// 获取或设置抽取专家专业资格.
        /// </summary>
        /// <value> 抽取专家专业资格. </value>
        [XmlElement("professionalQualification")]
        [JsonProperty("professionalQualification")]
        public string ProfessionalQualification
        {
            get { return this.professionalQualification; }
            set { this.professionalQualification = value; }
        }

        private string professionalQualification = null;

        /// <summary>
        /// 获取或设置专家数量审核.
        /// </summary>
        /// <value> 专家数量审核. </value>
        [XmlElement("expertNumExamine")]
        [JsonProperty("expertNumExamine")]
        public string ExpertNumExamine
        {
            get { return this.expertNumExamine; }
            set { this.expertNumExamine = value; }
        }

        /// <summary>
        /// Nothing here relates this value to ExtractNum.
        /// </summary>
        private string expertNumExamine = null;
    }
}
