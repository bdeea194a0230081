/*
 * JSON models for approver lookups: TUser wraps a list of ApproverInfo entries read from
 * "records", plus a "total" value. Each ApproverInfo carries a user's id, name, phone, department
 * and org code.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace WELRITEC.BiddingService.Model
{
    public class ApproverInfo
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }
        [JsonProperty("realName")]
        public string RealName { get; set; }
        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }
        [JsonProperty("departName")]
        public string DepartName { get; set; }
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }



    }


    public class TUser
    {
        [JsonProperty("records")]
        public List<ApproverInfo> ApproverList { get; set; }
        /// <summary>
        /// Total is a string, so a caller must parse it before doing any arithmetic.
        /// </summary>
        [JsonProperty("total")]
        public string Total { get; set; }

    }


}
