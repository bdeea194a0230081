/*
 * Holds one record of project and contract details that can be written to and read from both XML
 * and JSON using a single set of stored values. Most text fields come in pairs: a CData-typed
 * property that the XML serializer maps, and a string twin that Newtonsoft.Json maps under the
 * same name. Both read and write the same storage through CData's implicit conversions to and from
 * string. Read-only helpers turn stored date and amount text into DateTime or double values and
 * map coded flags to display text. The IStructModel members detect duplicate records and order
 * records by two comparison strings that callers must fill.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Comm.Library.XML;
using WELRITEC.QualificationModels.BidFileModel;
using LinQManage.Models;
using Newtonsoft.Json;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    /// <summary>
    /// The attributes, not the member types, decide what each format sees. Members marked XmlIgnore
    /// but not JsonIgnore reach only JSON, and members marked JsonIgnore reach only XML. Members
    /// with neither attribute, such as TitleName and FirstCompareStr, are left to both serializers'
    /// defaults. A property's XML element name and JSON name must stay as they are, or data already
    /// written in that format will no longer map back onto it.
    /// </summary>
    [Serializable]
    public class Performance : IStructModel
    {
        private int sortNo;
        private string purchasingUnit;
        private string partner;
        private string projectName;
        /// <summary>
        /// Raw signing-date text exactly as received. SingningDate, JsonSingningDate,
        /// SingningDateOfDateTime and SingningDateToNumber all derive from it, and the parsed views
        /// re-read it on every access instead of keeping their own copy.
        /// </summary>
        private string singningDate;
        private string endTime;
        private string singningTotal;
        private string purchaser;
        private string purchaserPhone;
        private string quaType;
        /// <summary>
        /// Backs ScanCertificateList, which is named scanSingning in XML but scanCertificate in
        /// JSON. The same attachments therefore travel under two different names depending on the
        /// format.
        /// </summary>
        private List<TEQAttachment> scanSingningList;
        private string auditStatus;
        private string status;
        /// <summary>
        /// Starts as null, so DetailsList stays null until a setter or a deserializer supplies a
        /// value; callers must check for null before walking it.
        /// </summary>
        private PerformanceDetailsList detailsList = null;

        /// <summary>
        /// Primary key for CompareSortResult. This class never assigns it or SecCompareStr, so the
        /// order you get depends entirely on whoever fills both strings before sorting.
        /// </summary>
        public string FirstCompareStr { get; set; }

        public string SecCompareStr { get; set; }

        /// <summary>
        /// Returns the same constant for every instance. As a get-only property, it is not written
        /// by the XML serializer.
        /// </summary>
        public string XmlListName
        {
            get { return "Performances"; }
        }

        public string TitleName { get; set; }

        /// <summary>
        /// DataVersion, UpdateTime, Id and ChapterType are plain strings mapped under identical
        /// names in XML and JSON, so they need no CData twin.
        /// </summary>
        [XmlElement(ElementName = "dataVersion")]
        [JsonProperty("dataVersion")]
        public string DataVersion { get; set; }

        [XmlElement(ElementName = "updateTime")]
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }

        /// <summary>
        /// Selection state is kept out of XML by XmlIgnore. Because it has no JsonIgnore, whether
        /// it appears in JSON is left to the serializer's default handling.
        /// </summary>
        [XmlIgnore]
        public bool IsSelect { get; set; }

        [XmlElement(ElementName = "id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        [XmlElement(ElementName = "chapterType")]
        [JsonProperty("chapterType")]
        public string ChapterType { get; set; }

        /// <summary>
        /// Like IsSelect, this list is excluded from XML only; its JSON handling follows the
        /// serializer's defaults.
        /// </summary>
        [XmlIgnore] public List<TEqProjectLeaderList> ProjectLeaderList { get; set; }

        /// <summary>
        /// XML-side view of the purchasing unit. The getter wraps the stored string in a CData on
        /// every read, and the setter converts the CData back to a string, so how null behaves in
        /// each direction is whatever CData's conversion operators do.
        /// </summary>
        [XmlElement(ElementName = "purchasingUnit")]
        [JsonIgnore]
        public CData PurchasingUnit
        {
            get
            {
                return purchasingUnit;
            }
            set { purchasingUnit = value; }
        }

        /// <summary>
        /// JSON-side twin. It routes through PurchasingUnit rather than the field, so both
        /// conversions run on each JSON read and write, and the XML and JSON views can never hold
        /// different values.
        /// </summary>
        [XmlIgnore]
        [JsonProperty("purchasingUnit")]
        public string JsonPurchasingUnit
        {
            get { return PurchasingUnit; }
            set { this.PurchasingUnit = value; }
        }

        [XmlElement(ElementName = "partner")]
        [JsonIgnore]
        public CData Partner
        {
            get
            {
                return partner;
            }
            set { partner = value; }
        }

        [XmlIgnore]
        [JsonProperty("partner")]
        public string JsonPartner
        {
            get { return Partner; }
            set
            {
                this.Partner = value;
            }
        }

        [XmlElement(ElementName = "projectName")]
        [JsonIgnore]
        public CData ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        [XmlIgnore]
        [JsonProperty("projectName")]
        public string JsonProjectName
        {
            get { return ProjectName; }
            set { this.ProjectName = value; }
        }

        [XmlElement(ElementName = "singningDate")]
        [JsonIgnore]
        public CData SingningDate
        {
            get { return singningDate; }
            set { singningDate = value; }
        }

        [XmlIgnore]
        [JsonProperty("singningDate")]
        public string JsonSingningDate
        {
            get { return SingningDate; }
            set
            {
                this.SingningDate = value;
            }
        }

        /// <summary>
        /// Encodes the signing date as a yyyyMMdd number, so numeric order matches date order. For
        /// example, text that parses to day 05 of month 03 yields the year's digits followed by
        /// 0305, and any later day in the same year yields a larger number.
        /// </summary>
        [XmlIgnore]
        public double SingningDateToNumber
        {
            get
            {
                var date = SingningDateOfDateTime;
                double result;
                // An unparsable date does not fall back to 0 here. SingningDateOfDateTime already
                // returns default(DateTime), which formats as 00010101 and parses to 10101.
                // Missing or bad signing dates therefore give 10101, which still sorts before
                // every real date, while the other ToNumber helpers give 0.
                if (double.TryParse(SingningDateOfDateTime.ToString("yyyyMMdd"), out result))
                {
                    return result;
                }

                return 0;
            }
        }

        [XmlIgnore]
        private DateTime singningDateOfDateTime;
        /// <summary>
        /// Parses singningDate with DateTime.TryParse under the current culture on every read and
        /// stores the result in the backing field. Nothing else writes that field, so it is scratch
        /// space rather than a cache. Null, empty or unparsable text gives default(DateTime).
        /// </summary>
        [XmlIgnore]
        public DateTime SingningDateOfDateTime
        {
            get
            {
                if (!DateTime.TryParse(singningDate, out singningDateOfDateTime))
                    singningDateOfDateTime = default(DateTime);
                return singningDateOfDateTime;
            }
        }

        [XmlElement(ElementName = "endTime")]
        [JsonIgnore]
        public CData EndTime
        {
            get
            {
                return endTime;
            }
            set { endTime = value; }
        }

        [XmlIgnore]
        [JsonProperty("endTime")]
        public string JsonEndTime
        {
            get { return EndTime; }
            set
            {
                this.EndTime = value;
            }
        }

        [XmlIgnore]
        private DateTime endDateOfEndTime;
        /// <summary>
        /// Parses endTime in the same way as SingningDateOfDateTime. The end time has no numeric
        /// yyyyMMdd companion.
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

        /// <summary>
        /// Stored and serialized as a plain string in both formats, with no CData wrapper, unlike
        /// most other text fields.
        /// </summary>
        [XmlElement(ElementName = "singningTotal")]
        [JsonProperty("singningTotal")]
        public string SingningTotal
        {
            get { return singningTotal; }
            set { singningTotal = value; }
        }

        /// <summary>
        /// Parses the total with double.TryParse under the current culture. Null, empty and
        /// unparsable text all give 0, so a stored "0" and a missing total cannot be told apart.
        /// With "." as the decimal separator, "1250.5" gives 1250.5 and "abc" gives 0.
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
                    else return 0;
                }

                else return 0;
            }
        }

        [XmlElement(ElementName = "purchaser")]
        [JsonIgnore]
        public CData Purchaser
        {
            get
            {
                return purchaser;
            }
            set { purchaser = value; }
        }

        [XmlIgnore]
        [JsonProperty("purchaser")]
        public string JsonPurchaser
        {
            get { return Purchaser; }
            set
            {
                this.Purchaser = value;
            }
        }

        [XmlElement(ElementName = "purchaserPhone")]
        [JsonIgnore]
        public CData PurchaserPhone
        {
            get
            {
                return purchaserPhone;
            }
            set { purchaserPhone = value; }
        }

        [XmlIgnore]
        [JsonProperty("purchaserPhone")]
        public string JsonPurchaserPhone
        {
            get { return PurchaserPhone; }
            set
            {

                this.PurchaserPhone = value;
            }
        }

        /// <summary>
        /// Plain string in both formats; it is the key that QuaTypeToChapterType looks up.
        /// </summary>
        [XmlElement(ElementName = "quaType")]
        [JsonProperty("quaType")]
        public string QuaType
        {
            get
            {
                return quaType;
            }
            set { quaType = value; }
        }

        /// <summary>
        /// 文件类型对应的章节类型（quaType 不在 ChapterTypeConsts.quaTypeDic 中时为空）
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string QuaTypeToChapterType
        {
            // Looks the code up twice, with ContainsKey and then the indexer. The null check keeps
            // a null QuaType from reaching the lookup, and an unknown code yields string.Empty
            // instead of an exception.
            get
            {
                string qt = string.Empty;
                if (QuaType != null && WELRITEC.BaseModel.BidFile.ChapterTypeConsts.quaTypeDic.ContainsKey(QuaType))
                    qt = WELRITEC.BaseModel.BidFile.ChapterTypeConsts.quaTypeDic[QuaType];
                return qt;
            }
        }

        /// <summary>
        /// XmlArray writes the attachments wrapped in a single scanSingning element rather than as
        /// repeated sibling elements.
        /// </summary>
        [XmlArray("scanSingning")]
        [JsonProperty("scanCertificate")]
        public List<TEQAttachment> ScanCertificateList
        {
            get { return scanSingningList; }
            set { scanSingningList = value; }
        }

        [XmlElement(ElementName = "auditStatus")]
        [JsonProperty("auditStatus")]
        public string AuditStatus
        {
            get
            {
                return auditStatus;
            }
            set { auditStatus = value; }
        }

        [XmlElement(ElementName = "detailsList")]
        [JsonProperty("detailsList")]
        public PerformanceDetailsList DetailsList
        {
            get { return detailsList; }
            set { detailsList = value; }
        }

        [XmlElement(ElementName = "status")]
        [JsonProperty("status")]
        public string Status
        {
            get
            {
                return status;
            }
            set { status = value; }
        }


        /// <summary>
        /// Display form of the status code, which is stored only in status. Both serializers ignore
        /// this property, so only Status is persisted.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string StatusShow
        {
            get {
                // Only "01" maps to 已投产 (in production); null, "00" and every other code show 进行中
                // (in progress).
                if (status != null && status.Equals("01"))
                {
                    return "已投产";
                }
                else return "进行中";
            }

            // The setter does not reverse the getter exactly. It stores "01" for 已完成 (completed)
            // or 已投产, and "00" for anything else. A status of "02" reads as 进行中, and writing that
            // text back stores "00". Setting 已完成 and reading it back gives 已投产, because the getter
            // never returns 已完成.
            set {
                if (value != null && (value.Equals("已完成") || value.Equals("已投产")))
                {
                    status = "01";
                }
                else
                {
                    status = "00";//进行中
                }
            }
        }

        /// <summary>
        /// From here on, the CData properties are auto-properties: the CData value itself is
        /// stored, and each Json twin converts it to a string on read. The earlier pairs do the
        /// reverse, storing strings and converting them to CData.
        /// </summary>
        [XmlElement(ElementName = "parentAccount")]
        [JsonIgnore]
        public CData ParentAccount { get; set; }

        [XmlIgnore]
        [JsonProperty("parentAccount")]
        public string JsonParentAccount
        {
            get { return ParentAccount; }
            set
            {
                this.ParentAccount = value;
            }
        }
        [XmlElement(ElementName = "installedCapacity")]
        [JsonIgnore]
        public CData InstalledCapacity { get; set; }

        [XmlIgnore]
        [JsonProperty("installedCapacity")]
        public string JsonInstalledCapacity
        {
            get { return InstalledCapacity; }
            set
            {
                this.InstalledCapacity = value;
            }
        }
        [XmlElement(ElementName = "supplierName")]
        [JsonIgnore]
        public CData SupplierName { get; set; }

        [XmlIgnore]
        [JsonProperty("supplierName")]
        public string JsonSupplierName
        {
            get { return SupplierName; }
            set
            {
                this.SupplierName = value;
            }
        }
        [XmlElement(ElementName = "projectAddress")]
        [JsonIgnore]
        public CData ProjectAddress { get; set; }

        [XmlIgnore]
        [JsonProperty("projectAddress")]
        public string JsonProjectAddress
        {
            get { return ProjectAddress; }
            set
            {
                this.ProjectAddress = value;
            }
        }
        [XmlElement(ElementName = "buyerName")]
        [JsonIgnore]
        public CData BuyerName { get; set; }

        [XmlIgnore]
        [JsonProperty("buyerName")]
        public string JsonBuyerName
        {
            get { return BuyerName; }
            set
            {
                this.BuyerName = value;
            }
        }
        [XmlElement(ElementName = "buyerAddress")]
        [JsonIgnore]
        public CData BuyerAddress { get; set; }

        [XmlIgnore]
        [JsonProperty("buyerAddress")]
        public string JsonBuyerAddress
        {
            get { return BuyerAddress; }
            set
            {
                this.BuyerAddress = value;
            }
        }
        [XmlElement(ElementName = "buyerPhoneNumber")]
        [JsonIgnore]
        public CData BuyerPhoneNumber { get; set; }

        [XmlIgnore]
        [JsonProperty("buyerPhoneNumber")]
        public string JsonBuyerPhoneNumber
        {
            get { return BuyerPhoneNumber; }
            set
            {
                this.BuyerPhoneNumber = value;
            }
        }
        [XmlElement(ElementName = "startTime")]
        [JsonIgnore]
        public CData StartTime { get; set; }

        [XmlIgnore]
        [JsonProperty("startTime")]
        public string JsonStartTime
        {
            get { return StartTime; }
            set
            {
                this.StartTime = value;
            }
        }

        /// <summary>
        /// Uses the same yyyyMMdd encoding as SingningDateToNumber, applied inline to StartTime.
        /// Null, empty or unparsable text returns 0, which sorts before every real date.
        /// </summary>
        [XmlIgnore]
        public double StartTimeToNumber
        {
            get
            {
                if (!string.IsNullOrEmpty(StartTime))
                {
                    DateTime date;
                    // StartTime is converted implicitly from CData to string both for the
                    // IsNullOrEmpty check and for this parse.
                    if (DateTime.TryParse(StartTime, out date))
                    {
                        double result;
                        if (double.TryParse(date.ToString("yyyyMMdd"), out result))
                        {
                            return result;
                        }
                    }
                }

                return 0;
            }
        }

        [XmlElement(ElementName = "workUndertaken")]
        [JsonIgnore]
        public CData WorkUndertaken { get; set; }

        [XmlIgnore]
        [JsonProperty("workUndertaken")]
        public string JsonWorkUndertaken
        {
            get { return WorkUndertaken; }
            set
            {
                this.WorkUndertaken = value;
            }
        }
        [XmlElement(ElementName = "projectQuantity")]
        [JsonIgnore]
        public CData ProjectQuantity { get; set; }

        [XmlIgnore]
        [JsonProperty("projectQuantity")]
        public string JsonProjectQuantity
        {
            get { return ProjectQuantity; }
            set
            {
                this.ProjectQuantity = value;
            }
        }
        [XmlElement(ElementName = "projectManager")]
        [JsonIgnore]
        public CData ProjectManager { get; set; }

        [XmlIgnore]
        [JsonProperty("projectManager")]
        public string JsonProjectManager
        {
            get { return ProjectManager; }
            set
            {
                this.ProjectManager = value;
            }
        }
        [XmlElement(ElementName = "technicalDirector")]
        [JsonIgnore]
        public CData TechnicalDirector { get; set; }

        [XmlIgnore]
        [JsonProperty("technicalDirector")]
        public string JsonTechnicalDirector
        {
            get { return TechnicalDirector; }
            set
            {
                this.TechnicalDirector = value;
            }
        }
        [XmlElement(ElementName = "chiefSupervisionEngineer")]
        [JsonIgnore]
        public CData ChiefSupervisionEngineer { get; set; }

        [XmlIgnore]
        [JsonProperty("chiefSupervisionEngineer")]
        public string JsonChiefSupervisionEngineer
        {
            get { return ChiefSupervisionEngineer; }
            set
            {
                this.ChiefSupervisionEngineer = value;
            }
        }
        /// <summary>
        /// The XML element name is upper-case CSEPhoneNumber, while the JSON name is
        /// csePhoneNumber. The two spellings must be kept as they are for each format.
        /// </summary>
        [XmlElement(ElementName = "CSEPhoneNumber")]
        [JsonIgnore]
        public CData CsePhoneNumber { get; set; }

        [XmlIgnore]
        [JsonProperty("csePhoneNumber")]
        public string JsonCsePhoneNumber
        {
            get { return CsePhoneNumber; }
            set
            {
                this.CsePhoneNumber = value;
            }
        }
        [XmlElement(ElementName = "projectDesc")]
        [JsonIgnore]
        public CData ProjectDesc { get; set; }

        [XmlIgnore]
        [JsonProperty("projectDesc")]
        public string JsonProjectDesc
        {
            get { return ProjectDesc; }
            set
            {
                this.ProjectDesc = value;
            }
        }
        [XmlElement(ElementName = "projectRangeAndContent")]
        [JsonIgnore]
        public CData ProjectRangeAndContent { get; set; }

        [XmlIgnore]
        [JsonProperty("projectRangeAndContent")]
        public string JsonProjectRangeAndContent
        {
            get { return ProjectRangeAndContent; }
            set
            {
                this.ProjectRangeAndContent = value;
            }
        }
        [XmlElement(ElementName = "supplierWorkerCountMax")]
        [JsonIgnore]
        public CData SupplierWorkerCountMax { get; set; }

        [XmlIgnore]
        [JsonProperty("supplierWorkerCountMax")]
        public string JsonSupplierWorkerCountMax
        {
            get { return SupplierWorkerCountMax; }
            set
            {
                this.SupplierWorkerCountMax = value;
            }
        }
        [XmlElement(ElementName = "supplierWorkerCountAve")]
        [JsonIgnore]
        public CData SupplierWorkerCountAve { get; set; }

        [XmlIgnore]
        [JsonProperty("supplierWorkerCountAve")]
        public string JsonSupplierWorkerCountAve
        {
            get { return SupplierWorkerCountAve; }
            set
            {
                this.SupplierWorkerCountAve = value;
            }
        }
        [XmlElement(ElementName = "projectDeviceResult")]
        [JsonIgnore]
        public CData ProjectDeviceResult { get; set; }

        [XmlIgnore]
        [JsonProperty("projectDeviceResult")]
        public string JsonProjectDeviceResult
        {
            get { return ProjectDeviceResult; }
            set
            {
                this.ProjectDeviceResult = value;
            }
        }
        [XmlElement(ElementName = "buyerLinkman")]
        [JsonIgnore]
        public CData BuyerLinkman { get; set; }

        [XmlIgnore]
        [JsonProperty("buyerLinkman")]
        public string JsonBuyerLinkman
        {
            get { return BuyerLinkman; }
            set
            {
                this.BuyerLinkman = value;
            }
        }
        /// <summary>
        /// Stores the raw code text; the yes/no display form is derived from it by
        /// IsHavrAccessoryShow.
        /// </summary>
        [XmlElement(ElementName = "isHavrAccessory")]
        [JsonIgnore]
        public CData IsHavrAccessory { get; set; }

        [XmlIgnore]
        [JsonProperty("isHavrAccessory")]
        public string JsonIsHavrAccessory
        {
            get { return IsHavrAccessory; }
            set
            {
                this.IsHavrAccessory = value;
            }
        }

        /// <summary>
        /// Returns 是 (yes) only when the value equals "01" under CData's Equals, and 否 (no) for
        /// null or anything else. Both serializers ignore this display form.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string IsHavrAccessoryShow
        {
            get { return IsHavrAccessory != null && IsHavrAccessory.Equals("01") ? "是" : "否"; }
        }


        [XmlElement(ElementName = "isOurCompanyProject")]
        [JsonIgnore]
        public CData IsOurCompanyProject { get; set; }

        [XmlIgnore]
        [JsonProperty("isOurCompanyProject")]
        public string JsonIsOurCompanyProject
        {
            get { return IsOurCompanyProject; }
            set
            {
                this.IsOurCompanyProject = value;
            }
        }

        /// <summary>
        /// Applies the same "01" rule as IsHavrAccessoryShow to IsOurCompanyProject, with the same
        /// null handling.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string IsOurCompanyProjectShow
        {
            get { return IsOurCompanyProject != null && IsOurCompanyProject.Equals("01") ? "是" : "否"; }
        }


        [XmlElement(ElementName = "serviceScope")]
        [JsonIgnore]
        public CData ServiceScope { get; set; }

        [XmlIgnore]
        [JsonProperty("serviceScope")]
        public string JsonServiceScope
        {
            get { return ServiceScope; }
            set
            {
                this.ServiceScope = value;
            }
        }
        [XmlElement(ElementName = "deviceName")]
        [JsonIgnore]
        public CData DeviceName { get; set; }

        [XmlIgnore]
        [JsonProperty("deviceName")]
        public string JsonDeviceName
        {
            get { return DeviceName; }
            set
            {
                this.DeviceName = value;
            }
        }
        [XmlElement(ElementName = "devicetypeSpecification")]
        [JsonIgnore]
        public CData DevicetypeSpecification { get; set; }

        [XmlIgnore]
        [JsonProperty("devicetypeSpecification")]
        public string JsonDevicetypeSpecification
        {
            get { return DevicetypeSpecification; }
            set
            {
                this.DevicetypeSpecification = value;
            }
        }
        [XmlElement(ElementName = "totalCapacity")]
        [JsonIgnore]
        public CData TotalCapacity { get; set; }

        [XmlIgnore]
        [JsonProperty("totalCapacity")]
        public string JsonTotalCapacity
        {
            get { return TotalCapacity; }
            set
            {
                this.TotalCapacity = value;
            }
        }
        [XmlElement(ElementName = "number")]
        [JsonIgnore]
        public CData Number { get; set; }

        [XmlIgnore]
        [JsonProperty("number")]
        public string JsonNumber
        {
            get { return Number; }
            set
            {
                this.Number = value;
            }
        }
        [XmlElement(ElementName = "contractTime")]
        [JsonIgnore]
        public CData ContractTime { get; set; }

        [XmlIgnore]
        [JsonProperty("contractTime")]
        public string JsonContractTime
        {
            get { return ContractTime; }
            set
            {
                this.ContractTime = value;
            }
        }
        /// <summary>
        /// Same inline yyyyMMdd encoding as StartTimeToNumber, applied to ContractTime; anything
        /// that does not parse gives 0.
        /// </summary>
        [XmlIgnore]
        public double ContractTimeToNumber
        {
            get
            {
                if (!string.IsNullOrEmpty(ContractTime))
                {
                    DateTime date;
                    if (DateTime.TryParse(ContractTime, out date))
                    {
                        double result;
                        if (double.TryParse(date.ToString("yyyyMMdd"), out result))
                        {
                            return result;
                        }
                    }
                }

                return 0;
            }
        }

        [XmlElement(ElementName = "commissioningTime")]
        [JsonIgnore]
        public CData CommissioningTime { get; set; }

        [XmlIgnore]
        [JsonProperty("commissioningTime")]
        public string JsonCommissioningTime
        {
            get { return CommissioningTime; }
            set
            {
                this.CommissioningTime = value;
            }
        }
        [XmlElement(ElementName = "memo")]
        [JsonIgnore]
        public CData Memo { get; set; }

        [XmlIgnore]
        [JsonProperty("memo")]
        public string JsonMemo
        {
            get { return Memo; }
            set
            {
                this.Memo = value;
            }
        }

        [XmlElement(ElementName = "projectScale")]
        [JsonIgnore]
        public CData ProjectScale { get; set; }

        [XmlIgnore]
        [JsonProperty("projectScale")]
        public string JsonProjectScale
        {
            get { return ProjectScale; }
            set
            {
                this.ProjectScale = value;
            }
        }

        [XmlElement(ElementName = "professionalNumber")]
        [JsonIgnore]
        public CData ProfessionalNumber { get; set; }

        [XmlIgnore]
        [JsonProperty("professionalNumber")]
        public string JsonProfessionalNumber
        {
            get { return ProfessionalNumber; }
            set
            {
                this.ProfessionalNumber = value;
            }
        }

        [XmlElement(ElementName = "professionalWorkload")]
        [JsonIgnore]
        public CData ProfessionalWorkload { get; set; }

        [XmlIgnore]
        [JsonProperty("professionalWorkload")]
        public string JsonProfessionalWorkload
        {
            get { return ProfessionalWorkload; }
            set
            {
                this.ProfessionalWorkload = value;
            }
        }

        [XmlElement(ElementName = "partnerProfessionalWorkload")]
        [JsonIgnore]
        public CData PartnerProfessionalWorkload { get; set; }

        [XmlIgnore]
        [JsonProperty("partnerProfessionalWorkload")]
        public string JsonPartnerProfessionalWorkload
        {
            get { return PartnerProfessionalWorkload; }
            set
            {
                this.PartnerProfessionalWorkload = value;
            }
        }

        [XmlElement(ElementName = "supervisionCcontent")]
        [JsonIgnore]
        public CData SupervisionCcontent { get; set; }

        [XmlIgnore]
        [JsonProperty("supervisionCcontent")]
        public string JsonSupervisionCcontent
        {
            get { return SupervisionCcontent; }
            set
            {
                this.SupervisionCcontent = value;
            }
        }

        [XmlElement(ElementName = "supervisionResult")]
        [JsonIgnore]
        public CData SupervisionResult { get; set; }

        [XmlIgnore]
        [JsonProperty("supervisionResult")]
        public string JsonSupervisionResult
        {
            get { return SupervisionResult; }
            set
            {
                this.SupervisionResult = value;
            }
        }

        [XmlElement(ElementName = "keyStaffProfessionalAndDuty")]
        [JsonIgnore]
        public CData KeyStaffProfessionalAndDuty { get; set; }

        [XmlIgnore]
        [JsonProperty("keyStaffProfessionalAndDuty")]
        public string JsonKeyStaffProfessionalAndDuty
        {
            get { return KeyStaffProfessionalAndDuty; }
            set
            {
                this.KeyStaffProfessionalAndDuty = value;
            }
        }

        [XmlElement(ElementName = "serviceDesc")]
        [JsonIgnore]
        public CData ServiceDesc { get; set; }

        [XmlIgnore]
        [JsonProperty("serviceDesc")]
        public string JsonServiceDesc
        {
            get { return ServiceDesc; }
            set
            {
                this.ServiceDesc = value;
            }
        }

        [XmlElement(ElementName = "executionDate")]
        [JsonIgnore]
        public CData ExecutionDate { get; set; }

        [XmlIgnore]
        [JsonProperty("executionDate")]
        public string JsonExecutionDate
        {
            get { return ExecutionDate; }
            set
            {
                this.ExecutionDate = value;
            }
        }


        /// <summary>
        /// Same inline yyyyMMdd encoding, applied to ExecutionDate; null, empty or unparsable text
        /// gives 0.
        /// </summary>
        [XmlIgnore]
        public double ExecutionDateToNumber
        {
            get
            {
                if (!string.IsNullOrEmpty(ExecutionDate))
                {
                    DateTime date;
                    if (DateTime.TryParse(ExecutionDate, out date))
                    {
                        double result;
                        if (double.TryParse(date.ToString("yyyyMMdd"), out result))
                        {
                            return result;
                        }
                    }
                }

                return 0;
            }
        }

        [XmlElement(ElementName = "projectScaleAndType")]
        [JsonIgnore]
        public CData ProjectScaleAndType { get; set; }

        [XmlIgnore]
        [JsonProperty("projectScaleAndType")]
        public string JsonProjectScaleAndType
        {
            get { return ProjectScaleAndType; }
            set
            {
                this.ProjectScaleAndType = value;
            }
        }

        [XmlElement(ElementName = "designStage")]
        [JsonIgnore]
        public CData DesignStage { get; set; }

        [XmlIgnore]
        [JsonProperty("designStage")]
        public string JsonDesignStage
        {
            get { return DesignStage; }
            set
            {
                this.DesignStage = value;
            }
        }

        [XmlElement(ElementName = "designRange")]
        [JsonIgnore]
        public CData DesignRange { get; set; }

        [XmlIgnore]
        [JsonProperty("designRange")]
        public string JsonDesignRange
        {
            get { return DesignRange; }
            set
            {
                this.DesignRange = value;
            }
        }

        [XmlElement(ElementName = "cooperationWay")]
        [JsonIgnore]
        public CData CooperationWay { get; set; }

        [XmlIgnore]
        [JsonProperty("cooperationWay")]
        public string JsonCooperationWay
        {
            get { return CooperationWay; }
            set
            {
                this.CooperationWay = value;
            }
        }

        [XmlElement(ElementName = "contractExecuteCondition")]
        [JsonIgnore]
        public CData ContractExecuteCondition { get; set; }

        [XmlIgnore]
        [JsonProperty("contractExecuteCondition")]
        public string JsonContractExecuteCondition
        {
            get { return ContractExecuteCondition; }
            set
            {
                this.ContractExecuteCondition = value;
            }
        }

        /// <summary>
        /// Treats two records as the same entry when partner, purchasing unit, total, signing date
        /// and project name all match, ignoring every other field and the instance it is called on.
        /// Both arguments are cast to Performance. A different IStructModel type throws
        /// InvalidCastException, and a null argument fails at the first member access.
        /// </summary>
        public bool CompareIsExists(IStructModel t1, IStructModel t2)
        {
            Performance t = (Performance) t1;
            Performance l = (Performance) t2;
            // The four CData comparisons use whatever == CData defines, or reference equality if
            // it defines none. SingningTotal is a string and compares by text, so "1250" and
            // "1250.0" count as different.
            if (t.Partner == l.Partner && t.PurchasingUnit == l.PurchasingUnit && t.SingningTotal == l.SingningTotal &&
                t.SingningDate == l.SingningDate && t.ProjectName == l.ProjectName)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Orders records by FirstCompareStr and breaks ties with SecCompareStr, using the same
        /// casting rules as CompareIsExists.
        /// </summary>
        public int CompareSortResult(IStructModel t1, IStructModel t2)
        {
            Performance t = (Performance) t1;
            Performance l = (Performance) t2;
            // The comparison is ordinal, so upper-case letters sort before lower-case ones, a null
            // key sorts before any non-null key, and digits compare character by character. For
            // example, second keys "2" and "10" give a positive result, which places "10" first.
            var f = string.Compare(t.FirstCompareStr, l.FirstCompareStr, StringComparison.Ordinal);
            if (f == 0)
            {
                return string.Compare(t.SecCompareStr, l.SecCompareStr, StringComparison.Ordinal);
            }

            return f;
        }

        /// <summary>
        /// Excluded from XML only. CompareSortResult does not read it and orders records by the
        /// compare strings instead.
        /// </summary>
        [XmlIgnore]
        public int SortNo
        {
            get { return sortNo; }
            set { sortNo = value; }
        }

        /// <summary>
        /// Throws NotSupportedException for any argument, so code working through IStructModel must
        /// not request reference text for this type.
        /// </summary>
        public string GetRefrenceText(IStructModel tModel)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Like GetRefrenceText, this throws NotSupportedException for every argument.
        /// </summary>
        public string GetDownloadRefrenceText(IStructModel tModel)
        {
            throw new NotSupportedException();
        }
    }
}
