using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
	/// <summary>
	/// 获取标书费发票信息vo
	/// </summary>
	public class QueryInvoiceVo
	{
		/// <summary>
		/// 地址
		/// </summary>
		[JsonProperty("address")]
		public string Address { get; set; }

		/// <summary>
		/// 银行账户
		/// </summary>
		[JsonProperty("bank")]
		public string Bank { get; set; }

		/// <summary>
		/// 发票抬头
		/// </summary>
		[JsonProperty("invoiceTitle")]
		public string InvoiceTitle { get; set; }

		/// <summary>
		/// 发票类型
		/// </summary>
		[JsonProperty("invoiceType")]
		public string invoiceType { get; set; }

		/// <summary>
		/// 发票类型：普票00，专票01
		/// </summary>
		public string InvoiceType
		{
			// Display-only, with no setter; the service code itself is read into invoiceType.
			get
			{
				// Only "00" and "01" are mapped; null, empty or any other code gives an empty
				// string rather than an error.
				switch (invoiceType)
				{
					case "00":
						return "普票";
					case "01":
						return "专票";
					default:
						return "";
				}
			}
		}

		/// <summary>
		/// 开户账号
		/// </summary>
		[JsonProperty("number")]
		public string Number { get; set; }

		/// <summary>
		/// 电话
		/// </summary>
		[JsonProperty("phone")]
		public string Phone { get; set; }

		/// <summary>
		/// 纳税人识别码
		/// </summary>
		[JsonProperty("taxpayerIdentificationNumber")]
		public string TaxpayerIdentificationNumber { get; set; }

	}
}
