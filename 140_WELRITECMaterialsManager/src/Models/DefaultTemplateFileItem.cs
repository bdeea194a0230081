/*
 * Holds one template type's code, name and file location, serialized as a templateTypeItem element
 * with code, name and file children. Clone returns a shallow copy, but the class does not declare
 * ICloneable.
 */
using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager.Models
{
    /// <summary>
    /// 模板类型信息
    /// </summary>
    [XmlType("templateTypeItem")]
    public  class DefaultTemplateFileItem 
    {
        /// <summary>
        /// 编码
        /// </summary>
        [XmlElement("code")]
        public string code
        {
            get;
            set;
        }
        /// <summary>
        ///名字 
        /// </summary>
        [XmlElement("name")]
        public string name
        {
            get;
            set;
        }
        /// <summary>
        /// 存放地址
        /// </summary>
        [XmlElement("file")]
        public string file
        {
            get;
            set;

        }
        
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Copies each field as is; all three members are immutable strings, so changing the
            // copy leaves the original unchanged.
            DefaultTemplateFileItem cloneItem = (DefaultTemplateFileItem)this.MemberwiseClone();

            return cloneItem;
        }
    }
}
