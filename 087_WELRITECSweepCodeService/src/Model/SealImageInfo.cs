using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.SweepCodeService.Model
{
    /// <summary>
    /// 印章签章信息
    /// </summary>
    public class SealImageInfo
    {
        // start_date 证书在该地区的授权开始时间（格式如：2015-12-09 12:15:12）
        [XmlElement("start_date")]
        [JsonProperty("start_date")]
        public string StartDate { get; set; }
        // end_date 证书在该地区的授权结束时间（格式如：2015-12-09 12:15:12）
        [XmlElement("end_date")]
        [JsonProperty("end_date")]
        public string EndDate { get; set; }
    }
}
