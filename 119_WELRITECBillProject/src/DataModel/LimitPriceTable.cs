/*
 * Maps a limitPriceTable XML element with typeName and projectName child elements onto two
 * strings, with no other logic.
 */
namespace WELRITEC.BillProject.DataModel
{
    [System.Xml.Serialization.XmlType("limitPriceTable")]
    public class LimitPriceTable
    {
        [System.Xml.Serialization.XmlElement("typeName")]
        public string TypeName
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("projectName")]
        public string ProjectName
        {
            get;
            set;
        }
    }
}
