/*
 * Legal-representative record keyed by the representative's name, so records with equal
 * bidderLegalPersonName count as duplicates and sort by name. The name and ID number map to XML
 * elements of the same name.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    [Serializable]
    public class LegalPersonInfo:BidFileFillBaseInfo
    {
        [XmlIgnore]
        public override string FirstCompareStr
        {
            get { return this.bidderLegalPersonName; }
        }

        [XmlElement("bidderLegalPersonName")]
        public string bidderLegalPersonName { get; set; }

        [XmlElement("bidderLegalPersonIDNum")]
        public string bidderLegalPersonIDNum { get; set; }

        public override string ChapTerType
        {
            get { return "LegalPerson"; }
        }
    }
}
