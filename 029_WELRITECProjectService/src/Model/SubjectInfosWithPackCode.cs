using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 一个分标的标的物列表
    /// </summary>
    public class SubjectInfosWithPackCode
    {
        /// <summary>
        /// 分标编号
        /// </summary>
        [JsonProperty("packCode")]
        public string PackCode { get; set; }

        /// <summary>
        /// 标的物列表
        /// </summary>
        [JsonProperty("subjectInfoList")]
        public List<SubjectInfo> SubjectInfoList { get; set; }
    }
}
