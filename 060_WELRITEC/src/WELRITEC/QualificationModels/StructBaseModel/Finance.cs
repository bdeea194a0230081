/*
 * Finance holds one company's financial report for a single year, with its scanned attachments,
 * and serializes it to both XML and JSON. Most figures exist in two forms: a CData property for
 * XML, and a string mirror for JSON that reads and writes through the CData property, so both
 * formats share one value. Duplicate detection and sorting both key on company name and then year.
 * CommonHelper.TypeChangeForItoT turns a generic IStructModel back into a Finance before reference
 * texts are built from its year.
 */
using Comm.Library.XML;
using WELRITEC.QualificationModels.BidFile.BidStructModel;
using WELRITEC.QualificationModels.BidFileModel;
using LinQManage.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    [Serializable]
    public class Finance : IStructModel, IBase
    {
        #region  字段部分

        /// <summary>
        /// Backing list of scanned report files. It is written as the XML array "scanFinance" but
        /// as the JSON key "scanCertificate" (see ScanCertificateList), so the two formats use
        /// different names for the same data.
        /// </summary>
        private List<TEQAttachment> scanFinance;
        private bool isSelect;
        /// <summary>
        /// Set in memory and never written to XML, because SortNo carries XmlIgnore. It still goes
        /// to JSON, since there is no JsonIgnore.
        /// </summary>
        private int sortNo;
        private string id;
        /// <summary>
        /// The year and the other figures below are kept as plain strings. Their CData properties
        /// convert on every get and set, which relies on CData converting to and from string.
        /// </summary>
        private string annual;
        private string total;
        private string operatingIncome;
        private string liabilitiesRate;
        private string currentAssets;
        private string currentLiabilities;
        private string currentRate;
        private string operatingMargin;
        private string paidUpCapital;
        private string retainedProfits;
        private string mainIncomeProfits;
        private string primeOperatingRevenue;
        private string companyName;
        private string quaType;
        #endregion

        /// <summary>
        /// 重复比对1
        /// </summary>
        public string FirstCompareStr
        {
            get
            {
                // Reads the raw field rather than the CompanyName property, so sorting compares
                // plain strings with no CData conversion.
                return companyName;
            }
        }

        /// <summary>
        /// 重复比对2
        /// </summary>
        public string SecCompareStr
        {
            get
            {
                return annual;
            }
        }

        public string XmlListName
        {
            get
            {
                // Constant name of the XML list that holds Finance entries.
                return "Finances";
            }
        }

        public string TitleName
        {
            get
            {
                // The report year doubles as the display title. If Annual is unset, the title is
                // null.
                return annual;
            }
        }

        public string ChapTerType
        {
            // Finance has no chapter type of its own and always returns an empty string.
            // QuaTypeToChapterType maps a chapter from QuaType instead.
            get { return ""; }
        }
        [XmlElement("dataVersion")]
        [JsonProperty("dataVersion")]
        public string DataVersion { get; set; }
        [XmlElement("updateTime")]
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }

        [XmlArray("scanFinance")]
        [JsonProperty("scanCertificate")]
        public List<TEQAttachment> ScanCertificateList
        {
            // The list is stored as given and is not copied, so callers that change it also change
            // this object.
            set { scanFinance = value; }
            get { return scanFinance; }
        }

        /// <summary>
        /// Left out of XML but, with no JsonIgnore, still written to JSON.
        /// </summary>
        [XmlIgnore]
        public List<TEqProjectLeaderList> ProjectLeaderList { get; set; }
        /// <summary>
        /// 重复检测
        /// </summary>
        public bool CompareIsExists(IStructModel t1, IStructModel t2)
        {
            // Both arguments must actually be Finance objects. Any other IStructModel makes these
            // casts throw InvalidCastException.
            var fina1 = (Finance)t1;
            var fina2 = (Finance)t2;
            // Two reports count as duplicates only when both the year and the company match. The
            // same company in different years is not a duplicate.
            return fina1.Annual == fina2.Annual && fina1.CompanyName == fina2.CompanyName;
        }

        /// <summary>
        /// 排序
        /// </summary>
        public int CompareSortResult(IStructModel t1, IStructModel t2)
        {
            // The same cast rule applies as in CompareIsExists: non-Finance arguments throw.
            var fina1 = (Finance)t1;
            var fina2 = (Finance)t2;
            // Ordinal comparison puts company name first. string.Compare places null before any
            // non-null name.
            var fir = string.Compare(fina1.FirstCompareStr, fina2.FirstCompareStr, StringComparison.Ordinal);
            // Ties on company fall back to the year string. For example, ("A","2020") against
            // ("A","2019") gives fir = 0, then "2020" against "2019" is positive, so 2019 sorts
            // first. Because the comparison is ordinal, year strings of different lengths would
            // sort by character rather than by number.
            return fir == 0 ? string.Compare(fina1.SecCompareStr, fina2.SecCompareStr, StringComparison.Ordinal) : fir;

        }

        public string GetRefrenceText(IStructModel iStructModels)
        {
            // The single model is wrapped in a one-item list so the shared list converter can be
            // reused. items[0] is that one converted Finance.
            var items = CommonHelper.TypeChangeForItoT<Finance>(new List<IStructModel> { iStructModels });
            // Builds a text fragment from the year. With Annual "2021" the result is
            // "2021年度财务报告的", which ends in 的 and is not a full sentence.
            return items[0].Annual + "年度财务报告的";
        }

        public string GetDownloadRefrenceText(IStructModel iStructModels)
        {
            var items = CommonHelper.TypeChangeForItoT<Finance>(new List<IStructModel> { iStructModels });
            // Builds the download-failure message for this year's report. With Annual "2021" it
            // names the 2021 report and says the server attachment may be missing.
            return items[0].Annual + "年度的财务报告，服务端附件可能丢失，请您核对后再试";
        }

        #region  属性区域
        /// <summary>
        /// Selection state only; excluded from XML but still serialized to JSON.
        /// </summary>
        [XmlIgnore]
        public bool IsSelect
        {
            set { isSelect = value; }
            get { return isSelect; }
        }
        [XmlIgnore]
        public int SortNo
        {
            set { sortNo = value; }
            get { return sortNo; }
        }

        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id
        {
            set { id = value; }
            get { return id; }
        }
        [XmlElement("annual")]
        [JsonIgnore]
        public CData Annual
        {
            // Assigning a CData to the string field converts it back to string, so the value is
            // stored unwrapped.
            set { annual = value; }
            get { return (CData)annual; }
        }
        [XmlIgnore]
        [JsonProperty("annual")]
        public string JsonAnnual
        {
            // Routes through Annual so that the JSON key "annual" and the XML element "annual"
            // share one backing field.
            set { Annual = value; }
            get { return Annual; }
        }

        [XmlIgnore]
        public double AnnualToNumber
        {
            get
            {
                // An empty or null year yields 0 without attempting to parse.
                if (!string.IsNullOrEmpty(Annual))
                {
                    double v;
                    // double.TryParse uses the current culture. For example, "2021" gives 2021.0,
                    // while text such as "2021年" fails and falls through to 0.
                    if (double.TryParse(Annual, out v))
                    {
                        return v;
                    }
                }
                // Zero stands for both "no year" and "unparseable year", so callers cannot tell
                // these two cases apart.
                return 0;
            }
        }

        [XmlElement("total")]
        [JsonIgnore]
        public CData Total
        {
            set { total = value; }
            get { return (CData)total; }
        }
        [XmlIgnore]
        [JsonProperty("total")]
        public string JsonTotal
        {
            // Like every Json* mirror in this class, the setter writes through the CData property
            // and the getter reads back through it. The string-backed mirrors (Total through
            // CompanyName) therefore never touch the backing field directly.
            set { Total = value; }
            get { return Total; }
        }
        [XmlElement("operatingIncome")]
        [JsonIgnore]
        public CData OperatingIncome
        {
            set { operatingIncome = value; }
            get { return (CData)operatingIncome; }
        }
        [XmlIgnore]
        [JsonProperty("operatingIncome")]
        public string JsonOperatingIncome
        {
            set { OperatingIncome = value; }
            get { return OperatingIncome; }
        }
        [XmlElement("liabilitiesRate")]
        [JsonIgnore]
        public CData LiabilitiesRate
        {
            set { liabilitiesRate = value; }
            get { return (CData)liabilitiesRate; }
        }
        [XmlIgnore]
        [JsonProperty("liabilitiesRate")]
        public string JsonLiabilitiesRate
        {
            set { LiabilitiesRate = value; }
            get { return LiabilitiesRate; }
        }
        [XmlElement("currentAssets")]
        [JsonIgnore]
        public CData CurrentAssets
        {
            set { currentAssets = value; }
            get { return (CData)currentAssets; }
        }
        [XmlIgnore]
        [JsonProperty("currentAssets")]
        public string JsonCurrentAssets
        {
            set { CurrentAssets = value; }
            get { return CurrentAssets; }
        }
        [XmlElement("currentLiabilities")]
        [JsonIgnore]
        public CData CurrentLiabilities
        {
            set { currentLiabilities = value; }
            get { return (CData)currentLiabilities; }
        }
        [XmlIgnore]
        [JsonProperty("currentLiabilities")]
        public string JsonCurrentLiabilities
        {
            set { CurrentLiabilities = value; }
            get { return CurrentLiabilities; }
        }
        [XmlElement("currentRate")]
        [JsonIgnore]
        public CData CurrentRate
        {
            set { currentRate = value; }
            get { return (CData)currentRate; }
        }
        [XmlIgnore]
        [JsonProperty("currentRate")]
        public string JsonCurrentRate
        {
            set { CurrentRate = value; }
            get { return CurrentRate; }
        }
        [XmlElement("operatingMargin")]
        [JsonIgnore]
        public CData OperatingMargin
        {
            set { operatingMargin = value; }
            get { return (CData)operatingMargin; }
        }
        [XmlIgnore]
        [JsonProperty("operatingMargin")]
        public string JsonOperatingMargin
        {
            set { OperatingMargin = value; }
            get { return OperatingMargin; }
        }
        [XmlElement("paidUpCapital")]
        [JsonIgnore]
        public CData PaidUpCapital
        {
            set { paidUpCapital = value; }
            get { return (CData)paidUpCapital; }
        }
        [XmlIgnore]
        [JsonProperty("paidUpCapital")]
        public string JsonPaidUpCapital
        {
            set { PaidUpCapital = value; }
            get { return PaidUpCapital; }
        }
        [XmlElement("retainedProfits")]
        [JsonIgnore]
        public CData RetainedProfits
        {
            set { retainedProfits = value; }
            get { return (CData)retainedProfits; }
        }
        [XmlIgnore]
        [JsonProperty("retainedProfits")]
        public string JsonRetainedProfits
        {
            set
            {
                // Goes through RetainedProfits, so the stored value passes through the same CData
                // conversion as the XML path.
                RetainedProfits = value;
            }
            get
            {
                return RetainedProfits;
            }
        }
        [XmlElement("primeOperatingRevenue")]
        [JsonIgnore]
        public CData PrimeOperatingRevenue
        {
            // XML element and JSON key are both "primeOperatingRevenue". The element order here
            // does not follow the field declaration order.
            set { primeOperatingRevenue = value; }
            get { return (CData)primeOperatingRevenue; }
        }
        [XmlIgnore]
        [JsonProperty("primeOperatingRevenue")]
        public string JsonPrimeOperatingRevenue
        {
            set { PrimeOperatingRevenue = value; }
            get { return PrimeOperatingRevenue; }
        }
        [XmlElement("mainIncomeProfits")]
        [JsonIgnore]
        public CData MainIncomeProfits
        {
            set { mainIncomeProfits = value; }
            get { return (CData)mainIncomeProfits; }
        }
        [XmlIgnore]
        [JsonProperty("mainIncomeProfits")]
        public string JsonMainIncomeProfits
        {
            set { MainIncomeProfits = value; }
            get { return MainIncomeProfits; }
        }
        [XmlElement("companyName")]
        [JsonIgnore]
        public CData CompanyName
        {
            // This backing field also feeds FirstCompareStr, so changing the company name changes
            // both duplicate checks and sort order.
            set { companyName = value; }
            get { return (CData)companyName; }
        }
        [XmlIgnore]
        [JsonProperty("companyName")]
        public string JsonCompanyName
        {
            set { CompanyName = value; }
            get { return CompanyName; }
        }
        [XmlElement("quaType")]
        [JsonProperty("quaType")]
        public string QuaType
        {
            // Plain string in both formats. It is the key that QuaTypeToChapterType looks up.
            set { quaType = value; }
            get { return quaType; }
        }

        /// <summary>
        /// From here on, figures are auto-properties holding the CData itself rather than a string
        /// field. Their XML and JSON names are lowercase ("quickassets"), unlike the camel-case
        /// names above.
        /// </summary>
        [XmlElement("quickassets")]
        [JsonIgnore]
        public CData QuickAssets { get; set; }
        [XmlIgnore]
        [JsonProperty("quickassets")]
        public string JsonQuickAssets
        {
            // An explicit cast wraps the incoming JSON string into a new CData before it is
            // stored.
            set { QuickAssets = (CData)value; }
            get { return QuickAssets; }
        }

        [XmlElement("totalcost")]
        [JsonIgnore]
        public CData TotalCost { get; set; }
        [XmlIgnore]
        [JsonProperty("totalcost")]
        public string JsonTotalCost
        {
            set { TotalCost = (CData)value; }
            get { return TotalCost; }
        }


        /// <summary>
        /// Single attachment separate from the scanned list. It is serialized under the same name
        /// in both XML and JSON.
        /// </summary>
        private TEQAttachment attachmentFileWithSign;

        [XmlElement("attachmentFileWithSign")]
        [JsonProperty("attachmentFileWithSign")]
        public TEQAttachment AttachmentFileWithSign
        {
            get { return attachmentFileWithSign; }
            set { attachmentFileWithSign = value; }
        }

        private string auditStatus;


        /// <summary>
        /// Plain string written to both XML and JSON without CData wrapping.
        /// </summary>
        [XmlElement("auditStatus")]
        [JsonProperty("auditStatus")]
        public string AuditStatus
        {
            get { return auditStatus; }
            set { auditStatus = value; }
        }

        [XmlElement("netWorth")]
        [JsonIgnore]
        public CData NetWorth { get; set; }

        [XmlIgnore]
        [JsonProperty("netWorth")]
        public string JsonNetWorth
        {
            // Same pattern as QuickAssets: the JSON setter wraps the string and the getter unwraps
            // it.
            set { NetWorth = (CData)value; }
            get { return NetWorth; }
        }

        [XmlElement("fixedAssets")]
        [JsonIgnore]
        public CData FixedAssets { get; set; }

        [XmlIgnore]
        [JsonProperty("fixedAssets")]
        public string JsonFixedAssets
        {
            set { FixedAssets = (CData)value; }
            get { return FixedAssets; }
        }

        [XmlElement("netCashFlow")]
        [JsonIgnore]
        public CData NetCashFlow { get; set; }

        [XmlIgnore]
        [JsonProperty("netCashFlow")]
        public string JsonNetCashFlow
        {
            set { NetCashFlow = (CData)value; }
            get { return NetCashFlow; }
        }
        /// <summary>
        /// Registered capital is stored separately from PaidUpCapital. The two are independent
        /// values and neither is derived from the other.
        /// </summary>
        [XmlElement("registeredCapital")]
        [JsonIgnore]
        public CData RegisteredCapital { get; set; }

        [XmlIgnore]
        [JsonProperty("registeredCapital")]
        public string JsonRegisteredCapital
        {
            set { RegisteredCapital = (CData)value; }
            get { return RegisteredCapital; }
        }
        [XmlElement("returnOnEquity")]
        [JsonIgnore]
        public CData ReturnOnEquity { get; set; }

        [XmlIgnore]
        [JsonProperty("returnOnEquity")]
        public string JsonReturnOnEquity
        {
            set { ReturnOnEquity = (CData)value; }
            get { return ReturnOnEquity; }
        }

        [XmlElement("returnOnTotalAsset")]
        [JsonIgnore]
        public CData ReturnOnTotalAsset { get; set; }

        [XmlIgnore]
        [JsonProperty("returnOnTotalAsset")]
        public string JsonReturnOnTotalAsset
        {
            set { ReturnOnTotalAsset = (CData)value; }
            get { return ReturnOnTotalAsset; }
        }
        [XmlElement("quickRatio")]
        [JsonIgnore]
        public CData QuickRatio { get; set; }

        [XmlIgnore]
        [JsonProperty("quickRatio")]
        public string JsonQuickRatio
        {
            set { QuickRatio = (CData)value; }
            get { return QuickRatio; }
        }

        [XmlElement("totalliabilities")]
        [JsonIgnore]
        public CData TotalLiabilities { get; set; }

        [XmlIgnore]
        [JsonProperty("totalliabilities")]
        public string JsonTotalLiabilities
        {
            // XML and JSON both use the lowercase name "totalliabilities" for this value.
            set { TotalLiabilities = (CData)value; }
            get { return TotalLiabilities; }
        }

        /// <summary>
        /// The XML element is "profitLossprofit" with a lowercase p, while the JSON key on
        /// JsonTotalProfitLossProfit is "profitLossProfit". A renaming tool that treats these as
        /// the same name would break one of the formats.
        /// </summary>
        [XmlElement("profitLossprofit")]
        [JsonIgnore]
        public CData TotalProfitLossProfit { get; set; }

        [XmlIgnore]
        [JsonProperty("profitLossProfit")]
        public string JsonTotalProfitLossProfit
        {
            set { TotalProfitLossProfit = (CData)value; }
            get { return TotalProfitLossProfit; }
        }
        [XmlElement("profitRatio")]
        [JsonIgnore]
        public CData ProfitRatio { get; set; }

        [XmlIgnore]
        [JsonProperty("profitRatio")]
        public string JsonProfitRatio
        {
            set { ProfitRatio = (CData)value; }
            get { return ProfitRatio; }
        }
        [XmlElement("noCurrentAssets")]
        [JsonIgnore]
        public CData NoCurrentAssets { get; set; }

        [XmlIgnore]
        [JsonProperty("noCurrentAssets")]
        public string JsonNoCurrentAssets
        {
            set { NoCurrentAssets = (CData)value; }
            get { return NoCurrentAssets; }
        }
        [XmlElement("noCurrentLiabilities")]
        [JsonIgnore]
        public CData NoCurrentLiabilities { get; set; }

        [XmlIgnore]
        [JsonProperty("noCurrentLiabilities")]
        public string JsonNoCurrentLiabilities
        {
            set { NoCurrentLiabilities = (CData)value; }
            get { return NoCurrentLiabilities; }
        }
        [XmlElement("endCashAndCashEquivalentsBalance")]
        [JsonIgnore]
        public CData EndCashAndCashEquivalentsBalance { get; set; }

        [XmlIgnore]
        [JsonProperty("endCashAndCashEquivalentsBalance")]
        public string JsonEndCashAndCashEquivalentsBalance
        {
            set { EndCashAndCashEquivalentsBalance = (CData)value; }
            get { return EndCashAndCashEquivalentsBalance; }
        }
        /// <summary>
        /// The three nested statement objects use capitalised XML element names but camel-case JSON
        /// keys. They are not CData and have no Json* mirror.
        /// </summary>
        [XmlElement("BalanceSheet")]
        [JsonProperty("balanceSheet")]
        public BalanceSheet BalanceSheet { get; set; }

        [XmlElement("ProfitLossSheet")]
        [JsonProperty("profitLossSheet")]
        public ProfitLossSheet ProfitLossSheet { get; set; }

        /// <summary>
        /// Null when no cash-flow statement is attached. Nothing in this class creates these sheet
        /// objects.
        /// </summary>
        [XmlElement("CashSheet")]
        [JsonProperty("cashSheet")]
        public CashSheet CashSheet { get; set; }

        /// <summary>
        /// 负 债
        /// </summary>
        [XmlElement("liabilities")]
        [JsonProperty("liabilities")]
        public string Liabilities { get; set; }

        /// <summary>
        /// 销 售 收 入
        /// </summary>
        [XmlElement("income")]
        [JsonProperty("income")]
        public string Income { get; set; }

        /// <summary>
        /// 主 营 利 润
        /// </summary>
        [XmlElement("mainIncome")]
        [JsonProperty("mainIncome")]
        public string MainIncome { get; set; }

        /// <summary>
        /// 净 利 润
        /// </summary>
        [XmlElement("profit")]
        [JsonProperty("profit")]
        public string Profit { get; set; }

        /// <summary>
        /// 文件类型对应的章节类型（quaType 不在 ChapterTypeConsts.quaTypeDic 中时为空）
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string QuaTypeToChapterType
        {
            // Looks up the chapter type for QuaType, returning an empty string when QuaType is
            // null or not a key in quaTypeDic. It never returns null.
            get
            {
                string qt = string.Empty;
                // The null check comes first so that ContainsKey is never called with a null key.
                // The lookup is a check followed by an indexer read, which is two dictionary
                // lookups per call.
                if (QuaType != null && WELRITEC.BaseModel.BidFile.ChapterTypeConsts.quaTypeDic.ContainsKey(QuaType))
                    qt = WELRITEC.BaseModel.BidFile.ChapterTypeConsts.quaTypeDic[QuaType];
                return qt;
            }
        }
        #endregion
    }
}
