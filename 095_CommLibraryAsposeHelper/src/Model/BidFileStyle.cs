using System.Collections.Generic;
using System.Xml.Serialization;

namespace Comm.Library.AsposeHelper.Model
{
    /// <summary>
    /// 投标文件样式（BidFileStyles.xml 的根 bidFileStyles）
    /// </summary>
    [XmlRoot("bidFileStyles")]
    public class BidFileStyle
    {
        /// <summary>
        /// 页眉样式
        /// </summary>
        [XmlElement("pageHeaderStyle")]
        public PageHeaderStyle PHeaderStyle { get; set; }

        /// <summary>
        /// 页脚样式
        /// </summary>
        [XmlElement("pageFooterStyle")]
        public PageFooterStyle PFooterStyle { get; set; }

        /// <summary>
        /// 页码样式
        /// </summary>
        [XmlElement("pageNumberStyle")]
        public PageNumberStyle PNumberStyle { get; set; }

        /// <summary>
        /// 各级标题及正文字体（fontCode F001-F007）
        /// </summary>
        [XmlArray("pageTitleStyle")]
        public List<TextFont> PTitleStyle { get; set; }

        /// <summary>
        /// 表格样式
        /// </summary>
        [XmlElement("tableStyle")]
        public TableStyle TableStyle { get; set; }
    }

    /// <summary>
    /// 页眉样式
    /// </summary>
    [XmlType("pageHeaderStyle")]
    public class PageHeaderStyle
    {
        /// <summary>
        /// 字体
        /// </summary>
        [XmlElement("textFont")]
        public TextFont TFont { get; set; }

        /// <summary>
        /// 页眉内容
        /// </summary>
        [XmlElement("content")]
        public string Content { get; set; }

        /// <summary>
        /// 页眉高度（毫米）
        /// </summary>
        [XmlElement("height")]
        public string Height { get; set; }

        /// <summary>
        /// 距页面上边
        /// </summary>
        [XmlElement("top")]
        public string Top { get; set; }

        /// <summary>
        /// 对齐样式名（StyletTitleLeft/StyletTitleCenter/StyletTitleRight）
        /// </summary>
        [XmlElement("horizontalAlign")]
        public string HorizontalAlign { get; set; }

        /// <summary>
        /// PDF对齐方式
        /// </summary>
        [XmlIgnore]
        public Aspose.Pdf.HorizontalAlignment GetHorizontalAlign
        {
            get { return PageNumberStyle.GetPdfAlign(HorizontalAlign); }
        }
    }

    /// <summary>
    /// 页脚样式
    /// </summary>
    [XmlType("pageFooterStyle")]
    public class PageFooterStyle
    {
        /// <summary>
        /// 字体
        /// </summary>
        [XmlElement("textFont")]
        public TextFont TFont { get; set; }

        /// <summary>
        /// 页脚内容
        /// </summary>
        [XmlElement("content")]
        public string Content { get; set; }

        /// <summary>
        /// 页脚高度（毫米）
        /// </summary>
        [XmlElement("height")]
        public string Height { get; set; }

        /// <summary>
        /// 距页面下边
        /// </summary>
        [XmlElement("bottom")]
        public string Bottom { get; set; }

        /// <summary>
        /// 对齐样式名
        /// </summary>
        [XmlElement("horizontalAlign")]
        public string HorizontalAlign { get; set; }

        /// <summary>
        /// PDF对齐方式
        /// </summary>
        [XmlIgnore]
        public Aspose.Pdf.HorizontalAlignment GetHorizontalAlign
        {
            get { return PageNumberStyle.GetPdfAlign(HorizontalAlign); }
        }
    }

    /// <summary>
    /// 页码样式
    /// </summary>
    [XmlType("pageNumberStyle")]
    public class PageNumberStyle
    {
        /// <summary>
        /// 左对齐
        /// </summary>
        public const string LeftStyleStr = AsposeHelper.STYLE_TABLE_HEADER_LEFT;
        /// <summary>
        /// 居中
        /// </summary>
        public const string CenterStyleStr = AsposeHelper.STYLE_TABLE_HEADER_CENTER;
        /// <summary>
        /// 右对齐
        /// </summary>
        public const string RightStyleStr = AsposeHelper.STYLE_TABLE_HEADER_RIGHT;

        /// <summary>
        /// 字体
        /// </summary>
        [XmlElement("textFont")]
        public TextFont TFont { get; set; }

        /// <summary>
        /// 页码格式，{0}当前页，{1}总页数
        /// </summary>
        [XmlElement("formatStr")]
        public string FormatStr { get; set; }

        /// <summary>
        /// 对齐样式名
        /// </summary>
        [XmlElement("horizontalAlign")]
        public string HorizontalAlign { get; set; }

        /// <summary>
        /// PDF对齐方式
        /// </summary>
        [XmlIgnore]
        public Aspose.Pdf.HorizontalAlignment GetHorizontalAlign
        {
            get { return GetPdfAlign(HorizontalAlign); }
        }

        internal static Aspose.Pdf.HorizontalAlignment GetPdfAlign(string styleName)
        {
            switch (styleName)
            {
                case LeftStyleStr:
                    return Aspose.Pdf.HorizontalAlignment.Left;
                case RightStyleStr:
                    return Aspose.Pdf.HorizontalAlignment.Right;
                default:
                    return Aspose.Pdf.HorizontalAlignment.Center;
            }
        }
    }
}
