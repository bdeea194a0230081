/*
 * Holds one bid price record deserialized from the listing service. Its string fields are filled
 * through their JsonProperty or XmlElement names, and two read-only views turn the price into
 * units of ten thousand.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ListingService.Model
{
    /// <summary>
    /// 开标记录信息
    /// </summary>
    public class ListingRecordInfo
    {
        private string bidPriceId;         //序号
        private string bidPriceManCode;    //当轮资格确认编号
        private string bidPriceDateTime;   //时间
        private string price;      //价格
        private string plusPrice;     //涨价幅度

        /// <summary>
        /// 序号
        /// </summary>
        [XmlElement("bidPriceId"), JsonProperty("bidPriceId")]
        public string BidPriceId
        {
            get { return bidPriceId; }
            set { bidPriceId = value; }
        }

        /// <summary>
        /// 当轮资格确认编号
        /// </summary>
        [XmlElement("bidPriceManCode"), JsonProperty("bidPriceManCode")]
        public string BidPriceManCode
        {
            get { return bidPriceManCode; }
            set { bidPriceManCode = value; }
        }

        /// <summary>
        /// 时间
        /// </summary>
        [XmlElement("bidPriceDateTime"), JsonProperty("bidPriceDateTime")]
        public string BidPriceDateTime
        {
            get { return bidPriceDateTime; }
            set { bidPriceDateTime = value; }
        }

        /// <summary>
        /// 价格
        /// </summary>
        [XmlElement("price"), JsonProperty("price")]
        public string Price
        {
            get { return price; }
            set { price = value; }
        }

        /// <summary>
        /// Parses Price with double.TryParse under the current culture; a null or unparsable price
        /// leaves 0, so the result is 0 rather than an error. Example: "1250000" gives 125.
        /// </summary>
        public double DoublePrice
        {
            get
            {
                double dPrice = 0;

                Double.TryParse(price, out dPrice);

                return dPrice / 10000.0;
            }
     
        }

        /// <summary>
        /// Uses the same parse as DoublePrice, formatted with the current culture plus a 万元 suffix:
        /// "1250000" becomes "125万元", and an unparsable price becomes "0万元".
        /// </summary>
        public string ShowPrice
        {
            get
            {
                double dPrice = 0;

                double.TryParse(price, out dPrice);

                return (dPrice / 10000.0).ToString() + "万元";
            }
        }

        /// <summary>
        /// 涨价幅度
        /// </summary>
        [XmlElement("plusPrice"), JsonProperty("plusPrice")]
        public string PlusPrice
        {
            get { return plusPrice; }
            set { plusPrice = value; }
        }

       


    }
}
