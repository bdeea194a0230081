/*
 * Holds one ad as three strings: the image address, the display time and the click target.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.ADService.Model
{
    public class AD
    {
        /// <summary>
        /// The attributes map each property to the same camel-case name in both JSON and XML, so
        /// serialized data uses imgUrl, showTime and clickUrl.
        /// </summary>
        private string imgUrl;
        [JsonProperty("imgUrl")]
        [XmlElement("imgUrl")]
        public string ImgUrl
        {
            get
            {
                return imgUrl;
            }
            set
            {
                imgUrl = value;
            }
        }
        /// <summary>
        /// The time is kept as text, and ADService sets it to "5" for both of its ads.
        /// </summary>
        private string showTime;
        [JsonProperty("showTime")]
        [XmlElement("showTime")]
        public string ShowTime
        {
            get
            {
                return showTime;
            }
            set
            {
                showTime = value;
            }
        }
        private string clickUrl;
        [JsonProperty("clickUrl")]
        [XmlElement("clickUrl")]
        public string ClickUrl
        {
            get
            {
                return clickUrl;
            }
            set
            {
                clickUrl = value;
            }
        }
    }
}
