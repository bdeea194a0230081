/*
 * Serializable root that holds a list of material type entries, each written as a repeated
 * "materialType" element.
 */
using System.Collections.Generic;

using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager.Models
{
    /// <summary>
    /// 素材类别
    /// </summary>
    [XmlTypeAttribute("materialTypeList")]
    public class MaterialsTypeList
    {
        /// <summary>
        /// Starts as an empty list, so a new instance never returns null. The setter, however,
        /// accepts null.
        /// </summary>
        private List<MaterialsTypeItem> _materialsTypeItems = new List<MaterialsTypeItem>();

        /// <summary>
        /// 素材类别集
        /// </summary>
        [XmlElement("materialType")]
        public List<MaterialsTypeItem> MaterialsTypeItems
        {
            get { return _materialsTypeItems; }
            set{_materialsTypeItems = value;}
        }

        /// <summary>
        /// 素材类别文件名
        /// </summary>
        public static string MaterialsTypeListFileName = string.Empty;

        /// <summary>
        /// 列表集
        /// </summary>
        public static string XMlListRootName = "materialTypeList";
    }
}
