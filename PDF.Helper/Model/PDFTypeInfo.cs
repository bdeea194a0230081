using System.Xml.Serialization;

namespace PDF.Helper.Model
{
    /// <summary>
    /// PDF签章控件类型配置信息（PDF.config中的一个pdf元素）
    /// </summary>
    [XmlType("pdf")]
    public class PDFTypeInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// 类型ID（与控件PdfType()的返回值相同）
        /// </summary>
        [XmlElement("id")]
        public string Id { get; set; }

        /// <summary>
        /// 控件所在的程序集文件（相对CA目录）
        /// </summary>
        [XmlElement("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// 控件类的完整名称
        /// </summary>
        [XmlElement("classType")]
        public string ClassType { get; set; }

        /// <summary>
        /// 驱动安装程序（drivers目录下的文件名）
        /// </summary>
        [XmlElement("driverName")]
        public string DriverName { get; set; }

        /// <summary>
        /// 扫码签章测试服务地址
        /// </summary>
        [XmlElement("qRCodeDemoServiceurl")]
        public string qRCodeDemoServiceurl { get; set; }
    }
}
