/*
 * Defines two LINQ to SQL entity classes, mapped to the tables main.welritec_eq_jybg and
 * main.welritec_eq_other, which Json.NET and XmlSerializer also serialize. Every mapped setter
 * compares the new value with its backing field. Only on a real change does it raise
 * PropertyChanging, store the value and then raise PropertyChanged, so a DataContext can track
 * which rows are dirty. Nullable DateTime columns are hidden from both serializers. Each is paired
 * with an unmapped string property that owns the same JSON key and XML element name and converts
 * through the DateTime property, so edits made as text still raise the change events.
 */
namespace LinQManage.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Implements both notification interfaces so LINQ to SQL change tracking can learn about edits
    /// from the events instead of comparing whole rows. Date columns are DateTime? values, each
    /// with a string twin for serialization.
    /// </summary>
    [Table(Name = "main.welritec_eq_jybg")]
    public class GXTEQJYbG : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Public parameterless constructor, which XmlSerializer needs to create instances and
        /// which LINQ to SQL uses when it materializes rows.
        /// </summary>
        public GXTEQJYbG()
        {
        }

        /// <summary>
        /// Because Storage names the private field, LINQ to SQL writes _awardLevel directly when
        /// loading a row, so loading raises no change events. Only assignments made in code go
        /// through this setter.
        /// </summary>
        [Column(Name = "awardLevel", Storage = "_awardLevel", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode, JsonProperty("awardLevel"), XmlElement("awardLevel")]
        public string AwardLevel
        {
            get
            {
                return this._awardLevel;
            }
            set
            {
                // String inequality compares contents, so assigning the same text again, or null
                // over null, fires no events and leaves the row unchanged for the tracker.
                if (this._awardLevel != value)
                {
                    // Raised before the field is overwritten, so a listener that records original
                    // values still sees the old one.
                    this.SendPropertyChanging();
                    this._awardLevel = value;
                    this.SendPropertyChanged("AwardLevel");
                }
            }
        }

        [Column(Name = "certificateName", Storage = "_certificateName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode, JsonProperty("certificateName"), XmlElement("certificateName")]
        public string CertificateName
        {
            get
            {
                return this._certificateName;
            }
            set
            {
                if (this._certificateName != value)
                {
                    this.SendPropertyChanging();
                    this._certificateName = value;
                    this.SendPropertyChanged("CertificateName");
                }
            }
        }

        [Column(Name = "certificateNumber", Storage = "_certificateNumber", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [XmlElement("certificateNumber"), DebuggerNonUserCode, JsonProperty("certificateNumber")]
        public string CertificateNumber
        {
            get
            {
                return this._certificateNumber;
            }
            set
            {
                if (this._certificateNumber != value)
                {
                    this.SendPropertyChanging();
                    this._certificateNumber = value;
                    this.SendPropertyChanged("CertificateNumber");
                }
            }
        }

        [Column(Name = "companyName", Storage = "_companyName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [XmlElement("companyName"), DebuggerNonUserCode, JsonProperty("companyName")]
        public string CompanyName
        {
            get
            {
                return this._companyName;
            }
            set
            {
                if (this._companyName != value)
                {
                    this.SendPropertyChanging();
                    this._companyName = value;
                    this.SendPropertyChanged("CompanyName");
                }
            }
        }

        /// <summary>
        /// Holds the "createDate" JSON key and XML element, while CreateDate itself is marked
        /// JsonIgnore and XmlIgnore. It has no Column attribute, so LINQ to SQL never maps it.
        /// </summary>
        [XmlElement("createDate"), JsonProperty("createDate")]
        public string CreateDateStr
        {
            get
            {
                if (CreateDate.HasValue)
                {
                    // The nullable's ToString formats the date with the current thread culture, so
                    // the text written out depends on that culture.
                    return CreateDate.ToString();
                }
                return null;
            }
            set {
                // Null or empty text clears the date. Any other text goes through DateTime.Parse
                // with the current culture and throws FormatException if it can't be read.
                // Assigning through CreateDate, not _createDate, keeps the change notifications.
                this.CreateDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value); 
            }
        }
        [JsonIgnore, Column(Name = "createDate", Storage = "_createDate", DbType = "datetime(20)", AutoSync = AutoSync.Never), DebuggerNonUserCode, XmlIgnore]
        public DateTime? CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {
                DateTime? nullable = this._createDate;
                DateTime? nullable2 = value;
                // True when exactly one side has a value, or both have values that differ.
                // Example: old null, new 2020-01-01 gives HasValue false vs true, so it changes.
                // Both null gives false. Both 2020-01-01 gives an equal GetValueOrDefault, so
                // false and no events.
                if ((nullable.HasValue == nullable2.HasValue) ? (nullable.HasValue ? (nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) : false) : true)
                {
                    this.SendPropertyChanging();
                    this._createDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        /// <summary>
        /// Primary key the database fills in on insert (IsDbGenerated); CanBeNull=false matches the
        /// non-nullable int.
        /// </summary>
        [XmlElement("id"), JsonProperty("id")]

        [Column(Name="id", Storage="_id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync = AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                // int comparison, so assigning the current ID again raises nothing.
                if (this._id != value)
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [Column(Name = "issueAuthority", Storage = "_issueAuthority", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [XmlElement("issueAuthority"), DebuggerNonUserCode, JsonProperty("issueAuthority")]
        public string IssueAuthority
        {
            get
            {
                return this._issueAuthority;
            }
            set
            {
                if (this._issueAuthority != value)
                {
                    this.SendPropertyChanging();
                    this._issueAuthority = value;
                    this.SendPropertyChanged("IssueAuthority");
                }
            }
        }

        /// <summary>
        /// String twin of IssueDate for JSON and XML. It converts the same way as CreateDateStr:
        /// culture-dependent ToString on read, null for null or empty text, DateTime.Parse
        /// otherwise.
        /// </summary>
        [XmlElement("issueDate"), JsonProperty("issueDate")]
        public string IssueDateStr
        {
            get
            {
                if (IssueDate.HasValue)
                {
                    return IssueDate.ToString();
                }
                return null;
            }
            set
            {
                // A parse failure throws before IssueDate is touched, so the stored date stays as
                // it was.
                this.IssueDate = string.IsNullOrEmpty(value) ? (DateTime?) null : DateTime.Parse(value);
            }
        }

        [JsonIgnore, XmlIgnore, Column(Name = "issueDate", Storage = "_issueDate", DbType = "datetime(20)", AutoSync = AutoSync.Never), DebuggerNonUserCode]
        public DateTime? IssueDate
        {
            get
            {
                return this._issueDate;
            }
            set
            {
                DateTime? nullable = this._issueDate;
                DateTime? nullable2 = value;
                // Same null-aware test as CreateDate: events fire only when presence or value
                // differs.
                if ((nullable.HasValue == nullable2.HasValue) ? (nullable.HasValue ? (nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) : false) : true)
                {
                    this.SendPropertyChanging();
                    this._issueDate = value;
                    this.SendPropertyChanged("IssueDate");
                }
            }
        }

        /// <summary>
        /// Carries the "periodValidity" name for both serializers, reading and writing
        /// PeriodValidity through its string form.
        /// </summary>
        [XmlElement("periodValidity"), JsonProperty("periodValidity")]
        public string PeriodValidityStr
        {
            get
            {
                if (PeriodValidity.HasValue)
                {
                    return PeriodValidity.ToString();
                }
                return null;
            }
            set
            {
                // Empty and null both clear PeriodValidity, so an empty string does not survive a
                // round trip; it comes back as null.
                this.PeriodValidity = string.IsNullOrEmpty(value) ? (DateTime?) null : DateTime.Parse(value);
            }
        }



        [XmlIgnore, Column(Name = "periodValidity", Storage = "_periodValidity", DbType = "datetime(20)", AutoSync = AutoSync.Never), JsonIgnore, DebuggerNonUserCode]
        public DateTime? PeriodValidity
        {
            get
            {
                return this._periodValidity;
            }
            set
            {
                DateTime? nullable = this._periodValidity;
                DateTime? nullable2 = value;
                // Both-null and both-equal cases skip the events; any other combination stores the
                // value.
                if ((nullable.HasValue == nullable2.HasValue) ? (nullable.HasValue ? (nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) : false) : true)
                {
                    this.SendPropertyChanging();
                    this._periodValidity = value;
                    this.SendPropertyChanged("PeriodValidity");
                }
            }
        }

        [XmlElement("updateDate"), JsonProperty("updateDate")]
        public string UpdateDateStr
        {
            get
            {
                if (UpdateDate.HasValue)
                {
                    return UpdateDate.ToString();
                }
                return null;
            }
            // Routes through UpdateDate so that parsing, clearing on null or empty, and change
            // events all work as for the other date twins.
            set { this.UpdateDate = string.IsNullOrEmpty(value) ? (DateTime?) null : DateTime.Parse(value); }
        }
        [JsonIgnore, XmlIgnore, Column(Name = "updateDate", Storage = "_updateDate", DbType = "datetime(20)", AutoSync = AutoSync.Never), DebuggerNonUserCode]
        public DateTime? UpdateDate
        {
            get
            {
                return this._updateDate;
            }
            set
            {
                DateTime? nullable = this._updateDate;
                DateTime? nullable2 = value;
                // Same three-way null-aware comparison used by the other DateTime? setters.
                if ((nullable.HasValue == nullable2.HasValue) ? (nullable.HasValue ? (nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) : false) : true)
                {
                    this.SendPropertyChanging();
                    this._updateDate = value;
                    this.SendPropertyChanged("UpdateDate");
                }
            }
        }
        

        /// <summary>
        /// A DataContext that tracks this entity subscribes to PropertyChanging. Other listeners
        /// may use either event.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call can't leave a null delegate being invoked.
            PropertyChangingEventHandler propertyChanging = this.PropertyChanging;
            if (propertyChanging != null)
            {
                // Passes the shared args with an empty property name rather than the name of the
                // property being changed.
                propertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                // Unlike PropertyChanging, this builds new args carrying the exact property name,
                // such as "IssueDate".
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Static and shared by every instance; the args object is never changed after creation, so
        /// reusing it needs no per-call allocation.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
        /// <summary>
        /// Backing fields named in each Column's Storage. LINQ to SQL fills them directly,
        /// bypassing the setters.
        /// </summary>
        private string _awardLevel;
        private string _certificateName;
        private string _certificateNumber;
        private string _companyName;
        private DateTime? _createDate;
        private int _id;
        private string _issueAuthority;
        private DateTime? _issueDate;
        private DateTime? _periodValidity;
        private DateTime? _updateDate;
    }




    /// <summary>
    /// Uses the same change-notification pattern as GXTEQJYbG, but createDate and updateDate are
    /// plain strings in varchar(20) columns and are never parsed. Only issueDate and periodValidity
    /// are DateTime? with string twins.
    /// </summary>
    [Table(Name = "main.welritec_eq_other")]
    public class GXTEQOther : INotifyPropertyChanging, INotifyPropertyChanged
    {
        public GXTEQOther()
        {
        }

        [Column(Storage = "_certificateName", Name = "certificateName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [XmlElement("certificateName"), DebuggerNonUserCode, JsonProperty("certificateName")]
        public string CertificateName
        {
            get
            {
                return this._certificateName;
            }
            set
            {
                if (this._certificateName != value)
                {
                    this.SendPropertyChanging();
                    this._certificateName = value;
                    this.SendPropertyChanged("CertificateName");
                }
            }
        }

        /// <summary>
        /// This column is declared varchar(50), narrower than the varchar(100) used for
        /// certificateNumber in GXTEQJYbG.
        /// </summary>
        [XmlElement("certificateNumber"), JsonProperty("certificateNumber"), DebuggerNonUserCode, Column(Name = "certificateNumber", Storage = "_certificateNumber", DbType = "varchar(50)", AutoSync = AutoSync.Never)]
        public string CertificateNumber
        {
            get
            {
                return this._certificateNumber;
            }
            set
            {
                if (this._certificateNumber != value)
                {
                    this.SendPropertyChanging();
                    this._certificateNumber = value;
                    this.SendPropertyChanged("CertificateNumber");
                }
            }
        }

        [XmlElement("companyName"), JsonProperty("companyName"), Column(Name = "companyName", Storage = "_companyName", DbType = "varchar(100)", AutoSync = AutoSync.Never), DebuggerNonUserCode]
        public string CompanyName
        {
            get
            {
                return this._companyName;
            }
            set
            {
                if (this._companyName != value)
                {
                    this.SendPropertyChanging();
                    this._companyName = value;
                    this.SendPropertyChanged("CompanyName");
                }
            }
        }

        /// <summary>
        /// Stored, mapped and serialized as raw text with no date conversion, so any string is
        /// accepted and compared by content.
        /// </summary>
        [DebuggerNonUserCode, Column(Name = "createDate", Storage = "_createDate", DbType = "varchar(20)", AutoSync = AutoSync.Never), JsonProperty("createDate"), XmlElement("createDate")]
        public string CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {
                if (this._createDate != value)
                {
                    this.SendPropertyChanging();
                    this._createDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        /// <summary>
        /// Database-generated primary key, with the Column, JSON and XML names all "id" in one
        /// attribute list.
        /// </summary>
        [Column(Name="id", Storage="_id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync = AutoSync.Never, CanBeNull=false), XmlElement("id"), JsonProperty("id"), DebuggerNonUserCode]
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                if (this._id != value)
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [JsonProperty("issueAuthority"), DebuggerNonUserCode, Column(Name = "issueAuthority", Storage = "_issueAuthority", DbType = "varchar(100)", AutoSync = AutoSync.Never), XmlElement("issueAuthority")]
        public string IssueAuthority
        {
            get
            {
                return this._issueAuthority;
            }
            set
            {
                if (this._issueAuthority != value)
                {
                    this.SendPropertyChanging();
                    this._issueAuthority = value;
                    this.SendPropertyChanged("IssueAuthority");
                }
            }
        }

        /// <summary>
        /// String face of IssueDate. Reading gives null when there is no date; otherwise it gives
        /// the culture-formatted date.
        /// </summary>
        [JsonProperty("issueDate"), XmlElement("issueDate")]
        public string IssueDateStr
        {
            get
            {
                if (IssueDate.HasValue)
                {
                    return IssueDate.ToString();
                }
                return null;
            }
            set
            {
                // Null or empty clears IssueDate. Other text is parsed with DateTime.Parse and
                // throws FormatException if invalid.
                this.IssueDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
            }
        }

        [Column(Name="issueDate", Storage="_issueDate", DbType="datetime(20)", AutoSync = AutoSync.Never), JsonIgnore, XmlIgnore, DebuggerNonUserCode]
        public DateTime? IssueDate
        {
            get
            {
                return this._issueDate;
            }
            set
            {
                DateTime? nullable = this._issueDate;
                DateTime? nullable2 = value;
                // Fires events only if the nullable's presence changed, or both are present and
                // differ.
                if ((nullable.HasValue == nullable2.HasValue) ? (nullable.HasValue ? (nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) : false) : true)
                {
                    this.SendPropertyChanging();
                    this._issueDate = value;
                    this.SendPropertyChanged("IssueDate");
                }
            }
        }

        [JsonProperty("periodValidity"), XmlElement("periodValidity")]
        public string PeriodValidityStr
        {
            get
            {
                if (PeriodValidity.HasValue)
                {
                    return PeriodValidity.ToString();
                }
                return null;
            }
            set
            {
                // Goes through PeriodValidity so that a parsed or cleared value raises the change
                // events.
                this.PeriodValidity = string.IsNullOrEmpty(value) ? (DateTime?) null : DateTime.Parse(value);
            }
        }

        [Column(Name="periodValidity", Storage="_periodValidity", DbType="datetime(20)", AutoSync = AutoSync.Never), XmlIgnore, DebuggerNonUserCode, JsonIgnore]
        public DateTime? PeriodValidity
        {
            get
            {
                return this._periodValidity;
            }
            set
            {
                DateTime? nullable = this._periodValidity;
                DateTime? nullable2 = value;
                if ((nullable.HasValue == nullable2.HasValue) ? (nullable.HasValue ? (nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) : false) : true)
                {
                    this.SendPropertyChanging();
                    this._periodValidity = value;
                    this.SendPropertyChanged("PeriodValidity");
                }
            }
        }

        /// <summary>
        /// Like CreateDate in this class, a text column with no parsing, unlike the DateTime-based
        /// UpdateDate in GXTEQJYbG.
        /// </summary>
        [Column(Storage = "_updateDate", Name = "updateDate", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode, JsonProperty("updateDate"), XmlElement("updateDate")]
        public string UpdateDate
        {
            get
            {
                return this._updateDate;
            }
            set
            {
                if (this._updateDate != value)
                {
                    this.SendPropertyChanging();
                    this._updateDate = value;
                    this.SendPropertyChanged("UpdateDate");
                }
            }
        }

        /// <summary>
        /// Same event pair as the first class, raised only from setters that see a real change.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            PropertyChangingEventHandler propertyChanging = this.PropertyChanging;
            if (propertyChanging != null)
            {
                propertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Per-class static empty-name args reused by SendPropertyChanging. Its backing fields,
        /// like those of GXTEQJYbG, are the Storage targets LINQ to SQL writes directly.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
        private string _certificateName;
        private string _certificateNumber;
        private string _companyName;
        private string _createDate;
        private int _id;
        private string _issueAuthority;
        private DateTime? _issueDate;
        private DateTime? _periodValidity;
        private string _updateDate;
    }
}
