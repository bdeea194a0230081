/*
 * Holds plain data carriers with no logic. AdsInfo maps a bulletin's name and link under the same
 * element names for XML and JSON. BiddingFileDown describes one downloadable bidding file with
 * JSON names only, so XmlSerializer would use its property names as written.
 */
using WELRITEC.BaseModel;
using Newtonsoft.Json;
using System.Xml;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 广告信息
    /// </summary>
    public class AdsInfo
    {
        /// <summary>
        /// 公示名称
        /// </summary>
        [XmlElement("bulletinName")]
        [JsonProperty("bulletinName")]
        public string Text { get; set; }

        /// <summary>
        /// 广告链接
        /// </summary>
        [XmlElement("url")]
        [JsonProperty("url")]
        public string Url { get; set; }
    }

    public class BiddingFileDown
    {
        [JsonProperty("fileName")]
        public string FileName
        {
            get;set;
        }
        [JsonProperty("filePath")]
        public string FilePath
        {
            get;set;
        }
        [JsonProperty("size")]
        public string Size
        {
            get;set;
        }

        [JsonProperty("downloadUrl")]
        public string BiddingFileDownURL
        {
            get;set;
        }
    }
}
