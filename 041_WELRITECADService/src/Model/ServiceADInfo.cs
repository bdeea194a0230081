/*
 * Holds one advertisement from the service reply: a page link, a show time and a nested banner
 * file with its name, download URL and id. Camel-case JSON and XML names map onto these
 * properties.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;
/// <summary>
/// 广告文件返回对象
/// </summary>
namespace WELRITEC.ADService.Model
{
    public class ServiceADInfo
    {
        [XmlElement("pageLink")]
        [JsonProperty("pageLink")]
        public string PageLink
        {
            get;
            set;
        }

        /// <summary>
        /// The show time stays a string and is never parsed here.
        /// </summary>
        [XmlElement("showTime")]
        [JsonProperty("showTime")]
        public string ShowTime
        {
            get;
            set;
        }

        /// <summary>
        /// With no XML attribute, XML uses the property name BannerFile.
        /// </summary>
        [JsonProperty("bannerFile")]
        public BannerFile BannerFile
        {
            get;
            set;
        }
        /// <summary>
        /// With no attributes, serializers map this member by its own name, filepath.
        /// </summary>
        public string filepath
        {
            get;set;
        }
    }

    public class BannerFile
    {
        [XmlElement("fileName")]
        [JsonProperty("fileName")]
        public string FileName
        {
            get;
            set;
        }

        [XmlElement("fileToolsDownloadUrl")]
        [JsonProperty("fileToolsDownloadUrl")]
        public string FileToolsDownloadUrl
        {
            get;
            set;
        }

        [XmlElement("fileId")]
        [JsonProperty("fileId")]
        public string FileId
        {
            get;
            set;
        }
    }
}
