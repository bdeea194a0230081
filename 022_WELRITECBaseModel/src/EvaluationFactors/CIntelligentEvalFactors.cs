/*
 * Describes intelligent evaluation factors that are exchanged as JSON through Newtonsoft.Json. A
 * project-level object holds a tender ID and a list of package entries. Each package carries its
 * code, name, price and technical weights as strings, plus lists of scoring factors and compliance
 * factors. The constructors create the outer package list and each package's scoring list, so both
 * can be appended to at once. The compliance list starts null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using Newtonsoft.Json;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class PrjIntelligentEvalFactors
    {
        public PrjIntelligentEvalFactors()
        {
            // Created here so callers can add packages right after construction without a null
            // check.
            this.PackEvalFactorList = new List<PackIntelligentEvalFactor>();
        }

        [JsonProperty("packEvalFactorList")]
        public List<PackIntelligentEvalFactor> PackEvalFactorList { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string tenderId { get; set; }
    }

    /// <summary>
    /// PackId is written under the JSON key "PackId" with a capital P, unlike the camelCase keys of
    /// the other members.
    /// </summary>
    public class PackIntelligentEvalFactor
    {
        public PackIntelligentEvalFactor()
        {
            // Only scoreFactors is created here. complianceFactors stays null until something
            // assigns it, so code reading it must check for null first.
            this.scoreFactors = new List<Factor>();
        }

        /// <summary>
        /// 分包ID(dsFlag=true时或者dsFlag=true且isUpdateAll=false时有值)
        /// </summary>
        [JsonProperty("PackId")]
        public String PackId { get; set; }

        /// <summary>
        /// 标号
        /// </summary>
        [JsonProperty("packCode")]
        public String packCode { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        [JsonProperty("packName")]
        public String packName { get; set; }

        /// <summary>
        /// 价格分权重(dsFlag=true默认为0)
        /// </summary>
        [JsonProperty("priceWeight")]
        public String priceWeight { get; set; }

        /// <summary>
        /// 技术分权重(dsFlag=true默认为0)
        /// </summary>
        [JsonProperty("techWeight")]
        public String techWeight { get; set; }

        /// <summary>
        /// 评标标准集合（商务标的也是该对象, 不管是不是智能评标分标填加ownerAdditionFlag）
        /// </summary>
        [JsonProperty("scoreFactors")]
        public List<Factor> scoreFactors { get; set; }

        /// <summary>
        /// 符合性审查
        /// </summary>
        [JsonProperty("complianceFactors")]
        public List<Factor> complianceFactors { get; set; }
    }

    
}
