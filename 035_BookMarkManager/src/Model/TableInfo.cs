/*
 * Describes one table entry read from XML: its type, template path, bookmark name and table name,
 * and can be copied with Clone.
 */
using System;

namespace BookMarkManager.Model
{
    /// <summary>
    /// 表格
    /// </summary>
    [System.Xml.Serialization.XmlType("tableInfo")]
    public class TableInfo:ICloneable
    {
        /// <summary>
        /// 表格类型
        /// </summary>
        [System.Xml.Serialization.XmlElement("tableType")]
        public string tableType { get; set; }

        /// <summary>
        /// Xml模板文件路径
        /// </summary>
        [System.Xml.Serialization.XmlElement("xmlPath")]
        public string xmlPath { get; set; }

        /// <summary>
        /// Word表格内书签名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("bookMarkName")]
        public string bookMarkName { get; set; }
        /// <summary>
        /// Word表格名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("tableName")]
        public string tableName { get; set; }

        /// <summary>
        /// Having no setter and no XmlElement attribute, name is not written by XmlSerializer; it
        /// only mirrors tableName.
        /// </summary>
        public string name { get { return tableName; } }

        /// <summary>
        ///  实现备份--浅克隆的方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies only the string references, which is enough because strings
            // are immutable.
            TableInfo objTableInfo = (TableInfo)this.MemberwiseClone();
            return objTableInfo;
        }   
    }
}
