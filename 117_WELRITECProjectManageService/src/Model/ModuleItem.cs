/*
 * Describes one node of a menu tree that can be read and written as both XML and JSON. The two
 * formats don't always use the same names: Code is "code" in XML but "path" in JSON, and Title is
 * "title" in XML but "name" in JSON, so renaming one attribute leaves the other format unchanged.
 * Children nests further ModuleItem nodes to any depth. StageId carries no attribute, so both
 * serializers fall back to the member name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// A node links upward through ParentId and downward through Children, and nothing here keeps
    /// the two in step, so whoever builds the tree must fill both consistently. Index is an int, so
    /// a node whose input has no index reads as 0.
    /// </summary>
    public class ModuleItem
    {
        /// <summary>
        /// id
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// code 如果要跳转页面的话，此字段需要组装跳转页面菜单所需要的资源
        /// </summary>
        [XmlElement("code")]
        [JsonProperty("path")]
        public string Code { get; set; }

        /// <summary>
        /// 菜单名称
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("name")]
        public string Title { get; set; }

        /// <summary>
        /// 父级菜单ID
        /// </summary>
        [XmlElement("parentId")]
        [JsonProperty("parentId")]
        public string ParentId { get; set; }

        /// <summary>
        /// 菜单序号
        /// </summary>
        [XmlElement("index")]
        [JsonProperty("index")]
        public int Index { get; set; }

        /// <summary>
        /// 程序集唯一标识
        /// </summary>
        [XmlElement("assemblyName")]
        [JsonProperty("assemblyName")]
        public string AssemblyName { get; set; }

        /// <summary>
        /// 项目命名空间
        /// </summary>
        [XmlElement("projectNameSpace")]
        [JsonProperty("projectNameSpace")]
        public string ProjectNameSpace { get; set; }

        [XmlElement("projectName")]
        [JsonProperty("projectName")]
        public string ProjectName { get; set; }

        /// <summary>
        /// 公告类型
        /// </summary>
        [XmlElement("bulletinType")]
        [JsonProperty("bulletinType")]
        public string BulletinType { get ;set; }

        /// <summary>
        /// 招标方式
        /// </summary>
        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get;set; }

        /// <summary>
        /// 资格要求
        /// </summary>
        [XmlElement("qualificationMethod")]
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get;set; }

        /// <summary>
        /// 阶段类型
        /// </summary>
        [XmlElement("stageType")]
        [JsonProperty("stageType")]
        public string StageType { get;set; }

        /// <summary>
        /// 阶段ID
        /// </summary>
        public string StageId { get ;set; }

        /// <summary>
        /// 子菜单集合
        /// </summary>
        [JsonProperty("children")]
        public List<ModuleItem> Children { get; set; }
    }
}
