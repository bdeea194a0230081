/*
 * Holds the name and code of the terminal that views contact details as two plain strings with no
 * checks. JSON and XML read and write them as checkCompanyName and checkCompanyCode, so renaming
 * the C# properties does not change the data format.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ExpertLibrary.Model
{
    public class ExpertTerminal
    {

        /// <summary>
        /// 获取或设置查看联系方式终端.
        /// </summary>
        /// <value> 查看联系方式终端. </value>
        [JsonProperty("checkCompanyName")]
        [XmlElement("checkCompanyName")]
        public string CheckCompanyName
        {
            get { return this.checkCompanyName; }
            set { this.checkCompanyName = value; }
        }

        private string checkCompanyName = null;

        /// <summary>
        /// 获取或设置查看联系方式终端编码.
        /// </summary>
        /// <value> 查看联系方式终端编码. </value>
        [XmlElement("checkCompanyCode")]
        [JsonProperty("checkCompanyCode")]
        public string CheckCompanyCode
        {
            get { return this.checkCompanyCode; }
            set { this.checkCompanyCode = value; }
        }

        private string checkCompanyCode = null;
    }
}
