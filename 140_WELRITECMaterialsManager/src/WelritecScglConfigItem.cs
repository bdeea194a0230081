/*
 * One key and value pair for settings, serialized as a WelritecScglConfigItem element with key and
 * value children; both are strings, so any typed value must be parsed by the reader.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager
{
    [XmlType("WelritecScglConfigItem")]
    public class WelritecScglConfigItem:ICloneable 
    {
        /// <summary>
        /// 键
        /// </summary>
        [XmlElement("key")]
        public string key
        {
            get;
            set;
        }
        /// <summary>
        /// 值
        /// </summary>
        [XmlElement("value")]
        public string value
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
            // Shallow copy; both members are strings, so the clone can be changed without
            // affecting the original.
            WelritecScglConfigItem cloneItem = (WelritecScglConfigItem)this.MemberwiseClone();
            return cloneItem;

        }
    }
}
