/*
 * A navigation node for XML serialization: each mainNavi element carries its attributes and a
 * nested mainNaviList of child nodes, forming the tree that MainNavigateController reads.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.HomePageHelp.Model
{
    [XmlType("mainNavi")]
    public class MainNavi
    {
        //ID
        [XmlAttribute("naviId")]
        public string NaviId { get; set; }
        [XmlAttribute("naviName")]
        public string NaviName { get; set; }
        [XmlAttribute("className")]
        public string ClassName { get; set; }
        [XmlAttribute("classType")]
        public string ClassType { get; set; }
        /// <summary>
        /// Has no XmlAttribute, so XmlSerializer maps it to a child element named Count, not an
        /// attribute.
        /// </summary>
        public int Count { get; set; }

        [XmlAttribute("iconPath")]
        public string IconPath { get; set; }
        [XmlAttribute("enName")]
        public string EnName { get; set; }
        [XmlAttribute("pluginPath")]
        public string PluginPath { get; set; }

        [XmlArray("mainNaviList")]
        public List<MainNavi> MainNaviList = new List<MainNavi>();
    }
}
