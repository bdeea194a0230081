/*
 * Holds one company financial-statement record as a plain data object. Its string properties are
 * bound to JSON keys through Newtonsoft attributes and to XML elements through XmlSerializer
 * attributes, so one instance can round-trip through either format. Every amount and ratio is kept
 * as the string supplied, with no parsing or cross-checking between fields. IsSelect and SortNo
 * carry selection and ordering state that is kept out of XML. QuaTypeToChapterType derives a
 * string from QuaType through a shared lookup table.
 */
using WELRITEC.BaseModel.BidFile;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BidQualificationService.Model
{
    /// <summary>
    /// 财务状况
    /// </summary>
    [Serializable]
    public class Finance
    {
        /// <summary>
        /// Selection flag that [XmlIgnore] keeps out of XML; it has no JSON attribute, so
        /// Newtonsoft still writes it under the property name IsSelect by default.
        /// </summary>
        bool isSelect;
        [XmlIgnore]
        public bool IsSelect
        {
            get { return isSelect; }
            set { isSelect = value; }
        }

        /// <summary>
        /// Ordering number, excluded from XML like IsSelect; it stays 0 until a caller assigns it.
        /// </summary>
        int sortNo;
        [XmlIgnore]
        public int SortNo
        {
            get { return sortNo; }
            set { sortNo = value; }
        }

        /// <summary>
        /// 财务ID
        /// </summary>
        string id;
        [JsonProperty("id")]
        [XmlElement("id")]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 财务年度年份
        /// </summary>
        string annual;
        [XmlElement("annual")]
        [JsonProperty("annual")]
        public string Annual
        {
            get { return annual; }
            set { annual = value; }
        }

        /// <summary>
        /// 资产总计
        /// </summary>
        string total;
        [XmlElement("total")]
        [JsonProperty("total")]
        public string Total
        {
            get { return total; }
            set { total = value; }
        }

        /// <summary>
        /// 负 债
        /// </summary>
        string liabilities;
        [JsonProperty("liabilities")]
        [XmlElement("liabilities")]
        public string Liabilities
        {
            get { return liabilities; }
            set { liabilities = value; }
        }

        /// <summary>
        /// 销 售 收 入
        /// </summary>
        string income;
        [XmlElement("income")]
        [JsonProperty("income")]
        public string Income
        {
            get { return income; }
            set { income = value; }
        }

        /// <summary>
        /// 主 营 利 润
        /// </summary>
        string mainIncome;
        [JsonProperty("mainIncome")]
        [XmlElement("mainIncome")]
        public string MainIncome
        {
            get { return mainIncome; }
            set { mainIncome = value; }
        }

        /// <summary>
        /// 净 利 润
        /// </summary>
        string profit;
        [XmlElement("profit")]
        [JsonProperty("profit")]
        public string Profit
        {
            get { return profit; }
            set { profit = value; }
        }

        /// <summary>
        /// 资产负债率
        /// </summary>
        string liabilitiesRate;
        /// <summary>
        /// Stored exactly as supplied and never computed from Liabilities and Total, so changing
        /// either of those leaves this value as it was.
        /// </summary>
        [JsonProperty("liabilitiesRate")]
        [XmlElement("liabilitiesRate")]
        public string LiabilitiesRate
        {
            get { return liabilitiesRate; }
            set { liabilitiesRate = value; }
        }

        /// <summary>
        /// 流动资产总额
        /// </summary>
        string currentAssets;
        [XmlElement("currentAssets")]
        [JsonProperty("currentAssets")]
        public string CurrentAssets
        {
            get { return currentAssets; }
            set { currentAssets = value; }
        }

        /// <summary>
        /// 流动负债总额
        /// </summary>
        string currentLiabilities;
        [JsonProperty("currentLiabilities")]
        [XmlElement("currentLiabilities")]
        public string CurrentLiabilities
        {
            get { return currentLiabilities; }
            set { currentLiabilities = value; }
        }

        /// <summary>
        /// 流动比率
        /// </summary>
        string currentRate;
        /// <summary>
        /// Kept independently of CurrentAssets and CurrentLiabilities; nothing in this class
        /// derives one of these three from the others.
        /// </summary>
        [JsonProperty("currentRate")]
        [XmlElement("currentRate")]
        public string CurrentRate
        {
            get { return currentRate; }
            set { currentRate = value; }
        }

        /// <summary>
        /// 经营增长率
        /// </summary>
        string operatingMargin;
        [XmlElement("operatingMargin")]
        [JsonProperty("operatingMargin")]
        public string OperatingMargin
        {
            get { return operatingMargin; }
            set { operatingMargin = value; }
        }

        /// <summary>
        /// 实收资本
        /// </summary>
        string paidUpCapital;
        [XmlElement("paidUpCapital")]
        [JsonProperty("paidUpCapital")]
        public string PaidUpCapital
        {
            get { return paidUpCapital; }
            set { paidUpCapital = value; }
        }

        /// <summary>
        /// 留存收益
        /// </summary>
        string retainedProfits;
        [XmlElement("retainedProfits")]
        [JsonProperty("retainedProfits")]
        public string RetainedProfits
        {
            get { return retainedProfits; }
            set { retainedProfits = value; }
        }

        /// <summary>
        /// 主营业务利润率
        /// </summary>
        string mainIncomeProfits;
        [JsonProperty("mainIncomeProfits")]
        [XmlElement("mainIncomeProfits")]
        public string MainIncomeProfits
        {
            get { return mainIncomeProfits; }
            set { mainIncomeProfits = value; }
        }

        /// <summary>
        /// 企业名称
        /// </summary>
        string companyName;
        [XmlElement("companyName")]
        [JsonProperty("companyName")]
        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        /// <summary>
        /// 企业文件类型
        /// 0：营业执照，1：企业资质，2：资质证书，3：财务报表，4：商业类型
        /// </summary>
        string quaType;
        [JsonProperty("quaType")]
        [XmlElement("quaType")]
        public string QuaType
        {
            get { return quaType; }
            set { quaType = value; }
        }

        /// <summary>
        /// Read-only: looks quaType up in ChapterTypeConsts.quaTypeDic and returns the mapped
        /// string, or an empty string otherwise. Because it has no setter, XmlSerializer skips it,
        /// while Newtonsoft still emits it when serializing.
        /// </summary>
        public string QuaTypeToChapterType
        {
            get
            {
                string qt = string.Empty;
                // The null test runs first so the dictionary is never queried with a null key. For
                // example, quaType null gives "" without any lookup, and a quaType that is not a
                // key in the table also gives "".
                if (quaType != null && ChapterTypeConsts.quaTypeDic.ContainsKey(quaType))
                    qt = ChapterTypeConsts.quaTypeDic[quaType];
                return qt;
            }
        }

        /// <summary>
        /// 财务附件集合
        /// </summary>
        [JsonProperty("scanFinanceList")]
        [XmlArray("scanFinance")]
        public List<AttachmentFileWithSign> ScanFinance
        {
            // Returns the stored list itself; it stays null unless something assigns it, including
            // a deserializer, so callers must null-check before iterating.
            get { return scanFinance; }
            set { scanFinance = value; }
        }
        /// <summary>
        /// Backing list for ScanFinance; the JSON key is scanFinanceList while the XML array
        /// element is scanFinance, so the two formats name the same data differently.
        /// </summary>
        List<AttachmentFileWithSign> scanFinance;

        /// <summary>
        /// 添加扫描件不带电子签名
        /// </summary>
        [JsonProperty("attachmentFileWithSign")]
        [XmlElement("attachmentFileWithSign")]
        public AttachmentFileWithSign AttachmentFileWithSign
        {
            get { return attachmentFileWithSign; }
            set { attachmentFileWithSign = value; }
        }
        /// <summary>
        /// Backing field for a single attachment kept apart from ScanFinance; the property reuses
        /// the name of its type AttachmentFileWithSign, which C# permits.
        /// </summary>
        AttachmentFileWithSign attachmentFileWithSign;

        /// <summary>
        /// 审核状态0，未审核；1，已审核
        /// </summary>
        string auditStatus;
        /// <summary>
        /// Held as a string, so codes other than the documented 0 and 1 pass through unvalidated.
        /// </summary>
        [XmlElement("auditStatus")]
        [JsonProperty("auditStatus")]
        public string AuditStatus
        {
            get { return auditStatus; }
            set { auditStatus = value; }
        }
    }
}
