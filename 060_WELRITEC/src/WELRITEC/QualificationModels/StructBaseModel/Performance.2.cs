/*
 * Holds one project or contract record, with purchasing unit, partner, project name, signing date,
 * amounts and many descriptive fields, and serialises it in two formats. The XmlSerializer reads
 * and writes the CData-typed properties under their XmlElement names. Newtonsoft.Json uses the
 * paired Json-prefixed string properties, which forward to the same storage, so one set of values
 * sits behind both formats. Read-only helpers turn stored date and amount text into numbers (dates
 * as yyyyMMdd values) and map status codes such as "01" to Chinese display labels. Through
 * IStructModel the class supplies duplicate detection on five key fields and a two-key ordinal
 * sort, and it throws on the reference-text calls. Every CData property relies on CData converting
 * implicitly to and from string to bridge its string field or stored value.
 */
using System;
using System.Collections.Generic;
using Comm.Library.XML;
using System.Xml.Serialization;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using LinQManage.Models;
using Newtonsoft.Json;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    /// <summary>
    /// Each text field is declared twice: a CData property marked XmlElement and JsonIgnore, and a
    /// Json-prefixed string property marked XmlIgnore and JsonProperty that reads and writes
    /// through it. A new field needs both halves, or the XML and JSON output will diverge for it.
    /// </summary>
    [Serializable]
    public class Performance : IStructModel
    {
        /// <summary>
        /// Backing for SortNo, which XmlSerializer skips; neither CompareIsExists nor
        /// CompareSortResult reads it.
        /// </summary>
        private int sortNo;
        private string purchasingUnit;
        private string partner;
        private string projectName;
        /// <summary>
        /// Raw signing-date text. SingningDateOfDateTime and SingningDateToNumber re-parse it on
        /// every read, so whatever format is stored here decides what they return.
        /// </summary>
        private string singningDate;
        /// <summary>
        /// Scratch target of the TryParse in SingningDateOfDateTime, overwritten on each read;
        /// nothing else in the class reads it.
        /// </summary>
        private DateTime singningDateOfDateTime;
        private string endTime;
        /// <summary>
        /// Scratch target of the TryParse in EndDateOfEndTime, overwritten on each read in the same
        /// way.
        /// </summary>
        private DateTime endDateOfEndTime;
        /// <summary>
        /// The amount is kept as text. CompareIsExists matches it as an exact string, so "100" and
        /// "100.00" count as different, while SingningTotalToNumber reads both as 100.
        /// </summary>
        private string singningTotal;
        private string purchaser;
        private string purchaserPhone;
        private string quaType;
        /// <summary>
        /// Null until assigned; the class never creates the list itself.
        /// </summary>
        private List<TEQAttachment> scanSingningList;
        private string auditStatus;
        /// <summary>
        /// Starts as an empty string, and the IsAttachment getter maps a later null back to empty
        /// as well.
        /// </summary>
        private string isAttachment = "";
        /// <summary>
        /// Null until set; no code in this class creates the details list.
        /// </summary>
        private PerformanceDetail.PerformanceDetailsList detailsList = null;
        private string status;
        /// <summary>
        /// Primary key for CompareSortResult. Nothing in this class assigns it or derives it from
        /// the other fields.
        /// </summary>
        public string FirstCompareStr { get; set; }
        /// <summary>
        /// Tie-breaker for CompareSortResult, read only when both FirstCompareStr values compare
        /// equal.
        /// </summary>
        public string SecCompareStr { get; set; }

        /// <summary>
        /// Fixed name "Performances". Because it is get-only, XmlSerializer does not write it.
        /// </summary>
        public string XmlListName
        {
            get { return "Performances"; }
        }

        public string TitleName { get; set; }


        /// <summary>
        /// DataVersion, UpdateTime and Id are plain strings with the same name in XML and JSON, so
        /// unlike the CData fields they need no Json twin.
        /// </summary>
        [XmlElement("dataVersion")]
        [JsonProperty("dataVersion")]
        public string DataVersion { get; set; }

        [XmlElement("updateTime")]
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }
        /// <summary>
        /// Excluded from XML only. With no JsonIgnore it still takes part in JSON under its default
        /// name, unless the JSON settings change that.
        /// </summary>
        [XmlIgnore]
        public bool IsSelect { get; set; }

        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }


        /// <summary>
        /// Like IsSelect, kept out of XML but not marked JsonIgnore, so JSON still includes it
        /// under default settings.
        /// </summary>
        [XmlIgnore]
        public List<TEqProjectLeaderList> ProjectLeaderList { get; set; }

        /// <summary>
        /// Casts both arguments to Performance, so any other IStructModel throws
        /// InvalidCastException, and a null argument throws NullReferenceException at the first
        /// field access. Two records count as the same only when partner, purchasing unit, total,
        /// signing date and project name all compare equal with ==. Every other field is ignored,
        /// including Id and attachments, so two rows that differ only in ProjectManager are treated
        /// as duplicates.
        /// </summary>
        public bool CompareIsExists(IStructModel t1, IStructModel t2)
        {
            var local = (Performance)t1;
            var str = (Performance)t2;
            //SortNo 使用该字段对对象进行排序，在比较时，不进行相应数字的统计

            if (local.Partner == str.Partner && local.PurchasingUnit == str.PurchasingUnit
                && local.SingningTotal == str.SingningTotal && local.SingningDate == str.SingningDate
                 && local.ProjectName == str.ProjectName)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Orders by FirstCompareStr, then by SecCompareStr when the first keys tie, both with
        /// ordinal character-code comparison. This is case-sensitive and not numeric. A null key
        /// sorts before any non-null key, and two nulls tie. Non-Performance arguments throw
        /// InvalidCastException, as in CompareIsExists.
        /// </summary>
        public int CompareSortResult(IStructModel t1, IStructModel t2)
        {
            var c = (Performance)t1;
            var l = (Performance)t2;
            var compareResult = string.Compare(c.FirstCompareStr, l.FirstCompareStr, StringComparison.Ordinal);
            // Example: ("A","2") against ("A","10") ties on "A". Then '2' is greater than '1', so
            // the result is positive and ("A","10") sorts first.
            return compareResult == 0 ? string.Compare(c.SecCompareStr, l.SecCompareStr, StringComparison.Ordinal) : compareResult;
        }

        /// <summary>
        /// Throws NotSupportedException unconditionally, so callers must not ask this model for
        /// reference text.
        /// </summary>
        public string GetRefrenceText(IStructModel tModel)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The download variant also throws unconditionally, like GetRefrenceText.
        /// </summary>
        public string GetDownloadRefrenceText(IStructModel tModel)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Appears in XML only; JSON ignores it. The getter never returns null: null and empty both
        /// come back as "".
        /// </summary>
        [XmlElement("isAttachment")]
        [JsonIgnore]
        public string IsAttachment
        {
            get
            {
                if (string.IsNullOrEmpty(isAttachment))
                {
                    return "";
                }
                else
                    return isAttachment;
            }
            set
            {
                isAttachment = value;
            }
        }
        //业绩
        [XmlIgnore]
        public int SortNo
        {
            get
            {
                return sortNo;
            }
            set
            {
                sortNo = value;
            }
        }

        /// <summary>
        /// Plain string with the same name in both formats, so it needs no CData/Json pair.
        /// </summary>
        [XmlElement("chapterType")]
        [JsonProperty("chapterType")]
        public string ChapterType { get; set; }
        //purchasingUnit  采购单位 
        [XmlElement("purchasingUnit")]
        [JsonIgnore]
        public CData PurchasingUnit
        {
            // The string field converts implicitly to CData here and back again in the setter, so
            // the XML view and JsonPurchasingUnit share this single field.
            get
            {

                return purchasingUnit;
            }
            set
            {
                purchasingUnit = value;
            }
        }

        /// <summary>
        /// JSON face of PurchasingUnit. It goes through the CData property, so a value set from
        /// JSON appears in XML output and the reverse; every Json-prefixed property below follows
        /// the same pairing.
        /// </summary>
        [XmlIgnore]
        [JsonProperty("purchasingUnit")]
        public string JsonPurchasingUnit
        {
            get
            {

                return PurchasingUnit;
            }
            set
            {
                PurchasingUnit = value;
            }
        }

        //partner 承建单位
        [XmlElement("partner")]
        [JsonIgnore]
        public CData Partner
        {
            // Partner is one of the five fields CompareIsExists matches on, so changing it changes
            // which records count as duplicates.
            get
            {

                return partner;
            }
            set
            {
                partner = value;
            }

        }

        [XmlIgnore]
        [JsonProperty("partner")]
        public string JsonPartner
        {
            get
            {

                return Partner;
            }
            set
            {
                Partner = value;
            }
        }

        //projectName 项目名称
        [XmlElement("projectName")]
        [JsonIgnore]
        public CData ProjectName
        {
            // ProjectName is also a CompareIsExists key; a whitespace difference alone is enough
            // for two records not to match.
            get
            {

                return projectName;
            }
            set
            {
                projectName = value;
            }
        }

        [XmlIgnore]
        [JsonProperty("projectName")]
        public string JsonProjectName
        {
            get
            {

                return ProjectName;
            }
            set
            {
                ProjectName = value;
            }
        }

        //singningDate 交验日期 DateTime
        [XmlElement("singningDate")]
        [JsonIgnore]
        public CData SingningDate
        {
            get
            {

                return singningDate;
            }
            // Setting this changes what SingningDateOfDateTime and SingningDateToNumber return on
            // their next read, because both re-parse the field rather than keeping an earlier
            // result.
            set
            {
                singningDate = value;
            }
        }

        /// <summary>
        /// JSON carries the same raw date text as XML; nothing reformats the date between the two
        /// formats.
        /// </summary>
        [XmlIgnore]
        [JsonProperty("singningDate")]
        public string JsonSingningDate
        {
            get
            {

                return SingningDate;
            }
            set
            {
                SingningDate = value;
            }
        }

        /// <summary>
        /// Turns the signing date into a sortable number by formatting the parsed date as yyyyMMdd,
        /// so "2021-03-15" gives 20210315. Text that does not parse falls back to
        /// default(DateTime), which formats as "00010101" and yields 10101, not 0. The other date
        /// helpers (StartTimeToNumber, ContractTimeToNumber, ExecutionDateToNumber) return 0 for
        /// bad text instead.
        /// </summary>
        [XmlIgnore]
        public Double SingningDateToNumber
        {
            get
            {
                DateTime d = SingningDateOfDateTime;
                Double result;
                // The 0 below is returned only if the formatted text itself fails to parse as a
                // double.
                if (Double.TryParse(SingningDateOfDateTime.ToString("yyyyMMdd"), out result))
                {
                    return result;
                }
                return 0;
            }
        }


        /// <summary>
        /// Parses singningDate with DateTime.TryParse under the current culture on every read, so
        /// ambiguous text such as day/month order can give different dates under different regional
        /// settings. Null, empty or unparsable text gives 0001-01-01.
        /// </summary>
        [XmlIgnore]
        public DateTime SingningDateOfDateTime
        {
            get
            {
                // TryParse writes straight into the field. The property has no setter, so this
                // read is the only place that changes the field.
                if (!DateTime.TryParse(singningDate, out singningDateOfDateTime))
                    singningDateOfDateTime = default(DateTime);
                return singningDateOfDateTime;
            }
        }


        //endTime 项目实际竣工日期
        [XmlElement("endTime")]
        [JsonIgnore]
        public CData EndTime
        {
            get
            {

                return endTime;
            }
            // EndDateOfEndTime re-parses on each read, so a change made here shows there at once.
            set
            {
                endTime = value;
            }
        }

        [XmlIgnore]
        [JsonProperty("endTime")]
        public string JsonEndTime
        {
            get
            {

                return EndTime;
            }
            set
            {
                EndTime = value;
            }
        }

        /// <summary>
        /// Same parse as SingningDateOfDateTime, applied to endTime: current culture, and
        /// 0001-01-01 on failure. No numeric yyyyMMdd helper exists for this date.
        /// </summary>
        [XmlIgnore]
        public DateTime EndDateOfEndTime
        {
            get
            {
                if (!DateTime.TryParse(endTime, out endDateOfEndTime))
                    endDateOfEndTime = default(DateTime);
                return endDateOfEndTime;
            }
        }

        [XmlElement("singningTotal")]
        [JsonProperty("singningTotal")]
        public string SingningTotal
        {
            get
            {
                return singningTotal;
            }
            // No validation: any text is kept, and SingningTotalToNumber decides later whether it
            // counts as a number.
            set
            {
                singningTotal = value;
            }
        }

        /// <summary>
        /// Reads the amount with double.TryParse under the current culture. Null, empty and
        /// unparsable text all give 0, so a real 0 cannot be told apart from a missing value. Under
        /// an en-US culture "1,234.5" gives 1234.5, while text with a unit suffix gives 0.
        /// </summary>
        [XmlIgnore]
        public double SingningTotalToNumber
        {
            get
            {
                if (!string.IsNullOrEmpty(SingningTotal))
                {
                    double result;
                    if (double.TryParse(SingningTotal, out result))
                    {
                        return result;
                    }
                    return 0;
                }
                return 0;
            }
        }


        //purchaser 甲方联系人 
        [XmlElement("purchaser")]
        [JsonIgnore]
        public CData Purchaser
        {
            get
            {

                return purchaser;
            }
            set
            {
                purchaser = value;
            }
        }

        [XmlIgnore]
        [JsonProperty("purchaser")]
        public string JsonPurchaser
        {
            get
            {

                return Purchaser;
            }
            set
            {
                Purchaser = value;
            }
        }

        //purchaserPhone 甲方联系电话 
        [XmlElement("purchaserPhone")]
        [JsonIgnore]
        public CData PurchaserPhone
        {
            get
            {

                return purchaserPhone;
            }
            set
            {
                purchaserPhone = value;
            }
        }

        [XmlIgnore]
        [JsonProperty("purchaserPhone")]
        public string JsonPurchaserPhone
        {
            get
            {

                return PurchaserPhone;
            }
            set
            {
                PurchaserPhone = value;
            }
        }

        /// <summary>
        /// Plain string with the same key in both formats.
        /// </summary>
        [XmlElement("quaType")]
        [JsonProperty("quaType")]
        public string QuaType
        {
            get
            {
                return quaType;
            }
            set
            {
                quaType = value;
            }
        }

        /// <summary>
        /// The XML array element is "scanSingning" but the JSON key is "scanCertificate". Renaming
        /// either one stops that format from reading data written under the old name.
        /// </summary>
        [XmlArray("scanSingning")]
        [JsonProperty("scanCertificate")]
        public List<TEQAttachment> ScanCertificateList
        {
            get
            {
                return scanSingningList;
            }
            set
            {
                scanSingningList = value;
            }
        }
        [XmlElement("auditStatus")]
        [JsonProperty("auditStatus")]
        public string AuditStatus
        {
            get
            {
                return auditStatus;
            }
            set
            {
                auditStatus = value;
            }
        }
        /// <summary>
        /// Nested details list, written in full under "detailsList" in both formats when set and
        /// null otherwise.
        /// </summary>
        [XmlElement("detailsList")]
        [JsonProperty("detailsList")]
        public PerformanceDetail.PerformanceDetailsList DetailsList
        {
            get
            {
                return detailsList;
            }
            set
            {
                detailsList = value;
            }
        }

        /// <summary>
        /// Raw status code. StatusShow reads "01" as one state and every other value as the other.
        /// </summary>
        [XmlElement("status")]
        [JsonProperty("status")]
        public string Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Display label for Status, kept out of both formats. The getter returns "已投产" only for
        /// "01" and "进行中" for any other value, null included.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string StatusShow
        {
            get
            {
                if (status != null && status.Equals("01"))
                {
                    return "已投产";
                }
                else
                    return "进行中";

            }
            // The setter maps "已完成" or "已投产" to "01" and anything else, null included, to "00".
            // Round trips therefore lose detail: setting "已完成" reads back as "已投产", and any
            // unknown label becomes "00".
            set
            {
                if (value != null && (value.Equals("已完成") || value.Equals("已投产")))
                {
                    status = "01";
                }
                else
                    status = "00";
            }
        }

        /// <summary>
        /// From here on the CData values are auto-properties with no private field, but each one
        /// still has a Json twin that forwards to it.
        /// </summary>
        [XmlElement("parentAccount")]
        [JsonIgnore]
        public CData ParentAccount { get; set; }

        [XmlIgnore]
        [JsonProperty("parentAccount")]
        public string JsonParentAccount
        {
            get
            {
                return ParentAccount;
            }
            set
            {
                ParentAccount = value;
            }
        }

        [XmlElement("installedCapacity")]
        [JsonIgnore]
        public CData InstalledCapacity { get; set; }

        [XmlIgnore]
        [JsonProperty("installedCapacity")]
        public string JsonInstalledCapacity
        {
            get
            {
                return InstalledCapacity;
            }
            set
            {
                InstalledCapacity = value;
            }
        }

        [XmlElement("supplierName")]
        [JsonIgnore]
        public CData SupplierName { get; set; }

        [XmlIgnore]
        [JsonProperty("supplierName")]
        public string JsonSupplierName
        {
            get
            {
                return SupplierName;
            }
            set
            {
                SupplierName = value;
            }
        }

        [XmlElement("projectAddress")]
        [JsonIgnore]
        public CData ProjectAddress { get; set; }

        [XmlIgnore]
        [JsonProperty("projectAddress")]
        public string JsonProjectAddress
        {
            get
            {
                return ProjectAddress;
            }
            set
            {
                ProjectAddress = value;
            }
        }

        [XmlElement("buyerName")]
        [JsonIgnore]
        public CData BuyerName { get; set; }

        [XmlIgnore]
        [JsonProperty("buyerName")]
        public string JsonBuyerName
        {
            get
            {
                return BuyerName;
            }
            set
            {
                BuyerName = value;
            }
        }

        [XmlElement("buyerAddress")]
        [JsonIgnore]
        public CData BuyerAddress { get; set; }

        [XmlIgnore]
        [JsonProperty("buyerAddress")]
        public string JsonBuyerAddress
        {
            get
            {
                return BuyerAddress;
            }
            set
            {
                BuyerAddress = value;
            }
        }

        [XmlElement("buyerPhoneNumber")]
        [JsonIgnore]
        public CData BuyerPhoneNumber { get; set; }

        [XmlIgnore]
        [JsonProperty("buyerPhoneNumber")]
        public string JsonBuyerPhoneNumber
        {
            get
            {
                return BuyerPhoneNumber;
            }
            set
            {
                BuyerPhoneNumber = value;
            }
        }

        [XmlElement("startTime")]
        [JsonIgnore]
        public CData StartTime { get; set; }

        [XmlIgnore]
        [JsonProperty("startTime")]
        public string JsonStartTime
        {
            get
            {
                return StartTime;
            }
            set
            {
                StartTime = value;
            }
        }

        /// <summary>
        /// Converts the CData explicitly to string, then requires non-empty text that parses as a
        /// date. "2020/7/1" gives 20200701 and anything else gives 0.
        /// </summary>
        [XmlIgnore]
        public double StartTimeToNumber
        {
            get
            {
                string text = (string)StartTime;
                DateTime date;
                double result;
                if (!string.IsNullOrEmpty(text) && DateTime.TryParse(text, out date)
                    && double.TryParse(date.ToString("yyyyMMdd"), out result))
                {
                    return result;
                }
                return 0;
            }
        }

        [XmlElement("workUndertaken")]
        [JsonIgnore]
        public CData WorkUndertaken { get; set; }

        [XmlIgnore]
        [JsonProperty("workUndertaken")]
        public string JsonWorkUndertaken
        {
            get
            {
                return WorkUndertaken;
            }
            set
            {
                WorkUndertaken = value;
            }
        }

        [XmlElement("projectQuantity")]
        [JsonIgnore]
        public CData ProjectQuantity { get; set; }

        [XmlIgnore]
        [JsonProperty("projectQuantity")]
        public string JsonProjectQuantity
        {
            get
            {
                return ProjectQuantity;
            }
            set
            {
                ProjectQuantity = value;
            }
        }

        [XmlElement("projectManager")]
        [JsonIgnore]
        public CData ProjectManager { get; set; }

        [XmlIgnore]
        [JsonProperty("projectManager")]
        public string JsonProjectManager
        {
            get
            {
                return ProjectManager;
            }
            set
            {
                ProjectManager = value;
            }
        }

        [XmlElement("technicalDirector")]
        [JsonIgnore]
        public CData TechnicalDirector { get; set; }

        [XmlIgnore]
        [JsonProperty("technicalDirector")]
        public string JsonTechnicalDirector
        {
            get
            {
                return TechnicalDirector;
            }
            set
            {
                TechnicalDirector = value;
            }
        }

        [XmlElement("chiefSupervisionEngineer")]
        [JsonIgnore]
        public CData ChiefSupervisionEngineer { get; set; }

        [XmlIgnore]
        [JsonProperty("chiefSupervisionEngineer")]
        public string JsonChiefSupervisionEngineer
        {
            get
            {
                return ChiefSupervisionEngineer;
            }
            set
            {
                ChiefSupervisionEngineer = value;
            }
        }

        /// <summary>
        /// The XML element is upper-case "CSEPhoneNumber" while the JSON key is "csePhoneNumber".
        /// XML element names are case-sensitive, so the exact spelling matters when reading
        /// existing XML.
        /// </summary>
        [XmlElement("CSEPhoneNumber")]
        [JsonIgnore]
        public CData CsePhoneNumber { get; set; }

        [XmlIgnore]
        [JsonProperty("csePhoneNumber")]
        public string JsonCsePhoneNumber
        {
            get
            {
                return CsePhoneNumber;
            }
            set
            {
                CsePhoneNumber = value;
            }
        }

        [XmlElement("projectDesc")]
        [JsonIgnore]
        public CData ProjectDesc { get; set; }

        [XmlIgnore]
        [JsonProperty("projectDesc")]
        public string JsonProjectDesc
        {
            get
            {
                return ProjectDesc;
            }
            set
            {
                ProjectDesc = value;
            }
        }

        [XmlElement("projectRangeAndContent")]
        [JsonIgnore]
        public CData ProjectRangeAndContent { get; set; }

        [XmlIgnore]
        [JsonProperty("projectRangeAndContent")]
        public string JsonProjectRangeAndContent
        {
            get
            {
                return ProjectRangeAndContent;
            }
            set
            {
                ProjectRangeAndContent = value;
            }
        }

        /// <summary>
        /// These worker counts stay text in both formats; no member here converts them to numbers.
        /// </summary>
        [XmlElement("supplierWorkerCountMax")]
        [JsonIgnore]
        public CData SupplierWorkerCountMax { get; set; }

        [XmlIgnore]
        [JsonProperty("supplierWorkerCountMax")]
        public string JsonSupplierWorkerCountMax
        {
            get
            {
                return SupplierWorkerCountMax;
            }
            set
            {
                SupplierWorkerCountMax = value;
            }
        }

        [XmlElement("supplierWorkerCountAve")]
        [JsonIgnore]
        public CData SupplierWorkerCountAve { get; set; }

        [XmlIgnore]
        [JsonProperty("supplierWorkerCountAve")]
        public string JsonSupplierWorkerCountAve
        {
            get
            {
                return SupplierWorkerCountAve;
            }
            set
            {
                SupplierWorkerCountAve = value;
            }
        }

        [XmlElement("projectDeviceResult")]
        [JsonIgnore]
        public CData ProjectDeviceResult { get; set; }

        [XmlIgnore]
        [JsonProperty("projectDeviceResult")]
        public string JsonProjectDeviceResult
        {
            get
            {
                return ProjectDeviceResult;
            }
            set
            {
                ProjectDeviceResult = value;
            }
        }

        [XmlElement("buyerLinkman")]
        [JsonIgnore]
        public CData BuyerLinkman { get; set; }

        [XmlIgnore]
        [JsonProperty("buyerLinkman")]
        public string JsonBuyerLinkman
        {
            get
            {
                return BuyerLinkman;
            }
            set
            {
                BuyerLinkman = value;
            }
        }

        /// <summary>
        /// Holds a code that IsHavrAccessoryShow turns into a yes or no label.
        /// </summary>
        [XmlElement("isHavrAccessory")]
        [JsonIgnore]
        public CData IsHavrAccessory { get; set; }

        [XmlIgnore]
        [JsonProperty("isHavrAccessory")]
        public string JsonIsHavrAccessory
        {
            get
            {
                return IsHavrAccessory;
            }
            set
            {
                IsHavrAccessory = value;
            }
        }

        /// <summary>
        /// Read-only label ignored by both formats. It returns "是" when the value is non-null and
        /// Equals("01"), and "否" otherwise, including null or empty.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string IsHavrAccessoryShow
        {
            get
            {
                if (IsHavrAccessory != (CData)null && IsHavrAccessory.Equals("01"))
                {
                    return "是";
                }
                return "否";
            }
        }

        [XmlElement("isOurCompanyProject")]
        [JsonIgnore]
        public CData IsOurCompanyProject { get; set; }

        [XmlIgnore]
        [JsonProperty("isOurCompanyProject")]
        public string JsonIsOurCompanyProject
        {
            get
            {
                return IsOurCompanyProject;
            }
            set
            {
                IsOurCompanyProject = value;
            }
        }

        /// <summary>
        /// Same mapping as IsHavrAccessoryShow, applied to IsOurCompanyProject: "01" gives "是" and
        /// anything else gives "否".
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string IsOurCompanyProjectShow
        {
            get
            {
                if (IsOurCompanyProject != (CData)null && IsOurCompanyProject.Equals("01"))
                {
                    return "是";
                }
                return "否";
            }
        }

        [XmlElement("serviceScope")]
        [JsonIgnore]
        public CData ServiceScope { get; set; }

        [XmlIgnore]
        [JsonProperty("serviceScope")]
        public string JsonServiceScope
        {
            get
            {
                return ServiceScope;
            }
            set
            {
                ServiceScope = value;
            }
        }

        [XmlElement("deviceName")]
        [JsonIgnore]
        public CData DeviceName { get; set; }

        [XmlIgnore]
        [JsonProperty("deviceName")]
        public string JsonDeviceName
        {
            get
            {
                return DeviceName;
            }
            set
            {
                DeviceName = value;
            }
        }

        [XmlElement("devicetypeSpecification")]
        [JsonIgnore]
        public CData DevicetypeSpecification { get; set; }

        [XmlIgnore]
        [JsonProperty("devicetypeSpecification")]
        public string JsonDevicetypeSpecification
        {
            get
            {
                return DevicetypeSpecification;
            }
            set
            {
                DevicetypeSpecification = value;
            }
        }

        [XmlElement("totalCapacity")]
        [JsonIgnore]
        public CData TotalCapacity { get; set; }

        [XmlIgnore]
        [JsonProperty("totalCapacity")]
        public string JsonTotalCapacity
        {
            get
            {
                return TotalCapacity;
            }
            set
            {
                TotalCapacity = value;
            }
        }

        /// <summary>
        /// Kept as CData text; no member here parses it as a number.
        /// </summary>
        [XmlElement("number")]
        [JsonIgnore]
        public CData Number { get; set; }

        [XmlIgnore]
        [JsonProperty("number")]
        public string JsonNumber
        {
            get
            {
                return Number;
            }
            set
            {
                Number = value;
            }
        }

        [XmlElement("contractTime")]
        [JsonIgnore]
        public CData ContractTime { get; set; }

        [XmlIgnore]
        [JsonProperty("contractTime")]
        public string JsonContractTime
        {
            get
            {
                return ContractTime;
            }
            set
            {
                ContractTime = value;
            }
        }

        /// <summary>
        /// Same rule as StartTimeToNumber: "2019-12-31" gives 20191231, and empty or unparsable
        /// text gives 0.
        /// </summary>
        [XmlIgnore]
        public double ContractTimeToNumber
        {
            get
            {
                string text = (string)ContractTime;
                DateTime date;
                double result;
                if (!string.IsNullOrEmpty(text) && DateTime.TryParse(text, out date)
                    && double.TryParse(date.ToString("yyyyMMdd"), out result))
                {
                    return result;
                }
                return 0;
            }
        }

        /// <summary>
        /// Unlike the start, contract and execution dates, this date has no numeric helper, so it
        /// can only be compared as text.
        /// </summary>
        [XmlElement("commissioningTime")]
        [JsonIgnore]
        public CData CommissioningTime { get; set; }

        [XmlIgnore]
        [JsonProperty("commissioningTime")]
        public string JsonCommissioningTime
        {
            get
            {
                return CommissioningTime;
            }
            set
            {
                CommissioningTime = value;
            }
        }

        [XmlElement("memo")]
        [JsonIgnore]
        public CData Memo { get; set; }

        [XmlIgnore]
        [JsonProperty("memo")]
        public string JsonMemo
        {
            get
            {
                return Memo;
            }
            set
            {
                Memo = value;
            }
        }

        [XmlElement("projectScale")]
        [JsonIgnore]
        public CData ProjectScale { get; set; }

        [XmlIgnore]
        [JsonProperty("projectScale")]
        public string JsonProjectScale
        {
            get
            {
                return ProjectScale;
            }
            set
            {
                ProjectScale = value;
            }
        }

        [XmlElement("professionalNumber")]
        [JsonIgnore]
        public CData ProfessionalNumber { get; set; }

        [XmlIgnore]
        [JsonProperty("professionalNumber")]
        public string JsonProfessionalNumber
        {
            get
            {
                return ProfessionalNumber;
            }
            set
            {
                ProfessionalNumber = value;
            }
        }

        [XmlElement("professionalWorkload")]
        [JsonIgnore]
        public CData ProfessionalWorkload { get; set; }

        [XmlIgnore]
        [JsonProperty("professionalWorkload")]
        public string JsonProfessionalWorkload
        {
            get
            {
                return ProfessionalWorkload;
            }
            set
            {
                ProfessionalWorkload = value;
            }
        }

        [XmlElement("partnerProfessionalWorkload")]
        [JsonIgnore]
        public CData PartnerProfessionalWorkload { get; set; }

        [XmlIgnore]
        [JsonProperty("partnerProfessionalWorkload")]
        public string JsonPartnerProfessionalWorkload
        {
            get
            {
                return PartnerProfessionalWorkload;
            }
            set
            {
                PartnerProfessionalWorkload = value;
            }
        }

        [XmlElement("supervisionCcontent")]
        [JsonIgnore]
        public CData SupervisionCcontent { get; set; }

        [XmlIgnore]
        [JsonProperty("supervisionCcontent")]
        public string JsonSupervisionCcontent
        {
            get
            {
                return SupervisionCcontent;
            }
            set
            {
                SupervisionCcontent = value;
            }
        }

        [XmlElement("supervisionResult")]
        [JsonIgnore]
        public CData SupervisionResult { get; set; }

        [XmlIgnore]
        [JsonProperty("supervisionResult")]
        public string JsonSupervisionResult
        {
            get
            {
                return SupervisionResult;
            }
            set
            {
                SupervisionResult = value;
            }
        }

        [XmlElement("keyStaffProfessionalAndDuty")]
        [JsonIgnore]
        public CData KeyStaffProfessionalAndDuty { get; set; }

        [XmlIgnore]
        [JsonProperty("keyStaffProfessionalAndDuty")]
        public string JsonKeyStaffProfessionalAndDuty
        {
            get
            {
                return KeyStaffProfessionalAndDuty;
            }
            set
            {
                KeyStaffProfessionalAndDuty = value;
            }
        }

        [XmlElement("serviceDesc")]
        [JsonIgnore]
        public CData ServiceDesc { get; set; }

        [XmlIgnore]
        [JsonProperty("serviceDesc")]
        public string JsonServiceDesc
        {
            get
            {
                return ServiceDesc;
            }
            set
            {
                ServiceDesc = value;
            }
        }

        [XmlElement("executionDate")]
        [JsonIgnore]
        public CData ExecutionDate { get; set; }

        [XmlIgnore]
        [JsonProperty("executionDate")]
        public string JsonExecutionDate
        {
            get
            {
                return ExecutionDate;
            }
            set
            {
                ExecutionDate = value;
            }
        }

        /// <summary>
        /// Same rule as StartTimeToNumber, applied to ExecutionDate: a parsed date becomes
        /// yyyyMMdd, and empty or unparsable text gives 0.
        /// </summary>
        [XmlIgnore]
        public double ExecutionDateToNumber
        {
            get
            {
                string text = (string)ExecutionDate;
                DateTime date;
                double result;
                if (!string.IsNullOrEmpty(text) && DateTime.TryParse(text, out date)
                    && double.TryParse(date.ToString("yyyyMMdd"), out result))
                {
                    return result;
                }
                return 0;
            }
        }

        [XmlElement("projectScaleAndType")]
        [JsonIgnore]
        public CData ProjectScaleAndType { get; set; }

        [XmlIgnore]
        [JsonProperty("projectScaleAndType")]
        public string JsonProjectScaleAndType
        {
            get
            {
                return ProjectScaleAndType;
            }
            set
            {
                ProjectScaleAndType = value;
            }
        }

        [XmlElement("designStage")]
        [JsonIgnore]
        public CData DesignStage { get; set; }

        [XmlIgnore]
        [JsonProperty("designStage")]
        public string JsonDesignStage
        {
            get
            {
                return DesignStage;
            }
            set
            {
                DesignStage = value;
            }
        }

        [XmlElement("designRange")]
        [JsonIgnore]
        public CData DesignRange { get; set; }

        [XmlIgnore]
        [JsonProperty("designRange")]
        public string JsonDesignRange
        {
            get
            {
                return DesignRange;
            }
            set
            {
                DesignRange = value;
            }
        }

        [XmlElement("cooperationWay")]
        [JsonIgnore]
        public CData CooperationWay { get; set; }

        [XmlIgnore]
        [JsonProperty("cooperationWay")]
        public string JsonCooperationWay
        {
            get
            {
                return CooperationWay;
            }
            set
            {
                CooperationWay = value;
            }
        }

        [XmlElement("contractExecuteCondition")]
        [JsonIgnore]
        public CData ContractExecuteCondition { get; set; }

        [XmlIgnore]
        [JsonProperty("contractExecuteCondition")]
        public string JsonContractExecuteCondition
        {
            get
            {
                return ContractExecuteCondition;
            }
            set
            {
                ContractExecuteCondition = value;
            }
        }

        [XmlElement("contractName")]
        [JsonIgnore]
        public CData ContractName { get; set; }

        [XmlIgnore]
        [JsonProperty("contractName")]
        public string JsonContractName
        {
            get
            {
                return ContractName;
            }
            set
            {
                ContractName = value;
            }
        }

        [XmlElement("buyerLinkmanAndPhoneNumber")]
        [JsonIgnore]
        public CData BuyerLinkmanAndPhoneNumber { get; set; }

        [XmlIgnore]
        [JsonProperty("buyerLinkmanAndPhoneNumber")]
        public string JsonBuyerLinkmanAndPhoneNumber
        {
            get
            {
                return BuyerLinkmanAndPhoneNumber;
            }
            set
            {
                BuyerLinkmanAndPhoneNumber = value;
            }
        }

        /// <summary>
        /// The last CData/Json pair; any field added after it needs the same two properties to
        /// appear in both formats.
        /// </summary>
        [XmlElement("mtType")]
        [JsonIgnore]
        public CData MtType { get; set; }

        [XmlIgnore]
        [JsonProperty("mtType")]
        public string JsonMtType
        {
            get
            {
                return MtType;
            }
            set
            {
                MtType = value;
            }
        }
    }
}
