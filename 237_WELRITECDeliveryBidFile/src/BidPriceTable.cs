/*
 * Maps a bid price table to and from XML: its identifier, name, type and detail and total file
 * names, with child tables nested in the same shape to any depth.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.DeliveryBidFile
{
    [XmlType("bidPriceTable")]
    public  class BidPriceTable
    {
        /// <summary>
        /// A constant, so XmlSerializer does not write it as an element.
        /// </summary>
        public const string BidPriceTableDetailIndexFileName = "BidPriceTableDetailIndex.xml";
        [XmlElement("subjectTableID")]
        public string SubjectTableID { get; set; }
        [XmlElement("name")]
        public string Name { get; set; }
        [XmlElement("subjectPriceTableType")]
        public string SubjectPriceTableType { get; set; }
        [XmlElement("detailFileName")]
        public string DetailFileName { get; set; }
        [XmlElement("totalFileName")]
        public string TotalFileName { get; set; }
        [XmlArray("subBidPriceTableList")]
        public List<BidPriceTable> SubBidPriceTableList { get; set; }
    }

}
