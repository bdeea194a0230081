/*
 * Serializable shapes of the single price file: a bidPriceList root that holds one BidPrice. That
 * BidPrice has an isSubtotal attribute kept as a string, a main priceItem, and its other items as
 * repeated item elements.
 */
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace WELRITEC.SinglePrice.Model
{
    /// <summary>
    /// 报价表
    /// </summary>
    [Serializable]
    public class BidPrice
    {
        /// <summary>
        /// 一级标（小计标识）
        /// </summary>
        [XmlAttribute]
        public string isSubtotal { get; set; }

        /// <summary>
        /// 报价项
        /// </summary>
        public priceItem priceItem { get; set; }

        /// <summary>
        /// 其他项
        /// </summary>
        private List<OtherItem> otherItems = new List<OtherItem>();

        /// <summary>
        /// The list starts empty, and XmlElement writes each item as a direct item child with no
        /// wrapper element.
        /// </summary>
        [XmlElement("item")]
        public List<OtherItem> OtherItems
        {
            get { return otherItems; }
            set
            {
                otherItems = value;
            }
        }
    }

    /// <summary>
    /// 报价文件
    /// </summary>
    [Serializable]
    public class bidPriceList
    {
        /// <summary>
        /// Only a single bidPrice element is mapped here, unlike the list used in PriceModels.
        /// </summary>
        [XmlElement("bidPrice")]
        public BidPrice BidPrice { get; set; }
    }
}
