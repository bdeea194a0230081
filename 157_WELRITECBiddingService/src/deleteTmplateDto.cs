using System.Xml.XPath;
using System.Xml.Serialization;

using WELRITEC;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
using Newtonsoft.Json;

namespace WELRITEC.BiddingService
{
    // 删除标书【命名空间，类名，继承的父类.不能更改，否则组件不适配】
    public class deleteTmplateDto
    {
        //模板库Id 变量声明 修正
        [JsonProperty("templateLibraryId")]
        public string TemplateLibraryId { get; set; }

    }
}
