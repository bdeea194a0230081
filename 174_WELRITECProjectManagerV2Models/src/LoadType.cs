/*
 * Describes a loadType XML element whose controlName and controlPath attributes bind to the two
 * properties through XmlSerializer.
 */
using System.Xml.Serialization;

namespace WELRITEC.ProjectManagerV2Models
{
    [XmlType("loadType")]
    public class LoadType
    {
        [XmlAttribute("controlName")]
        public string ControlName { get; set; }

        [XmlAttribute("controlPath")]
        public string ControlPath { get; set; }
    }
}
