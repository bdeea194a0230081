using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 系统常用功能
    /// </summary>
    public class CommonFunctionDto
    {
        /// <summary>
        /// name
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// path
        /// </summary>
        [Newtonsoft.Json.JsonProperty("path")]
        public string Code { get; set; }

        /// <summary>
        /// children
        /// </summary>
        [Newtonsoft.Json.JsonProperty("children")]
        public List<CommonFunctionDto> Children { get; set; }
    }
}
