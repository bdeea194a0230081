using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 电商采购之招标文件购买申请模型
    /// </summary>
    public class QueryDocumentDetailVo
    {
        /// <summary>
        /// 备注信息
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 投标人名称
        /// </summary>
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }

        /// <summary>
        /// 邮寄地址详情
        /// </summary>
        [JsonProperty("queryEmailVo")]
        public QueryEmailVo QueryEmail { get; set; }

        /// <summary>
        /// 开票详情
        /// </summary>
        [JsonProperty("queryInvoiceVo")]
        public QueryInvoiceVo QueryInvoice { get; set; }

        /// <summary>
        /// 投标人联系人详情
        /// </summary>
        [JsonProperty("queryLinkerVo")]
        public QueryLinkerVo QueryLinker { get; set; }

        /// <summary>
        /// 购买文件详情
        /// </summary>
        [JsonProperty("queryOrderDetailVo")]
        public List<QueryOrderDetailVo> QueryOrderDetailList { get; set; }

        /// <summary>
        /// 支付相关详情
        /// </summary>
        [JsonProperty("queryPayDetailVo")]
        public QueryPayDetailVo QueryPayDetail { get; set; }


    }
}
