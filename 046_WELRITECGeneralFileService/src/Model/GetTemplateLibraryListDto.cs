using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// 获取模板库列表Dto
    /// </summary>
    public class GetTemplateLibraryListDto
    {
        /// <summary>
        /// 结束时间
        /// </summary>
        [JsonProperty("endTime")]
        public string EndTime { get; set; }

        /// <summary>
        /// 是否可操作
        /// </summary>
        [JsonProperty("isOperation")]
        public string IsOperation { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        [JsonProperty("orderBy")]
        public string OrderBy { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        [JsonProperty("pageNo")]
        public int PageNo { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [JsonProperty("startTime")]
        public string StartTime { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        [JsonProperty("templateName")]
        public string TemplateName { get; set; }

        /// <summary>
        /// 模板类型
        /// </summary>
        [JsonProperty("templateType")]
        public string TemplateType { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// 专业编码
        /// </summary>
        [JsonProperty("professionalCode")]
        public string ProfessionalCode { get; set; }

        /// <summary>
        /// 专业名称
        /// </summary>
        [JsonProperty("professionalName")]
        public string ProfessionalName { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("auditState")]
        public string AuditState { get; set; }
    }

    /// <summary>
    /// 模板库列表Vo
    /// </summary>
    public class GetTemplateLibraryListVo
    {
        /// <summary>
        /// Id
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 模板Id
        /// </summary>
        [XmlElement("templateId")]
        [JsonProperty("templateId")]
        public string TemplateId { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        [XmlElement("templateName")]
        [JsonProperty("templateName")]
        public string TemplateName { get; set; }

        /// <summary>
        /// 模板状态
        /// </summary>
        [XmlElement("templateStatus")]
        [JsonProperty("templateStatus")]
        public string TemplateStatus { get; set; }

        /// <summary>
        /// 模板类型
        /// </summary>
        [XmlElement("templateType")]
        [JsonProperty("templateType")]
        public string TemplateType { get; set; }

        /// <summary>
        /// 专业编码
        /// </summary>
        [XmlElement("professionalCode")]
        [JsonProperty("professionalCode")]
        public string ProfessionalCode { get; set; }

        /// <summary>
        /// 专业名称
        /// </summary>
        [XmlElement("professionalName")]
        [JsonProperty("professionalName")]
        public string ProfessionalName { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [XmlElement("versionNumber")]
        [JsonProperty("versionNumber")]
        public string VersionNumber { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [XmlElement("auditState")]
        [JsonProperty("auditState")]
        public string AuditState { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("remark")]
        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 模板下载地址
        /// </summary>
        [XmlElement("templateDownUrl")]
        [JsonProperty("templateDownUrl")]
        public string TemplateDownUrl { get; set; }
    }
}
