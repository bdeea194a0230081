/*
 * Maps two database tables to entity classes that System.Data.Linq and DbLinq data contexts can
 * query, track and write back, and that XmlSerializer and Json.NET can turn into text. Each class
 * keeps one private field per column and exposes it through a property whose Column attribute
 * names that field as its storage. Every setter compares the new value with the field and acts
 * only on a difference: it raises PropertyChanging, stores the value, then raises PropertyChanged
 * with the property's name. Nullable date and decimal columns are hidden from both serializers and
 * paired with string properties that carry the serialized names and convert through the typed
 * setters.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Newtonsoft.Json;
using DbLinq.Data.Linq;
using DbLinq.Vendor;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace LinQManage.Models
{
    /// <summary>
    ///  信息服务合同信息 多记录
    /// </summary>
    [Table(Name = "main.welritec_eq_informationService")]
    public class WelritecEqInformationService : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared argument object with an empty property name, reused for every
        /// PropertyChanging event of this class. Listeners learn that the instance is about to
        /// change but not which property, and no new object is allocated per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");

        /// <summary>
        /// Backing field for the buyerAddress column. The Column attribute names it as Storage, so
        /// the mapping layer can set it directly when it builds objects from rows, without running
        /// the setter or raising events.
        /// </summary>
        private string _buyerAddress;

        private string _buyerName;

        private string _buyerPhoneNumber;

        private string _contractExecuteCondition;

        /// <summary>
        /// Nullable, so a row without a create date stays null instead of DateTime.MinValue; the
        /// serialized form is produced by CreateDateStr, not by this field.
        /// </summary>
        private System.Nullable<System.DateTime> _createDate;

        private string _devicetypeSpecification;

        private System.Nullable<System.DateTime> _endTime;

        /// <summary>
        /// Primary key value; a new instance holds 0 until the database or a caller assigns one.
        /// </summary>
        private int _id;

        private string _projectAddress;

        private string _projectName;

        private string _serviceScope;

        private System.Nullable<decimal> _singningTotal;

        private System.Nullable<System.DateTime> _startTime;

        /// <summary>
        /// Held as plain text; nothing in this class restricts which status strings are accepted.
        /// </summary>
        private string _status;

        private string _supplierName;

        private System.Nullable<System.DateTime> _updateDate;

        /// <summary>
        /// Raised before a field changes, always with emptyChangingEventArgs, so a subscriber can
        /// still read the old value when it is called.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the field holds the new value, naming the public property that changed, for
        /// example "BuyerAddress".
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A public parameterless constructor is required by XmlSerializer and lets the mapper and
        /// Json.NET create instances; every field starts at its default (null strings and dates, ID
        /// 0).
        /// </summary>
        public WelritecEqInformationService()
        {
        }

        /// <summary>
        /// AutoSync.Never asks the data context not to refresh this member from the database after
        /// insert or update. The varchar(200) DbType describes the column, but the setter does not
        /// check the length, so a longer string reaches the database as is.
        /// </summary>
        [Column(Storage = "_buyerAddress", Name = "buyerAddress", DbType = "varchar(200)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("buyerAddress")]
        [JsonProperty("buyerAddress")]
        public string BuyerAddress
        {
            get
            {
                return this._buyerAddress;
            }
            set
            {
                // String != compares contents ordinally, so assigning an equal string, even a
                // different instance, raises no events; null and "" count as different values.
                if ((this._buyerAddress != value))
                {
                    // Changing is raised before the write so a listener, such as a change tracker,
                    // can capture the original value; raising it after the assignment would hand
                    // the listener the new value instead.
                    this.SendPropertyChanging();
                    this._buyerAddress = value;
                    // The name passed must match the property name exactly, or bound code is told
                    // about a property that does not exist.
                    this.SendPropertyChanged("BuyerAddress");
                }
            }
        }

        [Column(Storage = "_buyerName", Name = "buyerName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("buyerName")]
        [JsonProperty("buyerName")]
        public string BuyerName
        {
            get
            {
                return this._buyerName;
            }
            set
            {
                if ((this._buyerName != value))
                {
                    this.SendPropertyChanging();
                    this._buyerName = value;
                    this.SendPropertyChanged("BuyerName");
                }
            }
        }

        /// <summary>
        /// Phone number kept as free text; no format or digit check happens in the setter.
        /// </summary>
        [Column(Storage = "_buyerPhoneNumber", Name = "buyerPhoneNumber", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("buyerPhoneNumber")]
        [JsonProperty("buyerPhoneNumber")]
        public string BuyerPhoneNumber
        {
            get
            {
                return this._buyerPhoneNumber;
            }
            set
            {
                if ((this._buyerPhoneNumber != value))
                {
                    this.SendPropertyChanging();
                    this._buyerPhoneNumber = value;
                    this.SendPropertyChanged("BuyerPhoneNumber");
                }
            }
        }

        [Column(Storage = "_contractExecuteCondition", Name = "contractExecuteCondition", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("contractExecuteCondition")]
        [JsonProperty("contractExecuteCondition")]
        public string ContractExecuteCondition
        {
            get
            {
                return this._contractExecuteCondition;
            }
            set
            {
                if ((this._contractExecuteCondition != value))
                {
                    this.SendPropertyChanging();
                    this._contractExecuteCondition = value;
                    this.SendPropertyChanged("ContractExecuteCondition");
                }
            }
        }

        /// <summary>
        /// Serialized companion of CreateDate: it carries the createDate element and JSON name,
        /// while CreateDate itself is ignored by both serializers, so the date appears once in the
        /// output, as text.
        /// </summary>
        [XmlElement("createDate")]
        [JsonProperty("createDate")]
        public string CreateDateStr
        {
            get
            {
                // DateTime.ToString() uses the current culture's short date and long time
                // patterns, so the text differs between machines with different culture settings.
                // A null date gives null, which Json.NET writes as null and XmlSerializer leaves
                // out.
                return CreateDate?.ToString();
            }
            set
            {
                // Null or "" clears CreateDate; any other text goes through DateTime.Parse under
                // the current culture. Text it cannot read, including a whitespace-only string,
                // throws FormatException and stops deserialization. The value is stored through
                // the CreateDate setter, so events name "CreateDate", not "CreateDateStr".
                CreateDate = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);
            }
        }

        /// <summary>
        /// Typed column value used by queries and by the mapper; XmlIgnore and JsonIgnore keep it
        /// out of serialized text.
        /// </summary>
        [Column(Storage = "_createDate", Name = "createDate", DbType = "datetime(1000)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {
                // The nullable comparison is lifted: null to null raises nothing, null to a date
                // or a date to null raises both events, and two dates compare by ticks only, so a
                // change of DateTimeKind alone raises nothing.
                if ((this._createDate != value))
                {
                    this.SendPropertyChanging();
                    this._createDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }
        [Column(Storage = "_devicetypeSpecification", Name = "devicetypeSpecification", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("devicetypeSpecification")]
        [JsonProperty("devicetypeSpecification")]
        public string DevicetypeSpecification
        {
            get
            {
                return this._devicetypeSpecification;
            }
            set
            {
                if ((this._devicetypeSpecification != value))
                {
                    this.SendPropertyChanging();
                    this._devicetypeSpecification = value;
                    this.SendPropertyChanged("DevicetypeSpecification");
                }
            }
        }

        /// <summary>
        /// Text form of EndTime under the endTime name, with the same culture-bound formatting and
        /// parsing as CreateDateStr.
        /// </summary>
        [XmlElement("endTime")]
        [JsonProperty("endTime")]
        public string EndTimeStr
        {
            get
            {
                return EndTime?.ToString();
            }
            set
            {
                // Nothing here compares EndTime with StartTime, so an end before the start is
                // stored as given.
                EndTime = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);
            }
        }

        [Column(Storage = "_endTime", Name = "endTime", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> EndTime
        {
            get
            {
                return this._endTime;
            }
            set
            {
                if ((this._endTime != value))
                {
                    this.SendPropertyChanging();
                    this._endTime = value;
                    this.SendPropertyChanged("EndTime");
                }
            }
        }

        /// <summary>
        /// IsPrimaryKey with IsDbGenerated marks the id as assigned by the database on insert, and
        /// CanBeNull = false matches the non-nullable int. AutoSync.Never still asks for no
        /// automatic refresh of this member.
        /// </summary>
        [Column(Storage = "_id", Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
        [DebuggerNonUserCode]
        [XmlElement("id")]
        [JsonProperty("id")]
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                // ID is also serialized, so deserializing an object sets it through this setter:
                // an incoming id of 5 on a fresh instance differs from 0 and raises both events,
                // while an incoming 0 raises none.
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Stored unchanged; no trimming or length check takes place before the value reaches the
        /// field.
        /// </summary>
        [Column(Storage = "_projectAddress", Name = "projectAddress", DbType = "varchar(200)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("projectAddress")]
        [JsonProperty("projectAddress")]
        public string ProjectAddress
        {
            get
            {
                return this._projectAddress;
            }
            set
            {
                if ((this._projectAddress != value))
                {
                    this.SendPropertyChanging();
                    this._projectAddress = value;
                    this.SendPropertyChanged("ProjectAddress");
                }
            }
        }

        [Column(Storage = "_projectName", Name = "projectName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("projectName")]
        [JsonProperty("projectName")]
        public string ProjectName
        {
            get
            {
                return this._projectName;
            }
            set
            {
                if ((this._projectName != value))
                {
                    this.SendPropertyChanging();
                    this._projectName = value;
                    this.SendPropertyChanged("ProjectName");
                }
            }
        }

        /// <summary>
        /// The widest text column in this class, varchar(500). As elsewhere, the setter passes
        /// values through without checking their length.
        /// </summary>
        [Column(Storage = "_serviceScope", Name = "serviceScope", DbType = "varchar(500)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("serviceScope")]
        [JsonProperty("serviceScope")]
        public string ServiceScope
        {
            get
            {
                return this._serviceScope;
            }
            set
            {
                if ((this._serviceScope != value))
                {
                    this.SendPropertyChanging();
                    this._serviceScope = value;
                    this.SendPropertyChanged("ServiceScope");
                }
            }
        }

        /// <summary>
        /// Serialized text form of SingningTotal; the decimal property itself is ignored by both
        /// serializers.
        /// </summary>
        [XmlElement("singningTotal")]
        [JsonProperty("singningTotal")]
        public string SingningTotalStr
        {
            get
            {
                // decimal.ToString() keeps the scale of the value and uses the current culture's
                // decimal separator; for example, 1234.50m gives "1234.50" under a culture whose
                // separator is a period.
                return SingningTotal?.ToString();
            }
            set
            {
                // decimal.Parse with its default number style accepts a sign, a decimal point and
                // group separators but no exponent. Under a culture that groups with commas,
                // "1,234.5" gives 1234.5, while "1e3" throws FormatException. Null or "" clears
                // the total.
                SingningTotal = string.IsNullOrEmpty(value) ? null : (decimal?)decimal.Parse(value);
            }
        }

        /// <summary>
        /// The column is decimal(20,8), but the setter keeps whatever scale the assigned decimal
        /// has and does not round it to 8 places.
        /// </summary>
        [Column(Storage = "_singningTotal", Name = "singningTotal", DbType = "decimal(20,8)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<decimal> SingningTotal
        {
            get
            {
                return this._singningTotal;
            }
            set
            {
                // Decimal equality ignores scale: 1.5m and 1.50m are equal, so replacing one with
                // the other raises no events and the field keeps the old scale.
                if ((this._singningTotal != value))
                {
                    this.SendPropertyChanging();
                    this._singningTotal = value;
                    this.SendPropertyChanged("SingningTotal");
                }
            }
        }

        [XmlElement("startTime")]
        [JsonProperty("startTime")]
        public string StartTimeStr
        {
            get
            {
                return StartTime?.ToString();
            }
            set
            {
                // Same rule as the other date texts: empty text clears StartTime, and any other
                // text must parse under the current culture.
                StartTime = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);
            }
        }

        [Column(Storage = "_startTime", Name = "startTime", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> StartTime
        {
            get
            {
                return this._startTime;
            }
            set
            {
                if ((this._startTime != value))
                {
                    this.SendPropertyChanging();
                    this._startTime = value;
                    this.SendPropertyChanged("StartTime");
                }
            }
        }

        /// <summary>
        /// Mapped to varchar(8); the setter does not limit length, so a longer status string is
        /// sent to the database unchanged.
        /// </summary>
        [Column(Storage = "_status", Name = "status", DbType = "varchar(8)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("status")]
        [JsonProperty("status")]
        public string Status
        {
            get
            {
                return this._status;
            }
            set
            {
                if ((this._status != value))
                {
                    this.SendPropertyChanging();
                    this._status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// Like the buyer columns, this value is held as text with no check in the setter.
        /// </summary>
        [Column(Storage = "_supplierName", Name = "supplierName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("supplierName")]
        [JsonProperty("supplierName")]
        public string SupplierName
        {
            get
            {
                return this._supplierName;
            }
            set
            {
                if ((this._supplierName != value))
                {
                    this.SendPropertyChanging();
                    this._supplierName = value;
                    this.SendPropertyChanged("SupplierName");
                }
            }
        }

        [XmlElement("updateDate")]
        [JsonProperty("updateDate")]
        public string UpdateDateStr
        {
            get
            {
                return UpdateDate?.ToString();
            }
            set
            {
                // Setting UpdateDateStr does not stamp the current time; UpdateDate holds exactly
                // the parsed text, or null for empty input.
                UpdateDate = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);
            }
        }

        /// <summary>
        /// Nothing in this class sets UpdateDate or CreateDate automatically when a property
        /// changes; callers or the database supply them.
        /// </summary>
        [Column(Storage = "_updateDate", Name = "updateDate", DbType = "datetime(1000)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                return this._updateDate;
            }
            set
            {
                if ((this._updateDate != value))
                {
                    this.SendPropertyChanging();
                    this._updateDate = value;
                    this.SendPropertyChanged("UpdateDate");
                }
            }
        }

        /// <summary>
        /// Protected and virtual so a subclass can replace or extend the notification; the base
        /// version passes the shared empty-name arguments to every PropertyChanging subscriber.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            PropertyChangingEventHandler handler = this.PropertyChanging;
            // With no subscribers the call does nothing, so a detached object can be changed
            // freely without any listener.
            if (handler != null)
            {
                handler(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing path, this method builds new arguments for each call because the
        /// property name differs from call to call.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                // Subscribers run synchronously inside the setter; an exception thrown by one of
                // them propagates out of the property assignment after the field has already been
                // updated.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <summary>
    /// Record mapped to table main.welritec_eq_jlzz. It holds certificate name and number, company,
    /// issuing authority, award level, issue date and validity date. It follows the same pattern as
    /// WelritecEqInformationService: typed dates mapped to columns, text companions for XML and
    /// JSON, and events only on an actual change.
    /// </summary>
    [Table(Name = "main.welritec_eq_jlzz")]
    public class GXTEQJLZZ : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Separate from the field of the same name in WelritecEqInformationService; each class
        /// allocates its own shared empty-name arguments.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");

        /// <summary>
        /// Award level kept as text in varchar(20), with no check on which levels are allowed.
        /// </summary>
        private string _awardLevel;

        private string _certificateName;

        private string _certificateNumber;

        private string _companyName;

        private System.Nullable<System.DateTime> _createDate;

        /// <summary>
        /// Database-generated key; 0 on a new instance, as in the other class.
        /// </summary>
        private int _id;

        private string _issueAuthority;

        private System.Nullable<System.DateTime> _issueDate;

        /// <summary>
        /// Nullable validity date; nothing here compares it with IssueDate, so a validity date
        /// before the issue date is stored as given.
        /// </summary>
        private System.Nullable<System.DateTime> _periodValidity;

        private System.Nullable<System.DateTime> _updateDate;

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Needed by XmlSerializer and by object creation in the mapper and Json.NET; all dates
        /// start null and ID starts at 0.
        /// </summary>
        public GXTEQJLZZ()
        {
        }

        [Column(Storage = "_awardLevel", Name = "awardLevel", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("awardLevel")]
        [JsonProperty("awardLevel")]
        public string AwardLevel
        {
            get
            {
                return this._awardLevel;
            }
            set
            {
                // Equal strings raise nothing, so reassigning the same level leaves subscribers
                // uninformed and any change tracker sees no change.
                if ((this._awardLevel != value))
                {
                    this.SendPropertyChanging();
                    this._awardLevel = value;
                    this.SendPropertyChanged("AwardLevel");
                }
            }
        }

        [Column(Storage = "_certificateName", Name = "certificateName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("certificateName")]
        [JsonProperty("certificateName")]
        public string CertificateName
        {
            get
            {
                return this._certificateName;
            }
            set
            {
                if ((this._certificateName != value))
                {
                    this.SendPropertyChanging();
                    this._certificateName = value;
                    this.SendPropertyChanged("CertificateName");
                }
            }
        }

        /// <summary>
        /// Certificate number held as text, so leading zeros survive; no uniqueness check is made
        /// in this class.
        /// </summary>
        [Column(Storage = "_certificateNumber", Name = "certificateNumber", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("certificateNumber")]
        [JsonProperty("certificateNumber")]
        public string CertificateNumber
        {
            get
            {
                return this._certificateNumber;
            }
            set
            {
                if ((this._certificateNumber != value))
                {
                    this.SendPropertyChanging();
                    this._certificateNumber = value;
                    this.SendPropertyChanged("CertificateNumber");
                }
            }
        }

        [Column(Storage = "_companyName", Name = "companyName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("companyName")]
        [JsonProperty("companyName")]
        public string CompanyName
        {
            get
            {
                return this._companyName;
            }
            set
            {
                if ((this._companyName != value))
                {
                    this.SendPropertyChanging();
                    this._companyName = value;
                    this.SendPropertyChanged("CompanyName");
                }
            }
        }

        /// <summary>
        /// Serialized text of CreateDate under the createDate name; the typed property is ignored
        /// by XmlSerializer and Json.NET.
        /// </summary>
        [XmlElement("createDate")]
        [JsonProperty("createDate")]
        public string CreateDateStr
        {
            get
            {
                // A null date gives null, and a set date is formatted with the current culture,
                // the same as in WelritecEqInformationService.
                return CreateDate?.ToString();
            }
            set
            {
                // Null or "" clears the date; other text goes through DateTime.Parse under the
                // current culture and throws FormatException if it cannot be read.
                CreateDate = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);
            }
        }

        /// <summary>
        /// Column value used by the data context; it differs from the CreateDate column in the
        /// other class only in its declared DbType.
        /// </summary>
        [Column(Storage = "_createDate", Name = "createDate", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {
                if ((this._createDate != value))
                {
                    this.SendPropertyChanging();
                    this._createDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        /// <summary>
        /// Same key mapping as the other class: primary key, generated on insert, not nullable,
        /// with no automatic refresh.
        /// </summary>
        [Column(Storage = "_id", Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
        [DebuggerNonUserCode]
        [XmlElement("id")]
        [JsonProperty("id")]
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                // Deserializing sets ID through this setter, so a nonzero incoming id raises both
                // events on a fresh instance.
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [Column(Storage = "_issueAuthority", Name = "issueAuthority", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("issueAuthority")]
        [JsonProperty("issueAuthority")]
        public string IssueAuthority
        {
            get
            {
                return this._issueAuthority;
            }
            set
            {
                if ((this._issueAuthority != value))
                {
                    this.SendPropertyChanging();
                    this._issueAuthority = value;
                    this.SendPropertyChanged("IssueAuthority");
                }
            }
        }

        /// <summary>
        /// Text form of IssueDate under the issueDate name, so serialized output carries the
        /// culture-formatted date.
        /// </summary>
        [XmlElement("issueDate")]
        [JsonProperty("issueDate")]
        public string IssueDateStr
        {
            get
            {
                return IssueDate?.ToString();
            }
            set
            {
                // Whitespace-only text is not empty, so it reaches DateTime.Parse and throws
                // instead of clearing IssueDate.
                IssueDate = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);
            }
        }

        [Column(Storage = "_issueDate", Name = "issueDate", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> IssueDate
        {
            get
            {
                return this._issueDate;
            }
            set
            {
                if ((this._issueDate != value))
                {
                    this.SendPropertyChanging();
                    this._issueDate = value;
                    this.SendPropertyChanged("IssueDate");
                }
            }
        }

        /// <summary>
        /// Serialized text of PeriodValidity; the typed property is hidden from both serializers.
        /// </summary>
        [XmlElement("periodValidity")]
        [JsonProperty("periodValidity")]
        public string PeriodValidityStr
        {
            get
            {
                return PeriodValidity?.ToString();
            }
            set
            {
                // Setting this property updates PeriodValidity through its setter, so the events
                // name "PeriodValidity".
                PeriodValidity = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);
            }
        }

        [Column(Storage = "_periodValidity", Name = "periodValidity", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> PeriodValidity
        {
            get
            {
                return this._periodValidity;
            }
            set
            {
                // Two equal dates raise nothing; a change from null to a date raises both events.
                if ((this._periodValidity != value))
                {
                    this.SendPropertyChanging();
                    this._periodValidity = value;
                    this.SendPropertyChanged("PeriodValidity");
                }
            }
        }

        /// <summary>
        /// Text form of UpdateDate, converted exactly as in the other date pairs.
        /// </summary>
        [XmlElement("updateDate")]
        [JsonProperty("updateDate")]
        public string UpdateDateStr
        {
            get
            {
                return UpdateDate?.ToString();
            }
            set
            {
                UpdateDate = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);
            }
        }

        /// <summary>
        /// No code here stamps UpdateDate automatically when other properties change.
        /// </summary>
        [Column(Storage = "_updateDate", Name = "updateDate", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                return this._updateDate;
            }
            set
            {
                if ((this._updateDate != value))
                {
                    this.SendPropertyChanging();
                    this._updateDate = value;
                    this.SendPropertyChanged("UpdateDate");
                }
            }
        }

        /// <summary>
        /// Same contract as in WelritecEqInformationService: subscribers always receive the shared
        /// empty-name arguments, never the specific property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            PropertyChangingEventHandler handler = this.PropertyChanging;
            if (handler != null)
            {
                handler(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// The handler is copied locally before the null check so that a concurrent unsubscribe
        /// cannot cause a NullReferenceException, and each call gets fresh arguments carrying the
        /// property name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
