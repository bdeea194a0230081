/*
 * Root object deserialized from the XML file; its Columns list is handed to AutoCreateColumns.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.ObjectListViewExColumnLoad.Model
{
    public class CustomTable
    {
        [XmlArray(ElementName = "Columns")]
        public List<ColumnItem> Columns { get; set; }
    }
}
