/*
 * Describes one navigation menu entry for XmlSerializer, with its settings held as XML attributes
 * and its child entries nested as a list of the same type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.HomePageHelp.Model
{
    [XmlType("mainNavi")]
    public class MainNavi
    {
        [XmlAttribute("naviId")]
        public string NaviId { get; set; }

        [XmlAttribute("naviName")]
        public string NaviName { get; set; }

        [XmlAttribute("className")]
        public string ClassName { get; set; }

        [XmlAttribute("classType")]
        public string ClassType { get; set; }

        /// <summary>
        /// Count has no XmlAttribute, so XmlSerializer writes and reads it as a child element named
        /// Count, not as an attribute.
        /// </summary>
        public int Count { get; set; }

        [XmlAttribute("iconPath")]
        public string IconPath { get; set; }

        [XmlAttribute("enName")]
        public string EnName { get; set; }

        [XmlAttribute("pluginPath")]
        public string PluginPath { get; set; }

        /// <summary>
        /// 子菜单
        /// </summary>
        [XmlArray("mainNaviList")]
        public List<MainNavi> MainNaviList = new List<MainNavi>();

    }
}
