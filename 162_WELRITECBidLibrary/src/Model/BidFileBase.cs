using System.Collections.Generic;
using System.Xml.Serialization;
using LinQManage.Models;

namespace WELRITEC.BidLibrary.Model
{
    /// <summary>
    /// 标书库文档分类（FrmDocListView）中的一个文档：FileIndex.xml（根 FileInfos）的一项，文件名和它的附件
    /// </summary>
    public class BidFileBase
    {
        [XmlElement("fileName")]
        public string FileName { get; set; }

        [XmlArray("scanFinance")]
        public List<TEQAttachment> ScanFinance { get; set; }
    }
}
