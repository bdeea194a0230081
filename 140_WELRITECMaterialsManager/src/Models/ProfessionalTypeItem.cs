/*
 * Maps one XML "row" element for a procurement category. Parent id, code, leaf flag and level are
 * all kept as strings.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager.Models
{
    [XmlTypeAttribute("row")]
    public class ProfessionalTypeItem:ICloneable
    {       
        [XmlElement("id")]
        public string id { get; set; }

        [XmlElement("PURCATACATEGORY_PARENT_ID")]
        public string PURCATACATEGORY_PARENT_ID{get;set;}

        [XmlElement("PURCATACATEGORY_CODE")]
        public string PURCATACATEGORY_CODE{get;set;}

        [XmlElement("purcatacategory_name")]
        public string purcatacategory_name{get;set;}

        [XmlElement("create_time")]
        public string create_time { get; set; }

        [XmlElement("PURCATEGORY_IS_LEAF")]
        public string PURCATEGORY_IS_LEAF { get; set; }

        [XmlElement("purcatacategory_short_name")]
        public string purcatacategory_short_name { get; set; }

        [XmlElement("sort")]
        public string sort { get; set; }

        [XmlElement("dis_level")]
        public string dis_level { get; set; }

        /// <summary>
        /// Not serialized. It holds child items built in memory, so the category tree is not part
        /// of the XML.
        /// </summary>
        [XmlIgnoreAttribute]
        public List<ProfessionalTypeItem> DataItemList { get; set; }

        public object Clone()
        {
            // MemberwiseClone copies the list reference, not the list, so the clone and the
            // original share one DataItemList.
            return (ProfessionalTypeItem)MemberwiseClone();
        }
    }
}
