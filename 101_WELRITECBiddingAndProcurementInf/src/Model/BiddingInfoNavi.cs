/*
 * Describes one navigation entry read from the module's XML file. Its plugin name, path, class
 * type and icon are XML attributes, and any child entries are nested biddingInfoNavi elements, so
 * the same type forms the whole tree.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BiddingAndProcurementInfo.Model
{
    /// <summary>
    /// 子模块导航
    /// </summary>
    [Serializable]
    [XmlType("biddingInfoNavi")]
    public class BiddingInfoNavi
    {
        /// <summary>
        /// 插件名称
        /// </summary>
        [XmlAttribute("biddingInfoPluginInfo")]
        public string BiddingInfoPluginInfo { get; set; }

        /// <summary>
        /// 插件路径
        /// </summary>
        [XmlAttribute("pluginPath")]
        public string PluginPath { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [XmlAttribute("classType")]
        public string ClassType { get; set; }

        //未选中 图片
        [XmlAttribute("iconPath")]
        public string IconPath { get; set; }

        /// <summary>
        /// Mapped to the pluginName attribute, separate from the BiddingInfoPluginInfo attribute
        /// above.
        /// </summary>
        [XmlAttribute("pluginName")]
        public string PluginName { get; set; }

        /// <summary>
        /// 子导航列表
        /// </summary>
        [XmlElement("biddingInfoNavi")]
        public List<BiddingInfoNavi> BiddingInfoNaviList = new List<BiddingInfoNavi>();
    }
}
