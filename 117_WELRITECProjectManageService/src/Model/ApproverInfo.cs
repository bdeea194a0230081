/*
 * Carries one approver's department name, organization code, real name, user id and mobile phone
 * as plain strings, each bound by Json.NET to the camelCase key named in its attribute.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class ApproverInfo
    {
        [JsonProperty("departName")]
        public string DepartName { get; set; }

        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }

        [JsonProperty("realName")]
        public string RealName { get; set; }

        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }
    }
}
