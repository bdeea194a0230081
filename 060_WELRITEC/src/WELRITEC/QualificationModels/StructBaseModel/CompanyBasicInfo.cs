/*
 * Company contact record for the bid file, keyed by bidderAddress: two records with the same
 * address count as one entry and sort by it. Each field maps to an XML element of the same name.
 */
using System.Xml.Serialization;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    public class CompanyBasicInfo:BidFileFillBaseInfo
    {
        /// <summary>
        /// XmlIgnore keeps the derived key from being written a second time next to bidderAddress.
        /// </summary>
        [XmlIgnore]
        public override string FirstCompareStr
        {
            get { return this.bidderAddress; }
        }

        [XmlElement("bidderAddress")]
        public string bidderAddress { get; set; }

        [XmlElement("bidderWebsite")]
        public string bidderWebsite { get; set; }

        [XmlElement("bidderTelNo")]
        public string bidderTelNo { get; set; }

        [XmlElement("bidderFax")]
        public string bidderFax { get; set; }

        [XmlElement("bidderPostalCode")]
        public string bidderPostalCode { get; set; }

        public override string ChapTerType
        {
            get { return "CompanyBasic"; }
        }
    }
}
