/*
 * Holds one supplier's evaluation result read from XML or JSON, and derives Chinese labels for
 * application type, recommendation, winning status and pass or fail. The label properties are
 * read-only, so XmlSerializer skips them, while Newtonsoft.Json writes them out unless they are
 * marked JsonIgnore, as EvaluationResult and IsSelect are. Order has no mapped name, so it is
 * serialized under its own name.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 供应商评估信息
    /// </summary>
    public class SupplierEvaluationResult
    {
        /// <summary>排序</summary>
        public int Order { get; set; }

        /// <summary>
        /// 供应商编号
        /// </summary>
        [XmlElement("supplierId")]
        [JsonProperty("supplierId")]
        public string SupplierId { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        [XmlElement("supplierName")]
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }
        /// <summary>
        /// 供应商地址
        /// </summary>
        [XmlElement("supplierAddr")]
        [JsonProperty("supplierAddr")]
        public string SupplierAddr { get; set; }
        /// <summary>
        /// 申请类型：
        ///00:独立投标人
        ///01:联合体 		
        /// </summary>
        [XmlElement("allyStatus")]
        [JsonProperty("allyStatus")]
        public string ApplyType { get; set; }
        /// <summary>
        /// 申请类型 字符型
        /// </summary>
        public string ApplyTypeStr
        {
            get
            {
                // ApplyType is read from the allyStatus element or key, not from applyType. "00"
                // gives 独立投标人 and "01" gives 联合体. Any other value, or null, gives an empty string.
                if (ApplyType == "00")
                {
                    return "独立投标人";
                }
                else if (ApplyType == "01")
                {
                    return "联合体";
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// 供应商进入云交易的单位编码，根据这个字段去获取供应商营业执照等资质内容
        /// </summary>
        [XmlElement("orgCode")]
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }

        /// <summary>
        /// 评估分值
        /// </summary>
        [XmlElement("evaluationScore")]
        [JsonProperty("evaluationScore")]
        public string EvaluationScore { get; set; }
        /// <summary>
        /// 排名
        /// </summary>
        [XmlElement("sortNo")]
        [JsonProperty("sortNo")]
        public string SortNo { get; set; }
        /// <summary>
        /// 推荐： 00 不推荐 ，01 推荐
        /// </summary>
        [XmlElement("recommoned")]
        [JsonProperty("recommoned")]
        public string Recommoned { get; set; }
        /// <summary>
        /// 推荐
        /// </summary>
        public string RecommonedStr
        {
            get
            {
                // Maps the recommoned code: "00" becomes 不推荐, "01" becomes 推荐, and anything else
                // becomes an empty string.
                if (Recommoned == "00")
                {
                    return "不推荐";
                }
                else if (Recommoned == "01")
                {
                    return "推荐";
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// 中标结果
        /// </summary>
        public string WinTheBiddingStr
        {
            get
            {
                // Reads WinTheBidding, which is declared below. "01" gives 中标 and "00" gives 未中标.
                // Any other value gives an empty string, so a missing result shows as blank rather
                // than as 未中标.
                if (WinTheBidding == "00")
                {
                    return "未中标";
                }
                else if (WinTheBidding == "01")
                {
                    return "中标";
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// 中标结果
        /// 01中标； 00未中标
        /// </summary>
        [XmlElement("winTheBidding")]
        [JsonProperty("winTheBidding")]
        public string WinTheBidding { get; set; }
        /// <summary>
        /// 投标价格
        /// </summary>
        [XmlElement("bidPrice")]
        [JsonProperty("bidPrice")]
        public string BidPrice { get; set; }
        /// <summary>
        /// 价格得分
        /// </summary>
        [XmlElement("priceScore")]
        [JsonProperty("priceScore")]
        public string PriceScore { get; set; }
        /// <summary>
        /// 评估结果
        /// </summary>
        [JsonIgnore()]
        public string EvaluationResult
        {
            get
            {
                // Converts the score text with Convert.ToDecimal under the current culture and
                // passes at 60 or above, so "60" gives 合格 and "59.5" gives 不合格. A null score
                // converts to 0 and gives 不合格. An empty or non-numeric string throws
                // FormatException every time this property is read.
                if (Convert.ToDecimal(EvaluationScore) >= 60)
                    return "合格";
                else
                    return "不合格";
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        [JsonIgnore()]
        public bool IsSelect = false;
    }

}
