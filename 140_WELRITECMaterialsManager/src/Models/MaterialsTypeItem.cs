/*
 * Holds one material type (id and name) read from a "materialType" XML element, and can be
 * shallow-copied.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager.Models
{
    [XmlTypeAttribute("materialType")]
    public class MaterialsTypeItem:ICloneable
    {
        /// <summary>
        /// id
        /// </summary>
        [XmlElement("id")]
        public string id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Both members are strings, so the shallow copy behaves like an independent one.
            return (MaterialsTypeItem)MemberwiseClone();
        }
    }
}
