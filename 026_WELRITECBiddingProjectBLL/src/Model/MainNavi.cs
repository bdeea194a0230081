using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BiddingProject.BLL.Model {
    /// <summary>
    /// 导航model类
    /// </summary>
    [XmlType(TypeName = "mainNavi")]
    public class MainNavi {
        /// <summary>
        /// 导航id
        /// </summary>
        [XmlAttribute(AttributeName = "naviId")]
        public string NaviId { get; set; }

        /// <summary>
        /// 导航名称
        /// </summary>
        [XmlAttribute(AttributeName = "naviName")]
        public string NaviName { get; set; }

        /// <summary>
        /// 节点创建的类名称
        /// </summary>
        [XmlAttribute(AttributeName = "className")]
        public string ClassName { get; set; }

        /// <summary>
        /// 节点窗体类型，MainContentPlugin.MainControlPanel、MainContentPlugin.FormTransition
        /// </summary>
        [XmlAttribute(AttributeName = "classType")]
        public string ClassType { get; set; }

        /// <summary>
        /// 节点tag
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 导航的图标路径
        /// </summary>
        [XmlAttribute(AttributeName = "iconPath")]
        public string IconPath { get; set; }

        /// <summary>
        /// 导航节点的英文名称（记录日志所用）
        /// </summary>
        [XmlAttribute(AttributeName = "enName")]
        public string EnName { get; set; }

        /// <summary>
        /// dll路径
        /// </summary>
        [XmlAttribute(AttributeName = "pluginPath")]
        public string PluginPath { get; set; }

        /// <summary>
        /// 招标方式
        /// </summary>
        [XmlAttribute(AttributeName = "tenderMethod")]
        public string TenderMethod { get; set; }

        /// <summary>
        /// 是否可选
        /// </summary>
        [XmlAttribute(AttributeName = "canSelect")]
        public string CanSelect { get; set; }

        /// <summary>
        /// 是否父节点
        /// </summary>
        [XmlAttribute(AttributeName = "rootNode")]
        public string RootNode { get; set; }

        /// <summary>
        /// 子节点集合
        /// </summary>
        [XmlArray(ElementName = "mainNaviList")]
        public List<MainNavi> MainNaviList = new List<MainNavi>();
    }

   
}
