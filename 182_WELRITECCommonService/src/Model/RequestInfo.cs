/*
 * Holds a file id and a download URL, named fileId and downUrl in both XML and JSON serialization.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.CommonService.Model
{
    /// <summary>
    /// 传统接口请求类
    /// </summary>
    public class RequestInfo
    {
        [XmlElement("fileId")]
        [JsonProperty("fileId")]
        public string FileId { get; set; }

        [XmlElement("downUrl")]
        [JsonProperty("downUrl")]
        public string DownUrl { get; set; }
    }
}
