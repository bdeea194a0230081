using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.ProjectManagerCommonInfo.Model
{
    /// <summary>
    /// 文件传输接口实体（用于公告草稿文件传输）
    /// </summary>
    public class UploadFileInfo
    {
        /// <summary>
        ///文件传输安全令牌
        /// </summary>
        [XmlElement("accessToken")]
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }
        /// <summary>
        ///传输操作用户名
        /// </summary>

        [XmlElement("userName")]
        [JsonProperty("userName")]
        public string UserName { get; set; }
        /// <summary>
        ///项目编号
        /// </summary>
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        /// <summary>
        ///阶段类型
        /// </summary>
        [XmlElement("stageType")]
        [JsonProperty("stageType")]
        public string StageType { get; set; }
        /// <summary>
        ///文件类型
        /// </summary>
        [XmlElement("fileType")]
        [JsonProperty("fileType")]
        public string FileType { get; set; }
        /// <summary>
        ///操作组织机构代码
        /// </summary>
        [XmlElement("orgCode")]
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }

        /// <summary>
        ///操作模式
        ///01 招交标领域
        ///02 非招交标领域
        ///模式
        /// </summary>
        [XmlElement("mode")]
        [JsonProperty("mode")]
        public string Mode { get; set; }

        /// <summary>
        ///项目流水号
        /// </summary>
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        /// <summary>
        ///文件关联ID
        /// </summary>
        [XmlElement("fileRelationId")]
        [JsonProperty("fileRelationId")]
        public string FileRelationId { get; set; }

        /// <summary>
        ///开标阶段
        /// </summary>
        [XmlElement("openStageType")]
        [JsonProperty("openStageType")]
        public string OpenStageType { get; set; }

        /// <summary>
        ///开标阶段ids
        /// </summary>
        [XmlElement("stageIds")]
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }

        /// <summary>
        /// 使用范围1,2查询
        /// </summary>
        [XmlElement("useStatus")]
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        /// <summary>
        /// 文件扩展名
        /// </summary>
        [XmlElement("fileExt")]
        [JsonProperty("fileExt")]
        public string FileExt { get; set; }

        /// <summary>
        /// 完整文件名
        /// </summary>
        [XmlElement("fullFileName")]
        [JsonProperty("fullFileName")]
        public string FullFileName { get; set; }
    }
}
