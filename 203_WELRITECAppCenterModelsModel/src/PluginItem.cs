using System;
using System.Xml.Serialization;

namespace WELRITEC.AppCenterModels.Model
{
    /// <summary>
    /// Maps one &lt;Plugin&gt; element of the catalogue file; XmlSerializer needs this public class
    /// and its default constructor. Every field is a string, so flags, version and mode are not
    /// validated or parsed here, and an element absent from the file leaves its property null
    /// rather than raising an error. Renaming an XmlElement name breaks reading of existing
    /// catalogue files, though the C# property names can change freely. Element order on write
    /// follows property declaration order.
    /// </summary>
    [Serializable]
    [XmlType("Plugin")]
    public class PluginItem
    {

        /// <summary>
        /// Plugin's category
        /// </summary>
        [XmlElement("category")]
        public String PluginCategory { get; set; }
        /// <summary>
        /// Plugin's AppID
        /// </summary>
        [XmlElement("appId")]
        public String PluginAppId { get; set; }
        /// <summary>
        /// Plugin's name
        /// </summary>
        [XmlElement("name")]
        public String PluginName { get; set; }
        /// <summary>
        /// Plugin's classType
        /// </summary>
        [XmlElement("classType")]
        public String PluginClassType { get; set; }
        /// <summary>
        /// Plugin's processName
        /// </summary>
        [XmlElement("processName")]
        public String ProcessName { get; set; }
        /// <summary>
        /// Plugin's type
        /// </summary>
        [XmlElement("type")]
        public String PluginType { get; set; }
        /// <summary>
        /// Plugin's path
        /// </summary>
        [XmlElement("path")]
        public String PluginPath { get;  set; }
        /// <summary>
        /// Plugin's launchMode
        /// </summary>
        [XmlElement("launchMode")]
        public String PluginLaunchMode { get; set; }
        /// <summary>
        /// Plugin's platform
        /// </summary>
        [XmlElement("platform")]
        public String PluginPlatform { get; set; }
        /// <summary>
        /// Plugin's version
        /// </summary>
        [XmlElement("version")]
        public String PluginVersion { get; set; }
        /// <summary>
        /// Plugin's isShowButton
        /// </summary>
        [XmlElement("isShowButton")]
        public String PluginisShowButton { get; set; }
        /// <summary>
        /// Plugin's description
        /// </summary>
        [XmlElement("description")]
        public String PluginDescription { get; set; }
        /// <summary>
        /// Plugin's args
        /// </summary>
        [XmlElement("args")]
        public String PluginArgs { get; set; }
        /// <summary>
        /// Plugin's url
        /// </summary>
        [XmlElement("url")]
        public String PluginUrl { get;  set; }
        /// <summary>
        /// Plugin's ShowNaviBar
        /// </summary>
        [XmlElement("showNaviBar")]
        public String PluginShowNaviBar { get; set; }

        /// <summary>
        /// Plugin's icon
        /// </summary>
        [XmlElement("icon")]
        public String PluginIcon { get; set; }
    }
}
