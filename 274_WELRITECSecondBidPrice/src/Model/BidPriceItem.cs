/*
 * Maps one bidPrice XML element to a single price item plus a list of other items. The list is
 * read from a listOtherItem array element, which is why GetSecondPrice inserts that wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using WELRITEC.BaseModel;

namespace WELRITEC.SecondBidPrice.Model
{
    /// <summary>
    /// 报价对象
    /// </summary>
    [XmlType("bidPrice")]
    public class BidPriceItem
    {
        private PriceItem _priceItem;
        /// <summary>
        /// 单价
        /// </summary>
        [XmlElement("priceItem")]
        public PriceItem Price
        {
            get { return _priceItem; }
            set { _priceItem = value; }
        }
        /// <summary>
        /// Starts as an empty list, so ListOtherItem is not null unless a caller sets it to null.
        /// </summary>
        private List<OtherItem> listOtherItem = new List<OtherItem>();
        /// <summary>
        /// 报价子项列表
        /// </summary>
        [XmlArray("listOtherItem")]
        public List<OtherItem> ListOtherItem
        {
            get { return listOtherItem; }
            set { listOtherItem = value; }
        }

    }
}
