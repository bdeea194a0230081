using System.Xml.Serialization;

namespace WELRITEC.AD.Common
{
    /// <summary>
    /// 本地广告（ad\adImagesInfo.xml 的一项，图片在 ad\images 下）
    /// </summary>
    [XmlType("adImagesInfo")]
    public class ADImagesInfo
    {
        /// <summary>
        /// 广告位置，如 homePage、HomeQuestionnaire
        /// </summary>
        [XmlElement("position")]
        public string Position { get; set; }

        /// <summary>
        /// 图片文件名
        /// </summary>
        [XmlElement("imgName")]
        public string ImgName { get; set; }

        /// <summary>
        /// 点击打开的链接
        /// </summary>
        [XmlElement("clickUrl")]
        public string ClickUrl { get; set; }

        /// <summary>
        /// 显示时间（秒）
        /// </summary>
        [XmlElement("showTime")]
        public string ShowTime { get; set; }

        /// <summary>
        /// 图片的完整路径，读取后由调用方填写
        /// </summary>
        [XmlIgnore]
        public string filepath { get; set; }
    }
}
