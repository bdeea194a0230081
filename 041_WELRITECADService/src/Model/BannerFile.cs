/*
 * Holds a banner file's name, download URL and ID, each mapped to the same camel-case key for both
 * Newtonsoft.Json and XmlSerializer, so JSON and XML use matching names.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.ADService.Model
{
    public class BannerFile
    {
        [Newtonsoft.Json.JsonProperty("fileName")]
        [XmlElement("fileName")]
        public string FileName { get; set; }
        [Newtonsoft.Json.JsonProperty("fileToolsDownloadUrl")]
        [XmlElement("fileToolsDownloadUrl")]
        public string FileToolsDownloadUrl { get; set; }
        [Newtonsoft.Json.JsonProperty("fileId")]
        [XmlElement("fileId")]
        public string FileId { get; set; }
    }
}
