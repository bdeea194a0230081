#pragma warning disable 1591

namespace LinQManage.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Mapped to the table name exactly as written; the empty constructor is the one LINQ to SQL
    /// and XmlSerializer use to create instances.
    /// </summary>
    [Table(Name = "main.welritec_eq_sgzz")]
    public class GXTEQSGZZ : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// These fields are the Storage targets named in the Column attributes, so rows loaded by
        /// LINQ to SQL fill them directly without running setters or raising events.
        /// </summary>
        private string _awardLevel;

        private string _certificateName;

        private string _certificateNumber;

        private string _companyName;

        private System.Nullable<System.DateTime> _createDate;

        private int _id;

        private string _issueAuthority;

        private System.Nullable<System.DateTime> _issueDate;

        private System.Nullable<System.DateTime> _periodValidity;

        private System.Nullable<System.DateTime> _updateDate;

        public GXTEQSGZZ()
        {
        }

        /// <summary>
        /// awardLevel is declared varchar(20), but nothing in the setter limits length; any string
        /// or null is stored and reported as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_awardLevel", Name = "awardLevel", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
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
                // The change test is a value comparison on strings, so writing the same text twice
                // raises one pair of events at most.
                if ((this._awardLevel != value))
                {
                    // PropertyChanging is raised before the assignment so a tracking listener
                    // still sees the previous value when it records the original.
                    this.SendPropertyChanging();
                    this._awardLevel = value;
                    this.SendPropertyChanged("AwardLevel");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_certificateName", Name = "certificateName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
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
        /// certificateNumber is mapped as varchar(100) here, and the property accepts any string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_certificateNumber", Name = "certificateNumber", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_companyName", Name = "companyName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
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
        /// Has no Column attribute, so it exists only for XML and JSON; it reads and writes
        /// CreateDate under the createDate element name.
        /// </summary>
        [XmlElement("createDate")]
        [JsonProperty("createDate")]
        public string CreateDateStr
        {
            get
            {
                if (CreateDate.HasValue)
                {
                    // Formats with the current culture's general pattern, which includes no
                    // fractional seconds, so 12:30:45.250 comes out as 12:30:45 and parses back
                    // without the 250 milliseconds.
                    return CreateDate.ToString();
                }
                return null;
            }
            set
            {
                // Null or empty text sets CreateDate to null. Otherwise DateTime.Parse reads the
                // text with the current culture and throws FormatException when it cannot, leaving
                // CreateDate unchanged.
                CreateDate = string.IsNullOrEmpty(value) ? null : new System.Nullable<DateTime>(DateTime.Parse(value));
            }
        }

        /// <summary>
        /// Ignored by both serializers so that createDate is written once, by CreateDateStr;
        /// without these attributes both members would map to the same element name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_createDate", Name = "createDate", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [XmlIgnore]
        [JsonIgnore]
        [DebuggerNonUserCode]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {
                // The lifted comparison counts null against null as equal, so assigning null to an
                // empty date raises nothing, while null against any value counts as a change.
                if ((this._createDate != value))
                {
                    this.SendPropertyChanging();
                    this._createDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        /// <summary>
        /// id is the non-null, database-generated primary key. AutoSync.Never stops LINQ to SQL
        /// from reading the generated value back after insert, so a new object still reports ID 0
        /// after it is saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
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
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_issueAuthority", Name = "issueAuthority", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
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
        /// IssueDate in text form: null when the date is empty, and any non-empty input must be
        /// readable by DateTime.Parse in the current culture.
        /// </summary>
        [XmlElement("issueDate")]
        [JsonProperty("issueDate")]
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
                IssueDate = string.IsNullOrEmpty(value) ? null : new System.Nullable<DateTime>(DateTime.Parse(value));
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_issueDate", Name = "issueDate", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [XmlIgnore]
        [JsonIgnore]
        [DebuggerNonUserCode]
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
        /// PeriodValidity in text form. An empty string and null both clear the date, so an empty
        /// element in a document reads back as no date.
        /// </summary>
        [XmlElement("periodValidity")]
        [JsonProperty("periodValidity")]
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
                PeriodValidity = string.IsNullOrEmpty(value) ? null : new System.Nullable<DateTime>(DateTime.Parse(value));
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_periodValidity", Name = "periodValidity", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [XmlIgnore]
        [JsonIgnore]
        [DebuggerNonUserCode]
        public System.Nullable<System.DateTime> PeriodValidity
        {
            get
            {
                return this._periodValidity;
            }
            set
            {
                if ((this._periodValidity != value))
                {
                    this.SendPropertyChanging();
                    this._periodValidity = value;
                    this.SendPropertyChanged("PeriodValidity");
                }
            }
        }

        /// <summary>
        /// UpdateDate in text form, using the same culture-dependent format on output and parse on
        /// input as the other date strings.
        /// </summary>
        [XmlElement("updateDate")]
        [JsonProperty("updateDate")]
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
            set
            {
                UpdateDate = string.IsNullOrEmpty(value) ? null : new System.Nullable<DateTime>(DateTime.Parse(value));
            }
        }

        /// <summary>
        /// The raw nullable DateTime is the mapped column; only this property, not UpdateDateStr,
        /// takes part in LINQ to SQL queries and updates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_updateDate", Name = "updateDate", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [XmlIgnore]
        [JsonIgnore]
        [DebuggerNonUserCode]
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
        /// LINQ to SQL uses PropertyChanging on INotifyPropertyChanging entities to snapshot
        /// original values; binding code usually listens to PropertyChanged.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging with the shared empty-name argument, so a listener can tell that
        /// this object is about to change but not which property; nothing happens without
        /// subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Each call allocates a fresh argument carrying the exact property name passed in by the
        /// setter.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared by all instances of the class because its only content is the fixed empty
        /// property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
    }
}
#pragma warning restore 1591
