/*
 * Holds one file entry of a bidding appendix index and maps it to an XML element named fileItem
 * for XmlSerializer. Each property is written as a child element with the name given in its
 * XmlElement attribute. Name and FileName expose the CData type directly. IsBidPriceFile and
 * FileNameWithExt keep CData fields but expose strings, casting on every get and set.
 */
using System;
using System.Xml.Serialization;
using Comm.Library.XML;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 文件索引配置数据表
    /// </summary>
    [Serializable]
    [XmlType("fileItem")]
    public class BiddingAppendixIndex
    {
        /// <summary>
        /// 文件名称
        /// </summary>
        private CData name;
        /// <summary>
        /// Serialized as the child element "name"; callers read and assign CData values here, not
        /// strings.
        /// </summary>
        [XmlElement("name")]
        public CData Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        /// <summary>
        /// 文件文件
        /// </summary>
        private CData fileName;
        [XmlElement("fileName")]
        public CData FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }
        /// <summary>
        /// 文件Id
        /// </summary>
        private string fileId;
        /// <summary>
        /// FileId and Type below are plain strings, written as ordinary element text.
        /// </summary>
        [XmlElement("fileId")]
        public string FileId
        {
            get
            {
                return fileId;
            }
            set
            {
                fileId = value;
            }
        }
        /// <summary>
        /// 文件类型
        /// </summary>
        private string type;
        [XmlElement("type")]
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        /// <summary>
        /// 是否报价文件
        /// </summary>
        private CData isBidPriceFile;
        /// <summary>
        /// The setter casts the incoming string to CData and the getter casts back, so the
        /// serializer and callers see a string property while the field stores CData.
        /// </summary>
        [XmlElement("isBidPriceFile")]
        public string IsBidPriceFile
        {
            get
            {
                return (string)isBidPriceFile;
            }
            set
            {
                isBidPriceFile = (CData)value;
            }
        }
        /// <summary>
        /// 包含扩展名的文件名
        /// </summary>
        private CData fileNameWithExt=null;
        /// <summary>
        /// Follows the same string-to-CData cast pattern as IsBidPriceFile; the backing field is
        /// null until a value is assigned.
        /// </summary>
        [XmlElement("fileNameWithExt")]
        public string FileNameWithExt
        {
            get
            {
                return (string)fileNameWithExt;
            }
            set
            {
                fileNameWithExt = (CData)value;
            }
        }
    }
}
