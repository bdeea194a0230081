/*
 * Defines JSON-bound request data with no logic: confirmTmplateCompleteDto holds the source file
 * name, file relation id and template type as strings, and nests approval data under the JSON key
 * "processToolInitDto". Newtonsoft reads and writes that key through the property processUserInfo,
 * so the property name and the JSON name differ.
 */
using System.Xml.XPath;
using System.Xml.Serialization;

using WELRITEC;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
using Newtonsoft.Json;

namespace WELRITEC.BiddingService
{
    // 导入标书操作，把上传文件对应的id关联到场景模板文件表和添加一条审核流状态（待发布）【命名空间，类名，继承的父类.不能更改，否则组件不适配】
    public class confirmTmplateCompleteDto
    {
        //源文件名称 变量声明 修正
        [JsonProperty("sourceFileName")]
        public string SourceFileName { get; set; }

        //文件关联id 变量声明 修正
        [JsonProperty("fileRelationId")]
        public string FileRelationId { get; set; }

        //模板类型 变量声明 修正
        [JsonProperty("templateType")]
        public string TemplateType { get; set; }

        //审批流程信息 变量声明 修正
        [JsonProperty("processToolInitDto")]
        public processToolInitDto processUserInfo { get; set; }
       
    }

    /// <summary>
    /// Nested approval data read from confirmTmplateCompleteDto.processUserInfo. It has three
    /// strings, each mapped to a JSON key of the same name.
    /// </summary>
    public class processToolInitDto
    {
        //上级审批人 变量声明 修正
        [JsonProperty("auditUserNames")]
        public string auditUserNames { get; set; }

        //审批流程英文名 变量声明 修正
        [JsonProperty("processDefinitionKey")]
        public string processDefinitionKey { get; set; }

        //审批人员Id 变量声明 修正
        [JsonProperty("userId")]
        public string userId { get; set; }

    }
}
