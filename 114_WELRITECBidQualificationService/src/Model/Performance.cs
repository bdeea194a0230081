/*
 * Models one company performance record and a goods line-item type, both plain data holders whose
 * string properties map to JSON keys and XML elements by attribute. Performance follows the same
 * pattern as the other qualification models: selection and sort state kept out of XML, a
 * QuaTypeToChapterType lookup through a shared table, and a read-only DateTime view parsed on
 * demand from the SingningDate string. Each record holds attachments as a list and nested details
 * as a PerformanceDetailsList object. GoodsDetail carries only XML attributes, so JSON falls back
 * to its C# property names.
 */
using WELRITEC.BaseModel.BidFile;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BidQualificationService.Model
{
    /// <summary>
    /// 企业业绩
    /// </summary>
    [Serializable]
    public class Performance
    {
        /// <summary>
        /// Selection flag kept out of XML by [XmlIgnore]; Newtonsoft still writes it under the name
        /// IsSelect by default.
        /// </summary>
        bool isSelect;
        [XmlIgnore]
        public bool IsSelect
        {
            get { return isSelect; }
            set { isSelect = value; }
        }

        /// <summary>
        /// Ordering number, excluded from XML; it stays 0 until assigned.
        /// </summary>
        int sortNo;
        [XmlIgnore]
        public int SortNo
        {
            get { return sortNo; }
            set { sortNo = value; }
        }

        /// <summary>
        /// 业绩ID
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
        /// 采购单位
        /// </summary>
        string purchasingUnit;
        [JsonProperty("purchasingUnit")]
        [XmlElement("purchasingUnit")]
        public string PurchasingUnit
        {
            get { return purchasingUnit; }
            set { purchasingUnit = value; }
        }

        /// <summary>
        /// 合作伙伴
        /// </summary>
        string partner;
        [JsonProperty("partner")]
        [XmlElement("partner")]
        public string Partner
        {
            get { return partner; }
            set { partner = value; }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        string projectName;
        [XmlElement("projectName")]
        [JsonProperty("projectName")]
        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        /// <summary>
        /// 签订日期
        /// </summary>
        string singningDate;
        [XmlElement("singningDate")]
        [JsonProperty("singningDate")]
        public string SingningDate
        {
            get { return singningDate; }
            set { singningDate = value; }
        }

        /// <summary>
        /// Backing field overwritten on every read of SingningDateOfDateTime, so it only ever holds
        /// the most recent parse result.
        /// </summary>
        DateTime singningDateOfDateTime;
        [XmlIgnore]
        public DateTime SingningDateOfDateTime
        {
            get
            {
                // Parses singningDate on every read with DateTime.TryParse under the current
                // culture. A null, empty or unparseable string yields new DateTime(), which is
                // DateTime.MinValue, instead of throwing. For example, an ISO year-month-day
                // string parses to midnight on that day, while "n/a" returns MinValue.
                if (!DateTime.TryParse(singningDate, out singningDateOfDateTime))
                    singningDateOfDateTime = new DateTime();

                return singningDateOfDateTime;
            }
        }

        /// <summary>
        /// 成交总额
        /// </summary>
        string singningTotal;
        [XmlElement("singningTotal")]
        [JsonProperty("singningTotal")]
        public string SingningTotal
        {
            get { return singningTotal; }
            set { singningTotal = value; }
        }

        /// <summary>
        /// 采购人
        /// </summary>
        string purchaser;
        [XmlElement("purchaser")]
        [JsonProperty("purchaser")]
        public string Purchaser
        {
            get { return purchaser; }
            set { purchaser = value; }
        }

        /// <summary>
        /// 联系方式
        /// </summary>
        string purchaserPhone;
        [XmlElement("purchaserPhone")]
        [JsonProperty("purchaserPhone")]
        public string PurchaserPhone
        {
            get { return purchaserPhone; }
            set { purchaserPhone = value; }
        }

        /// <summary>
        /// 资质类型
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
        /// Same lookup as on the other models: the quaTypeDic entry for quaType, or an empty string
        /// when quaType is null or not a key; the null check guards the dictionary lookup.
        /// </summary>
        public string QuaTypeToChapterType
        {
            get
            {
                string qt = string.Empty;
                if (quaType != null && ChapterTypeConsts.quaTypeDic.ContainsKey(quaType))
                    qt = ChapterTypeConsts.quaTypeDic[quaType];
                return qt;
            }
        }

        /// <summary>
        /// 业绩附件集合
        /// </summary>
        [XmlArray("scanSingning")]
        [JsonProperty("scanSingningList")]
        public List<AttachmentFileWithSign> ScanSingningList
        {
            // Returns the stored list without copying; it is null until assigned.
            get { return scanSingningList; }
            set { scanSingningList = value; }
        }
        /// <summary>
        /// Backing list for ScanSingningList; the JSON key scanSingningList and the XML array name
        /// scanSingning differ.
        /// </summary>
        List<AttachmentFileWithSign> scanSingningList;

        /// <summary>
        /// 审核状态0，未审核；1，已审核
        /// </summary>
        string auditStatus;
        [JsonProperty("auditStatus")]
        [XmlElement("auditStatus")]
        public string AuditStatus
        {
            get { return auditStatus; }
            set { auditStatus = value; }
        }

        [XmlElement("detailsList")]
        [JsonProperty("detailsList")]
        public PerformanceDetailsList DetailsList
        {
            get { return detailsList; }
            set { detailsList = value; }
        }
        /// <summary>
        /// Explicitly null until assigned, so code reading DetailsList must handle a record that
        /// has no details object.
        /// </summary>
        PerformanceDetailsList detailsList = null;
    }

    /// <summary>
    /// 商品明细列表
    /// </summary>
    [XmlType("detail")]
    public class GoodsDetail
    {
        /// <summary>
        /// Because of [XmlType("detail")], a GoodsDetail serialized as an array item gets the
        /// element name detail. With no JSON attributes, Newtonsoft maps it by the property names
        /// GoodsName, GoodsUnit and GoodsQuantity.
        /// </summary>
        bool isSelect;
        [XmlIgnore]
        public bool IsSelect
        {
            get { return isSelect; }
            set { isSelect = value; }
        }

        /// <summary>
        /// Ordering number excluded from XML; it defaults to 0.
        /// </summary>
        int sortNo;
        [XmlIgnore]
        public int SortNo
        {
            get { return sortNo; }
            set { sortNo = value; }
        }

        string goodsName;
        [XmlElement("goodsName")]
        public string GoodsName
        {
            get { return goodsName; }
            set { goodsName = value; }
        }

        /// <summary>
        /// 单位
        /// </summary>
        string goodsUnit;
        [XmlElement("goodsUnit")]
        public string GoodsUnit
        {
            get { return goodsUnit; }
            set { goodsUnit = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        string goodsQuantity;
        /// <summary>
        /// Quantity is a string and is not parsed or checked as a number here.
        /// </summary>
        [XmlElement("goodsQuantity")]
        public string GoodsQuantity
        {
            get { return goodsQuantity; }
            set { goodsQuantity = value; }
        }

    }
}
