/*
 * Holds an organisation's name and code for Json.NET. Each property reads and writes its private
 * backing field directly, with no checks.
 */
using Newtonsoft.Json;

namespace WELRITEC.ApplyService.Model
{
    /// <summary>
    /// 联合单位简要信息
    /// </summary>
    public class OrgBaseInfo
    {
        private string orgName;

        [JsonProperty("orgName")]
        public string OrgName
        {
            get { return orgName; }
            set { orgName = value; }
        }

        private string orgCode;

        [JsonProperty("orgCode")]
        public string OrgCode
        {
            get { return orgCode; }
            set { orgCode = value; }
        }
    }
}
