using System.Xml.XPath;
using System.Xml.Serialization;

using WELRITEC;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;

using Newtonsoft.Json;

namespace WELRITEC.BiddingService
{
    // 获取标书列表【命名空间，类名，继承的父类.不能更改，否则组件不适配】
    public class getTemplateLibraryListDto
    {
        //结束时间(上传时间) 变量声明 修正
        [JsonProperty("endTime")]
        public string EndTime { get; set; }

        //登录用户是否是操作员(0普通用户 1操作员) 变量声明 修正
        [JsonProperty("isOperation")]
        public string IsOperation { get; set; }

        //排序 变量声明 修正
        [JsonProperty("orderBy")]
        public string OrderBy { get; set; }

        //页码 变量声明 修正
        [JsonProperty("pageNo")]
        public int PageNo { get; set; }

        //每页数据量 变量声明 修正
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }

        //开始时间(上传时间) 变量声明 修正
        [JsonProperty("startTime")]
        public string StartTime { get; set; }

        //标书名称 变量声明 修正
        [JsonProperty("templateName")]
        public string TemplateName { get; set; }

        //标书类型 变量声明 修正
        [JsonProperty("templateType")]
        public string TemplateType { get; set; }

        //启用状态(是否启用) 变量声明 修正
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        //市场专业编码 变量声明 修正
        [JsonProperty("professionalCode")]
        public string ProfessionalCode { get; set; }

        //市场专业名称 变量声明 修正
        [JsonProperty("professionalName")]
        public string ProfessionalName { get; set; }

        //审核状态 变量声明 修正
        [JsonProperty("auditState")]
        public string AuditState { get; set; }
    }
}
