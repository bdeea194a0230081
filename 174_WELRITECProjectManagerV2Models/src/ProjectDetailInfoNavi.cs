/*
 * Describes one navigation entry and, through NaviList, its child entries, so nested
 * projectDetailInfoNavi elements deserialize into a tree. Values come from XML attributes, and
 * each attribute value is kept as a string. The two Bitmap properties are excluded from
 * serialization, so after loading only the image names in SelectImage and UnSelectImage are set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;

namespace WELRITEC.ProjectManagerV2Models
{
    /// <summary>
    /// 导航信息
    ///  对应我所有的功能
    /// </summary>
    [XmlType("projectDetailInfoNavi")]
    public class ProjectDetailInfoNavi
    {
        /// <summary>
        /// 文档id
        /// </summary>
        [XmlAttribute("id")]
        public string Id { get; set; }
        /// <summary>
        /// 父目录id
        /// </summary>
        [XmlAttribute("pid")]
        public string Pid { get; set; }
        /// <summary>
        /// 判断参数
        /// </summary>
        [XmlAttribute("tenderMethod")]
        public string TenderMethod { get; set; }
        /// <summary>
        /// 采购方式
        /// </summary>
        [XmlAttribute("tenderMethodStr")]
        public string TenderMethodStr { get; set; }

        /// <summary>
        /// 功能名称
        /// </summary>
        [XmlAttribute("projectDetailInfoNaviName")]
        public string ProjectDetailInfoNaviName { get; set; }
        /// <summary>
        /// 插件标识
        /// </summary>
        [XmlAttribute("pluginName")]
        public string PluginName { get; set; }
        /// <summary>
        /// 此条记录绑定的类型
        /// </summary>
        [XmlAttribute("classType")]
        public string ClassType { get; set; }

        [XmlAttribute("path")]
        public string Path { get; set; }

        /// <summary>
        /// Marked XmlIgnore, because Bitmap has no parameterless constructor and cannot be
        /// handled by XmlSerializer.
        /// </summary>
        [XmlIgnore]
        public Bitmap SelecteFuctionImage { get; set; }
        /// <summary>
        /// XmlSerializer also ignores this property, so it stays null after deserialization until
        /// code assigns it.
        /// </summary>
        [XmlIgnore]
        public Bitmap UnSelcteFuctionImage { get; set; }

        [XmlAttribute("selectImage")]
        public string SelectImage { get; set; }
        [XmlAttribute("unSelectImage")]
        public string UnSelectImage { get; set; }
        [XmlAttribute("filePath")]
        public string FilePath { get; set; }
        [XmlAttribute("isQualification")]
        public string IsQualification { get; set; }
        /// <summary>
        /// 0:内网 1：外网 2：区域中心
        /// </summary>
        [XmlAttribute("platFormType")]
        public string PlatFormType { get; set; }

        [XmlAttribute("location")]
        public string Location { get; set; }

        [XmlAttribute("tenderType")]
        public string TenderType { get; set; }

        /// <summary>
        /// These properties have no Xml attribute, so XmlSerializer maps them to child elements
        /// named IsHasNew and LblNum rather than to attributes.
        /// </summary>
        public string IsHasNew { get; set; }
        public string LblNum { get; set; }


        public string TipPath { get; }

        /// <summary>
        /// Items are written inside a projectDetailInfoNaviList wrapper element, each named
        /// projectDetailInfoNavi by the XmlType. The initializer keeps the list non-null, so an
        /// entry with no children yields an empty list.
        /// </summary>
        [XmlArray("projectDetailInfoNaviList")]
        public List<ProjectDetailInfoNavi> NaviList = new List<ProjectDetailInfoNavi>();
    }
}
