/*
 * Holds one running workflow task row: the tender it concerns, the process name and definition
 * key, who started it and who handles it, and its start and end times as strings. CreateDateFormat
 * reformats the start time for display; EndDate passes through unformatted.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.ProjectManageService.Model
{
    public class RuTask
    {
        /// <summary>
        /// Order has no JsonProperty attribute and is not derived here; it defaults to 0.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 标段Id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 招标项目编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 招标项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 发起时间
        /// </summary>
        [JsonProperty("createDate")]
        public string CreateDate { get; set; }

        /// <summary>
        /// 发起时间
        /// </summary>
        public string CreateDateFormat
        {
            get
            {
                // A null or empty CreateDate returns null before any parsing, so rows without a
                // start time do not throw.
                if (string.IsNullOrEmpty(this.CreateDate))
                {
                    return null;
                }
                // Other text is parsed by Convert.ToDateTime under the current culture, which
                // throws FormatException on unreadable input. The output keeps hours and minutes
                // and drops seconds.
                return Convert.ToDateTime(this.CreateDate).ToString("yyyy-MM-dd HH:mm");
            }
        }

        /// <summary>
        /// 流程类型 流程样式 name
        /// </summary>
        [JsonProperty("processName")]
        public string ProcessName { get; set; }

        /// <summary>
        /// 发起人
        /// </summary>
        [JsonProperty("createUserRname")]
        public string CreateUserRname { get; set; }

        /// <summary>
        /// 流程key值
        /// </summary>
        [JsonProperty("processDefinitionKey")]
        public string ProcessDefinitionKey { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [JsonProperty("endDate")]
        public string EndDate { get; set; }

        /// <summary>
        /// 处理人
        /// </summary>
        [JsonProperty("processUserRname")]
        public string ProcessUserRname { get; set; }
    }
}
