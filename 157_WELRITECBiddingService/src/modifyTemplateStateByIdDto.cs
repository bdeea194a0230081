using System.Xml.XPath;
using System.Xml.Serialization;

using WELRITEC;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
using Newtonsoft.Json;

namespace WELRITEC.BiddingService
{
    // 审核标书【命名空间，类名，继承的父类.不能更改，否则组件不适配】
    public class modifyTemplateStateByIdDto
    {
        //审核状态 变量声明 修正
        [JsonProperty("auditState")]
        public string auditState { get; set; }

        //备注 变量声明 修正
        [JsonProperty("remark")]
        public string Remark { get; set; }

        //模板库Id 变量声明 修正
        [JsonProperty("templateLibraryId")]
        public string TemplateLibraryId { get; set; }

        //版本号 变量声明 修正
        [JsonProperty("versionNumber")]
        public string VersionNumber { get; set; }

    }
}
