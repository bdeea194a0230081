/*
 * XML shape of one plugin entry in the config that EditorBuildController reads. Its attributes
 * carry the names, and a conditionList array holds condition elements that must all match a
 * selected item. The entry is usable only when EnName equals some builder's editorPluginName, and
 * an entry without conditions is never selected.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace WELRITEC.EditorHelper.Model
{
    [XmlType("editorPluginConfigItem")]
    public class EditorPluginConfigItem
    {
        /// <summary>
        /// 插件中文名
        /// </summary>
        [XmlAttribute("znName")]
        public string ZnName { get; set; }

        /// <summary>
        /// 插件英文名
        /// </summary>
        [XmlAttribute("enName")]
        public string EnName { get; set; }

        /// <summary>
        /// 插件使用的Builder
        /// </summary>
        [XmlAttribute("buildder")]
        public string Buildder { get; set; }

        /// <summary>
        /// 条件数组
        /// </summary>
        [XmlArray("conditionList")]
        public List<Condition> ConditionList { get; set; }
    }
}
