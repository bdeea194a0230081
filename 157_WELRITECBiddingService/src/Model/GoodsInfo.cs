/*
 * JSON model for one subject-matter line of a tender, covering the product description, delivery
 * details, budget figures, material group and tender references. PackDetailInfo holds a list of
 * these under "subjectMatterInfos". Every member is a string, including quantities, budgets and
 * the tax rate, so values pass through exactly as the JSON gives them and callers must do any
 * parsing. Property names match their JSON keys.
 */
using Newtonsoft.Json;
namespace WELRITEC.BiddingService.Model
{
    public class GoodsInfo
    {
        [JsonProperty("commodityParameter")]
        public string commodityParameter { get; set; }
        /// <summary>
        /// The JSON key is spelled "deliveryAdress". This member is separate from deliveryAddress
        /// further down, and neither is copied into the other here.
        /// </summary>
        [JsonProperty("deliveryAdress")]
        public string deliveryAdress { get; set; }
        [JsonProperty("deliveryDate")]
        public string deliveryDate { get; set; }
        [JsonProperty("deliveryDes")]
        public string deliveryDes { get; set; }
        [JsonProperty("deviceCode")]
        public string deviceCode { get; set; }
        [JsonProperty("deviceId")]
        public string deviceId { get; set; }
        [JsonProperty("deviceName")]
        public string deviceName { get; set; }
        [JsonProperty("mainTechnicalIndicators")]
        public string mainTechnicalIndicators { get; set; }  //技术参数
        [JsonProperty("matterType")]
        public string matterType { get; set; }
        [JsonProperty("moneyType")]
        public string moneyType { get; set; }
        [JsonProperty("priceUnit")]
        public string priceUnit { get; set; }  //单位
        [JsonProperty("productBrand")]
        public string productBrand { get; set; }
        [JsonProperty("productClass")]
        public string productClass { get; set; }
        [JsonProperty("productModel")]
        public string productModel { get; set; }
        [JsonProperty("productName")]
        public string productName { get; set; }
        [JsonProperty("productNo")]
        public string productNo { get; set; }// 和采购清单一致
        [JsonProperty("planRemark")]
        public string planRemark { get; set; }
        [JsonProperty("productSpecs")]
        public string productSpecs { get; set; }//规格参数
        /// <summary>
        /// Quantity is a string, so a value like "2.5" or an empty string passes through unchecked;
        /// any arithmetic on it must parse it first.
        /// </summary>
        [JsonProperty("quantity")]
        public string quantity { get; set; }
        [JsonProperty("subjectType")]
        public string subjectType { get; set; }//科目类型   制造类 工程类...
        [JsonProperty("tenderId")]
        public string tenderId { get; set; }
        [JsonProperty("tenderName")]
        public string tenderName { get; set; }//招标名称
        [JsonProperty("tenderNo")]
        public string tenderNo { get; set; }//同package_no
        /// <summary>
        /// This value is not computed from quantity and unitBudget; it holds whatever the JSON
        /// carries.
        /// </summary>
        [JsonProperty("totalBudget")]
        public string totalBudget { get; set; }
        /// <summary>
        /// This is separate from priceUnit above, and each has its own JSON key.
        /// </summary>
        [JsonProperty("unit")]
        public string unit { get; set; }
        [JsonProperty("remark")]
        public string remark { get; set; }
        [JsonProperty("unitBudget")]
        public string unitBudget { get; set; }
        [JsonProperty("biddingPlanLineNo")]
        public string biddingPlanLineNo { get; set; }//招标计划行ID
        [JsonProperty("biddingBaseComName")]
        public string biddingBaseComName { get; set; }//招标计划名称
        /// <summary>
        /// The JSON key keeps this exact spelling. Changing the attribute string would stop the
        /// value from binding to incoming data.
        /// </summary>
        [JsonProperty("tenderQutity")]
        public string tenderQutity { get; set; }//模型招标书量
        [JsonProperty("biddingMaterialGroupId")]
        public string biddingMaterialGroupId { get; set; }//物项组ID
        [JsonProperty("biddingMaterialGroupInfo")]
        public string biddingMaterialGroupInfo { get; set; }//物项组
        /// <summary>
        /// The tax rate is kept as raw text with no percent or fraction format enforced, so callers
        /// decide how to read it.
        /// </summary>
        [JsonProperty("taxRate")]
        public string taxRate { get; set; }//税率
        [JsonProperty("subjectMatterId")]
        public string subjectMatterId { get; set; }//采购物项ID
        [JsonProperty("purchaseDepartName")]
        public string purchaseDepartName { get; set; }//业主部门名称
        [JsonProperty("waterFactoryName")]
        public string waterFactoryName { get; set; }//厂家
        /// <summary>
        /// This maps a different key from deliveryAdress above, so a payload can fill one, both or
        /// neither.
        /// </summary>
        [JsonProperty("deliveryAddress")]
        public string deliveryAddress { get; set; }
        [JsonProperty("onceReceiveAmount")]
        public string onceReceiveAmount { get; set; }//合同额 确认中标的时候  取实际值 
    }
}
