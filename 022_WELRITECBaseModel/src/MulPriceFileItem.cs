using Comm.Library.XML;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 多类型预览文件条目数据类
    /// </summary>
    [XmlType("fileItem")]
    public class MulPriceFileItem
    {
        //对应的xml根节点
        /// <summary>
        /// 文件目录项 mulPriceItem 的根节点名称
        /// </summary>
        public const string MulPriceItemFileRootName = "MulPriceItemFile";
        /// <summary>
        /// 文件目录项 mulPriceItem 的文件名
        /// </summary>
        public const string MulPriceItemFileName = "MulPriceItemFile.xml";
        /// <summary>
        /// 多类型文件类型
        /// </summary>
        public const string MulPriceFileType = "MulPrice";


        /// <summary>
        /// All five fields start null, and XmlSerializer leaves out null elements, so an unset
        /// value is missing from the XML rather than written empty. The XML type name "fileItem" is
        /// also used by BidFileIndexItem, so one XmlSerializer that covers both types needs a
        /// different namespace for one of them.
        /// </summary>
        private CData name;
        /// <summary>
        /// 文档名称
        /// </summary>
        [XmlElement("name")]
        public CData Name { get { return name; } set { name = value; } }

        private CData title;
        /// <summary>
        /// 标题
        /// </summary>
        [XmlElement("title")]
        public CData Title { get { return title; } set { title = value; } }

        private CData titleValue;
        /// <summary>
        /// 总报价
        /// </summary>
        [XmlElement("titleValue")]
        public CData TitleValue { get { return titleValue; } set { titleValue = value; } }

        private CData unit;
        /// <summary>
        /// 大写报价
        /// </summary>
        [XmlElement("unit")]
        public CData Unit { get { return unit; } set { unit = value; } }

        private CData instruction;
        /// <summary>
        /// 小写备注
        /// </summary>
        [XmlElement("instruction")]
        public CData Instruction { get { return instruction; } set { instruction = value; } }
    }
}
