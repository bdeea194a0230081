/*
 * Holds figures for three financial statements, each stored once and written both as XML and as
 * JSON. Each figure is a CData property that XmlSerializer writes under its element name and
 * Json.NET skips. It is paired with a string property that Json.NET writes under a key while
 * XmlSerializer skips it. The string property keeps no state of its own: it converts to and from
 * the CData property on each access. So a value loaded from XML appears in JSON output, and a
 * value set from JSON appears in XML output.
 */
using Comm.Library.XML;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.QualificationModels.BidFile.BidStructModel
{
    #region 资产负债

    /// <summary>
    /// 资产负债表
    /// </summary>
    public class BalanceSheet
    {
        /// <summary>
        /// 资产总计
        /// </summary>
        [XmlElement("balanceTotal")]
        [JsonIgnore]
        public CData BalanceTotal { get; set; }

        /// <summary>
        /// 资产总计
        /// </summary>
        [XmlIgnore]
        [JsonProperty("balanceTotal")]
        public string JsonBalanceTotal
        {
            // The stored CData is converted to text on every read, so JSON output shows the latest
            // value set through either property.
            get => (string)BalanceTotal; 
            // Json.NET deserialization lands here and replaces BalanceTotal, overwriting any value
            // loaded earlier from XML.
            set => BalanceTotal = (CData)value; 
        }

        /// <summary>
        /// 流动资产合计
        /// </summary>
        [XmlElement("balanceCecurrentAssets")]
        [JsonIgnore]
        public CData BalanceCecurrentAssets { get; set; }
        
        /// <summary>
        /// 流动资产合计
        /// </summary>
        [XmlIgnore]
        [JsonProperty("balanceCecurrentAssets")]
        public string JsonBalanceCecurrentAssets
        {
            // The XML element and the JSON key share the spelling balanceCecurrentAssets, so
            // renaming one attribute means changing the other to keep the formats matching.
            get => (string)BalanceCecurrentAssets; set => BalanceCecurrentAssets = (CData)value; 
        }

        /// <summary>
        /// 存货合计
        /// </summary>
        [XmlElement("inventory")]
        [JsonIgnore]
        public CData Inventory { get; set; }
        
        /// <summary>
        /// 存货合计
        /// </summary>
        [XmlIgnore]
        [JsonProperty("inventory")]
        public string JsonInventory
        {
            // Inventory has no separate string storage, so removing this accessor pair would drop
            // the figure from JSON while XML still carried it.
            get => (string)Inventory; set => Inventory = (CData)value;
        }

        /// <summary>
        /// 应收账款合计
        /// </summary>
        [XmlElement("receivables")]
        [JsonIgnore]
        public CData Receivables { get; set; }
        
        /// <summary>
        /// 应收账款合计
        /// </summary>
        [XmlIgnore]
        [JsonProperty("receivables")]
        public string JsonReceivables
        {
            // Both accessors go through the explicit conversions that CData declares, so the
            // figure's text is whatever those conversions produce.
            get => (string)Receivables; set => Receivables = (CData)value;
        }

        /// <summary>
        /// 不良资产合计
        /// </summary>
        [XmlElement("badAssets")]
        [JsonIgnore]
        public CData BadAssets { get; set; }
        
        /// <summary>
        /// 不良资产合计
        /// </summary>
        [XmlIgnore]
        [JsonProperty("badAssets")]
        public string JsonBadAssets
        {
            // The JSON key and the XML element carry the same name, badAssets, which keeps the two
            // outputs aligned.
            get => (string)BadAssets; set => BadAssets = (CData)value;
        }

        /// <summary>
        /// 负债合计
        /// </summary>
        [XmlElement("balanceTotalliabilities")]
        [JsonIgnore]
        public CData BalanceTotalLiabilities { get; set; }
        
        /// <summary>
        /// 负债合计
        /// </summary>
        [XmlIgnore]
        [JsonProperty("balanceTotalliabilities")]
        public string JsonBalanceTotalLiabilities
        {
            // Both attributes use balanceTotalliabilities with a lower-case l, while the C#
            // property name uses an upper-case L.
            get => (string)BalanceTotalLiabilities; 
            // Setting this also changes what XmlSerializer writes for balanceTotalliabilities,
            // because both properties share the one CData.
            set => BalanceTotalLiabilities = (CData)value; 
        }

        /// <summary>
        /// 流动负债合计
        /// </summary>
        [XmlElement("balanceCurrentLiabilities")]
        [JsonIgnore]
        public CData BalanceCurrentLiabilities { get; set; }
        
        /// <summary>
        /// 流动负债合计
        /// </summary>
        [XmlIgnore]
        [JsonProperty("balanceCurrentLiabilities")]
        public string JsonBalanceCurrentLiabilities
        {
            // Both accessors touch only BalanceCurrentLiabilities, and nothing else in the class
            // depends on this figure.
            get => (string)BalanceCurrentLiabilities; 
            set => BalanceCurrentLiabilities = (CData)value;
        }

        /// <summary>
        /// 所有者权益
        /// </summary>
        [XmlElement("ownershipInterest")]
        [JsonIgnore]
        public CData OwnershipInterest { get; set; }
        
        /// <summary>
        /// 所有者权益
        /// </summary>
        [XmlIgnore]
        [JsonProperty("ownershipInterest")]
        public string JsonOwnershipInterest
        {
            // OwnershipInterest is stored as given; it is not derived from the asset and liability
            // figures above.
            get => (string)OwnershipInterest; 
            set => OwnershipInterest = (CData)value;
        }

        /// <summary>
        /// 异常增加
        /// </summary>
        [XmlElement("abnormalIncrease")]
        [JsonIgnore]
        public CData AbnormalIncrease { get; set; }
        
        /// <summary>
        /// 异常增加
        /// </summary>
        [XmlIgnore]
        [JsonProperty("abnormalIncrease")]
        public string JsonAbnormalIncrease
        {
            // This is the last figure in the class. A new figure needs both a CData property and a
            // string property, with matching XmlIgnore and JsonIgnore attributes.
            get => (string)AbnormalIncrease; 
            set => AbnormalIncrease = (CData)value;
        }
    }

    #endregion

    #region 现金流量表

    /// <summary>
    /// 现金流量表
    /// </summary>
    public class CashSheet
    {
        /// <summary>
        /// 经营活动现金流量净额
        /// </summary>
        [XmlElement("operatingNetCashFlow")]
        [JsonIgnore]
        public CData OperatingNetCashFlow { get; set; }
        
        /// <summary>
        /// 经营活动现金流量净额
        /// </summary>
        [XmlIgnore]
        [JsonProperty("operatingNetCashFlow")]
        public string JsonOperatingNetCashFlow
        {
            // CashSheet holds only this one figure, using the same CData and string pairing as
            // BalanceSheet.
            get => (string)OperatingNetCashFlow; set => OperatingNetCashFlow = (CData)value; 
        }
    }
    #endregion 

    #region 损益表

    /// <summary>
    /// 损益表
    /// </summary>
    public class ProfitLossSheet
    {
        /// <summary>
        /// 主营业收收入
        /// </summary>
        [XmlElement("mainIncome")]
        [JsonIgnore]
        public CData MainIncome { get; set; }

        /// <summary>
        /// 主营业收收入
        /// </summary>
        [XmlIgnore]
        [JsonProperty("mainIncome")]
        public string JsonMainIncome
        {
            // The string property exists only for Json.NET, which skips the CData one.
            get => (string)MainIncome; 
            set => MainIncome = (CData)value; 
        }

        /// <summary>
        /// 主营业务成本
        /// </summary>
        [XmlElement("mainCost")]
        [JsonIgnore]
        public CData MainCost { get; set; }
        
        /// <summary>
        /// 主营业务成本
        /// </summary>
        [XmlIgnore]
        [JsonProperty("mainCost")]
        public string JsonMainCost
        {
            // Cost figures are kept as text, so this class does no sign, unit or number checking.
            get => (string)MainCost; set => MainCost = (CData)value;
        }

        /// <summary>
        /// 财务费用
        /// </summary>
        [XmlElement("financialCost")]
        [JsonIgnore]
        public CData FinancialCost { get; set; }
        
        /// <summary>
        /// 财务费用
        /// </summary>
        [XmlIgnore]
        [JsonProperty("financialCost")]
        public string JsonFinancialCost
        {
            // financialCost is used as both the XML element and the JSON key.
            get => (string)FinancialCost; set => FinancialCost = (CData)value;
        }

        /// <summary>
        /// 其他支出
        /// </summary>
        [XmlElement("otherCosts")]
        [JsonIgnore]
        public CData OtherCosts { get; set; }
        
        /// <summary>
        /// 其他支出
        /// </summary>
        [XmlIgnore]
        [JsonProperty("otherCosts")]
        public string JsonOtherCosts
        {
            get => (string)OtherCosts; set => OtherCosts = (CData)value;
        }

        /// <summary>
        /// 房地产开发经营成本
        /// </summary>
        [XmlElement("developmentAndTransferCosts")]
        [JsonIgnore]
        public CData DevelopmentAndTransferCosts { get; set; }
        
        /// <summary>
        /// 房地产开发经营成本
        /// </summary>
        [XmlIgnore]
        [JsonProperty("developmentAndTransferCosts")]
        public string JsonDevelopmentAndTransferCosts
        {
            // The name developmentAndTransferCosts is shared by both formats, so the two outputs
            // stay aligned.
            get => (string)DevelopmentAndTransferCosts;
            set => DevelopmentAndTransferCosts = (CData)value;
        }

        /// <summary>
        /// 损益利润
        /// </summary>
        [XmlElement("profitLossprofit")]
        [JsonIgnore]
        public CData ProfitLossProfit { get; set; }
        
        /// <summary>
        /// 损益利润
        /// </summary>
        [XmlIgnore]
        [JsonProperty("profitLossProfit")]
        public string JsonProfitLossProfit
        {
            // The JSON key profitLossProfit and the XML element profitLossprofit differ in case,
            // so this figure appears under different names in the two outputs.
            get => (string)ProfitLossProfit; set => ProfitLossProfit = (CData)value;
        }

        /// <summary>
        /// 留存收益
        /// </summary>
        [XmlElement("profitRetainedProfits")]
        [JsonIgnore]
        public CData ProfitRetainedProfits { get; set; }
        
        /// <summary>
        /// 留存收益
        /// </summary>
        [XmlIgnore]
        [JsonProperty("profitRetainedProfits")]
        public string JsonProfitRetainedProfits
        {
            // ProfitRetainedProfits is stored as given; it is not computed from the income and
            // cost figures above.
            get => (string)ProfitRetainedProfits; set => ProfitRetainedProfits = (CData)value;
        }
    }
#endregion
}
