using System.Xml.Serialization;
using Comm.Library.XML;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 招标文件的文件索引项：BiddingFileIndex.xml（根 biddingFileItemList，招标文件本身及其各部分）与
    /// BiddingAppendixIndex.xml（根 fileItemList，附件，其中 type 为 bill 的是工程量清单）中的一项。
    /// 文件以 FileID 加 FileName 的后缀存放在索引所在的目录。
    /// </summary>
    [XmlType("fileItem")]
    public class FileIndexItemInfo
    {
        /// <summary>
        /// 文件Id（存放的文件名，不带后缀时取 FileName 的后缀）
        /// </summary>
        [XmlElement("fileId")]
        public string FileID { get; set; }

        /// <summary>
        /// 名称（不带后缀）
        /// </summary>
        [XmlElement("name")]
        public CData Name { get; set; }

        /// <summary>
        /// 原文件名（带后缀）
        /// </summary>
        [XmlElement("fileName")]
        public CData FileName { get; set; }

        /// <summary>
        /// 文件类型：BiddingFile 招标文件，bill 工程量清单，其它为附件
        /// </summary>
        [XmlElement("type")]
        public string Type { get; set; }

        /// <summary>
        /// 签章类型
        /// </summary>
        [XmlElement("signatureType")]
        public string SignatureType { get; set; }

        /// <summary>
        /// 所属包件名称
        /// </summary>
        [XmlElement("packName")]
        public CData PackName { get; set; }

        /// <summary>
        /// 文件在本地所在的目录（由读取索引的一方给出，不存入索引）
        /// </summary>
        [XmlIgnore]
        public string FullFilePath { get; set; }

        /// <summary>
        /// 存放的文件名：FileID 已带后缀时即 FileID，否则 FileID 加 FileName 的后缀
        /// </summary>
        [XmlIgnore]
        public string FileNameWithExt
        {
            get
            {
                if (System.IO.Path.HasExtension(FileID))
                    return FileID;
                return FileID + System.IO.Path.GetExtension((string)FileName ?? "");
            }
        }

        /// <summary>
        /// 是否工程量清单文件
        /// </summary>
        [XmlIgnore]
        public bool IsBillFile
        {
            get { return Type == "bill"; }
        }

        /// <summary>
        /// 复制另一项的内容
        /// </summary>
        public void CopyValue(FileIndexItemInfo item)
        {
            FileID = item.FileID;
            Name = item.Name;
            FileName = item.FileName;
            Type = item.Type;
            SignatureType = item.SignatureType;
            PackName = item.PackName;
            FullFilePath = item.FullFilePath;
        }
    }
}
