/*
 * Maps one XML "row" element describing an industry category to a class with string properties
 * only. Each element name matches its property name letter for letter, mixed case included.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager.Models
{
    [XmlTypeAttribute("row")]
    public class IndustryTypeItem:ICloneable
    {
        [XmlElement("id")]
        public string id { get; set; }

        [XmlElement("industry_memo")]
        public string industry_memo { get; set; }

        [XmlElement("industry_name")]
        public string industry_name { get; set; }

        [XmlElement("INDUSTRY_SORT_NO")]
        public string INDUSTRY_SORT_NO { get; set; }

        [XmlElement("INDUSTRY_PARENT_ID")]
        public string INDUSTRY_PARENT_ID { get; set; }

        [XmlElement("create_time")]
        public string create_time { get; set; }

        [XmlElement("industry_code")]
        public string industry_code { get; set; }

        [XmlElement("IND_LEVEL")]
        public string IND_LEVEL { get; set; }

        [XmlElement("short_spell_name")]
        public string short_spell_name { get; set; }

        [XmlElement("industry_is_leaf")]
        public string industry_is_leaf { get; set; }

        /// <summary>
        /// Shallow copy. Every property is an immutable string, so changing a property on the copy
        /// leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return (IndustryTypeItem)MemberwiseClone();
        }
    }
}
