/*
 * Root of the materials list: every MaterialItem is written as a repeated material element
 * directly under the root, because XmlElement on the list drops the wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager.Models
{
    /// <summary>
    /// 素材清单
    /// </summary>
    [XmlType("materialList")]
    public class MaterialList
    {

        /// <summary>
        /// Static, so XmlSerializer skips it; it is a shared setting, not part of the file content.
        /// </summary>
        public static string MaterialListFileName = "MaterialsList.xml";



        public static string XMlListRootName = "materialList";
        

        /// <summary>
        /// 素材列表
        /// </summary>
        [XmlElement("material")]
        public List<MaterialItem> MaterialItem
        {
            set
            {
                this.materialList = value;
            }
            get
            {
                return this.materialList;
            }
        }

        /// <summary>
        /// Starts as an empty list, so items can be added before the setter is ever used.
        /// </summary>
        private List<MaterialItem> materialList = new List<MaterialItem>();
   
    }
}
