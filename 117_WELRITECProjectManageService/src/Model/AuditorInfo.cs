using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
	/// <summary>
	/// 审核人信息vo
	/// </summary>
	public class AuditorInfo
	{
		/// <summary>
		/// 序号
		/// </summary>
		public int Order { get; set; }

		/// <summary>
		/// 部门名称
		/// </summary>
		[JsonProperty("departName")]
		public string DepartName { get; set; }

		/// <summary>
		/// 机构代码
		/// </summary>
		[JsonProperty("orgCode")]
		public string OrgCode { get; set; }

		/// <summary>
		/// 用户姓名
		/// </summary>
		[JsonProperty("realName")]
		public string RealName { get; set; }

		/// <summary>
		/// 用户Id
		/// </summary>
		[JsonProperty("userId")]
		public string UserId { get; set; }

		/// <summary>
		/// 手机号码
		/// </summary>
		[JsonProperty("mobilePhone")]
		public string MobilePhone { get; set; }
	}
}
