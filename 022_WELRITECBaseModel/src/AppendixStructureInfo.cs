/*
 * Adds a pack code, written as an attribute of the appendix element, to a bid-file index entry;
 * CopyValue copies the base fields and takes PackCode only from another appendix entry.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    [XmlType("appendix")]
    [XmlRoot(ElementName = "appendix")]
    public class AppendixStructureInfo : BidFileIndexItem
    {
        private string packCode;

        [XmlAttribute("packCode")]
        public string PackCode
        {
            get { return packCode; }
            set { packCode = value; }
        }

        public void CopyValue(BidFileIndexItem info)
        {
            base.CopyValue(info);
            if (info is AppendixStructureInfo)
            {
                PackCode = ((AppendixStructureInfo)info).PackCode;
            }
        }
    }
}
