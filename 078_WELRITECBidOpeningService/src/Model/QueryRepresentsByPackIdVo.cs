/*
 * Carries one purchasing-representative row deserialized by Newtonsoft.Json and adds three
 * read-only properties that turn the stored codes CardType, TechnicalTitle and UseStatus into
 * Chinese display labels. Each label is recomputed from its code on every read, so it follows any
 * later change to that code.
 */
using Newtonsoft.Json;

namespace WELRITEC.BidOpeningService.Model
{
	/// <summary>
	/// 在指定包组中查询采购代表列表对象
	/// </summary>
	public class QueryRepresentsByPackIdVo
	{

        /// <summary>
        /// Order has no JsonProperty attribute; Newtonsoft.Json binds it by name, and it stays 0
        /// when no key matches.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 主键id
        /// </summary>

        [JsonProperty("id")]
        public string Id { get; set; }  

        /// <summary>
        /// 证件类型 00-身份证
        /// </summary>

        [JsonProperty("cardType")]
        public string CardType { get; set; }

        /// <summary>
        /// 证件类型名称
        /// </summary>
        public string CardName
        {
            get
            {
                // A null CardType matches no case and falls to default, so it yields an empty
                // string rather than an exception.
                switch (this.CardType)
                {
                    // Matching is exact and case-sensitive: only the two-character "00" gives the
                    // ID card label, while "0" or " 00" fall through.
                    case "00": return "身份证";                    
                    default: return "";
                }
            }
        }

        /// <summary>
        /// 身份证
        /// </summary>

        [JsonProperty("idCard")]
        public string IdCard { get; set; }


        /// <summary>
        /// 手机
        /// </summary>

        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }  		
					
					     
        /// <summary>
        /// 采购代表名称
        /// </summary>

        [JsonProperty("name")]
        public string Name { get; set; }   

        
        /// <summary>
        /// 主键id
        /// </summary>

        [JsonProperty("representId")]
        public string RepresentId { get; set; }

        /// <summary>
        /// 职称 00-中级 01-高级 02-正高级                        
        /// </summary>

        [JsonProperty("technicalTitle")]
        public string TechnicalTitle { get; set; }

        /// <summary>
        /// 职称 00-中级 01-高级 02-正高级   
        /// </summary>
        public string TechnicalTitleDesc
        {
            get
            {
                // Uses the same codes as the technicalTitle filter of QueryRepresentsPages: 00
                // intermediate, 01 senior, 02 full senior.
                switch (this.TechnicalTitle)
                {
                    case "00": return "中级"; 
                    case "01": return "高级";
                    case "02": return "正高级";
                    // Unknown or null titles return an empty string, never null, so a display can
                    // use the value without a null check.
                    default: return "";
                }
            }            
        }
       
        /// <summary>
        /// 启用状态 00-草稿 01-有效 02-作废            
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }


        /// <summary>
        /// 启用状态 00-草稿 01-有效 02-作废   
        /// </summary>
        public string UseStatusDesc
        {
            get
            {
                // UseStatus follows the same 00 draft, 01 valid, 02 voided scheme as the system
                // configuration records; any other value shows as blank.
                switch (this.UseStatus)
                {
                    case "00": return "草稿";
                    case "01": return "有效";
                    case "02": return "作废";                    
                    default: return "";
                }
            }
        }

        /// <summary>
        /// 所属账号
        /// </summary>

        [JsonProperty("userName")]
        public string UserName { get; set; }   
					
					
					     
        /// <summary>
        /// 所属单位
        /// </summary>

        [JsonProperty("workCompany")]
        public string WorkCompany { get; set; }             
	}

}
