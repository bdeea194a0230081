using Newtonsoft.Json;

namespace WELRITEC.Order.BankFlow.Models
{
    /// <summary>
    /// 银行账户业务的级联参数
    /// </summary>
    public class BankFlowInfo
    {
        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }
        /// <summary>
        /// 商品类型
        /// </summary>
        [JsonProperty("goodsType")]
        public string GoodsType { get; set; }
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool Result { set; get; }
        /// <summary>
        /// 用于限制20个级联上限数量
        /// </summary>
        public string StageId { get; set; }
        /// <summary>
        /// 是否有有效性的业务描述
        /// </summary>
        public string MessageDesc { set; get; }
    }
}
