using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.CommonService.Model
{
    /// <summary>
    /// 流水号
    /// </summary>
    public class RequestInfo
    {
        /// <summary>
        /// 文件Id
        /// </summary>
        [XmlElement("fileId")]
        [JsonProperty("fileId")]
        public string FileId { set; get; }

        /// <summary>
        /// 文件下载地址
        /// </summary>
        [XmlElement("downUrl")]
        [JsonProperty("downUrl")]
        public string DownUrl { set; get; }
    }
}
