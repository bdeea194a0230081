using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
	/// <summary>
	/// 获取标书费联系人信息vo
	/// </summary>
	public class QueryLinkerVo
	{
		/// <summary>
		/// 传真
		/// </summary>
		[JsonProperty("fax")]
		public string Fax { get; set; }

		/// <summary>
		/// 联系人
		/// </summary>
		[JsonProperty("linker")]
		public string Linker { get; set; }

		/// <summary>
		/// 联系人邮箱
		/// </summary>
		[JsonProperty("linkerEmail")]
		public string LinkerEmail { get; set; }

		/// <summary>
		/// 联系人电话
		/// </summary>
		[JsonProperty("linkerTel")]
		public string LinkerTel { get; set; }

		/// <summary>
		/// 手机
		/// </summary>
		[JsonProperty("phone")]
		public string Phone { get; set; }
	}
}
