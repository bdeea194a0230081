/*
 * Describes an ad entry with a page link, a show time kept as text, and a nested banner file,
 * readable as JSON or XML.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.ADService.Model
{
    public class ServiceADInfo
    {
        [Newtonsoft.Json.JsonProperty("pageLink")]
        [XmlElement("pageLink")]
        public string PageLink { get; set; }
        [Newtonsoft.Json.JsonProperty("showTime")]
        [XmlElement("showTime")]
        public string ShowTime { get; set; }
        /// <summary>
        /// No XmlElement here, so XmlSerializer uses the property name BannerFile rather than the
        /// camel-case name used in JSON.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bannerFile")]
        public BannerFile BannerFile { get; set; }

        /// <summary>
        /// No attributes, so both serializers use the name filepath as written.
        /// </summary>
        public string filepath { get; set; }

    }
}
