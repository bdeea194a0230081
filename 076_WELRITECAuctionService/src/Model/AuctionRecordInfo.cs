/*
 * One bid record from the auction record list, with JSON and XML names fixed by attributes and the
 * price kept as the raw string from the server.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.AuctionService.Model
{
    public class AuctionRecordInfo
    {
        private string auctionMan;
        private string bidPriceManCode;
        private string auctionTime;
        private string price;

        [XmlElement("auctionMan")]
        [JsonProperty("auctionMan")]
        public string AuctionMan
        {
            get { return auctionMan; }
            set { auctionMan = value; }
        }

        [XmlElement("bidPriceManCode")]
        [JsonProperty("bidPriceManCode")]
        public string BidPriceManCode
        {
            get { return bidPriceManCode; }
            set { bidPriceManCode = value; }
        }
        [JsonProperty("auctionTime")]
        [XmlElement("auctionTime")]
        public string AuctionTime
        {
            get { return auctionTime; }
            set { auctionTime = value; }
        }
        [JsonProperty("price")]
        [XmlElement("price")]
        public string Price
        {
            get { return price; }
            set { price = value; }
        }


        /// <summary>
        /// Parses price using the current culture and divides by 10000. An unparsable or null price
        /// gives 0, and "125000" gives 12.5.
        /// </summary>
        public double DoublePrice
        {
            get
            {
                double dPrice = 0;
                double.TryParse(price, out dPrice);

                return (dPrice/10000);
            }
        }

        /// <summary>
        /// Same conversion as DoublePrice, as text with the unit suffix appended, so "125000" shows
        /// as "12.5万元" and a bad price as "0万元".
        /// </summary>
        public string ShowPrice
        {
            get
            {
                double dPrice = 0;
                double.TryParse(price, out dPrice);

                return ((dPrice/10000).ToString()+"万元");
            }
        }
    }
}
