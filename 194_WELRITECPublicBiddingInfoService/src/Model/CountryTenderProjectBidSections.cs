/*
 * Extends a tender project with a list of bid sections, which the constructor creates empty so a
 * new instance can take sections at once without a null check.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    public class CountryTenderProjectBidSections : CountryTenderProject
    {
        public CountryTenderProjectBidSections()
        {
            // This only sets the starting value. The setter is public, so later code can still
            // replace the list with another one or with null.
            BidSectionInfoList = new List<CountryBidSectionInfo>();
        }

        /// <summary>
        /// 标段信息列表
        /// </summary>
        [XmlArray("bidSectionInfoList")]
        [JsonProperty("bidSectionInfoList")]
        public List<CountryBidSectionInfo> BidSectionInfoList { set; get; }
    }
}
