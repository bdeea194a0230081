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
    /// The Table name is used exactly as given, qualifier included. The class has only a
    /// parameterless constructor, which both LINQ to SQL materialization and XmlSerializer need to
    /// create instances.
    /// </summary>
    [Table(Name = "main.welritec_eq_scxk")]
    public class GXTEQSCxK : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// LINQ to SQL writes these fields directly through the Storage names when it loads a row,
        /// so loading does not run the setters and raises no change events.
        /// </summary>
        private string _certificateName;

        private string _certificateNumber;

        private string _companyName;

        private System.Nullable<System.DateTime> _createDate;

        private int _id;

        private string _issueAuthority;

        private System.Nullable<System.DateTime> _issueDate;

        private System.Nullable<System.DateTime> _periodValidity;

        private System.Nullable<System.DateTime> _updateDate;

        public GXTEQSCxK()
        {
        }

        /// <summary>
        /// The DbType text describes the column, but the setter itself accepts any string,
        /// including null, without checking its length.
        /// </summary>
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
                // String != compares by value, so assigning an equal string raises no events, and
                // null replacing null also counts as unchanged.
                if ((this._certificateName != value))
                {
                    // PropertyChanging must fire while the field still holds the old value, so a
                    // tracking DataContext can capture the original first; moving it after the
                    // assignment would give the listener the new value.
                    this.SendPropertyChanging();
                    this._certificateName = value;
                    // Listeners match on this literal, so it has to equal the property name
                    // exactly and must be changed along with any rename.
                    this.SendPropertyChanged("CertificateName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_certificateNumber", Name = "certificateNumber", DbType = "varchar(50)", AutoSync = AutoSync.Never)]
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
        /// Carries CreateDate as text under createDate in XML and JSON. It has no Column attribute,
        /// so LINQ to SQL neither reads nor writes it.
        /// </summary>
        [XmlElement("createDate")]
        [JsonProperty("createDate")]
        public string CreateDateStr
        {
            get
            {
                if (CreateDate.HasValue)
                {
                    // Nullable<DateTime>.ToString formats the inner value with the current
                    // culture's general pattern, which leaves out fractional seconds, so a round
                    // trip through this property keeps whole seconds only.
                    return CreateDate.ToString();
                }
                return null;
            }
            set
            {
                // Null or an empty string clears CreateDate. Any other text goes through
                // DateTime.Parse with the current culture, which throws FormatException on text it
                // cannot read. A successful parse then runs the CreateDate setter, including its
                // change events.
                CreateDate = string.IsNullOrEmpty(value) ? null : new System.Nullable<DateTime>(DateTime.Parse(value));
            }
        }

        /// <summary>
        /// XmlIgnore and JsonIgnore keep the raw DateTime out of both formats so that only
        /// CreateDateStr uses the createDate name; without them two members would claim the same
        /// element name.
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
                // The lifted != on nullable dates treats two nulls as equal and a null against a
                // value as different, so clearing an already empty date raises nothing.
                if ((this._createDate != value))
                {
                    this.SendPropertyChanging();
                    this._createDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        /// <summary>
        /// id is the non-null, database-generated primary key. With AutoSync.Never, LINQ to SQL
        /// does not read the generated value back after an insert, so an inserted object keeps the
        /// ID it had before, which is 0 for a new instance.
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
        /// Works like CreateDateStr but for IssueDate: a missing IssueDate is written as null, and
        /// null or empty input sets it back to null.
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
        /// Same conversion for PeriodValidity. Text that DateTime.Parse rejects throws before the
        /// property changes, so a failed read leaves the old value in place.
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
        /// Same conversion for UpdateDate, with the same culture-dependent format and parse.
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
        /// LINQ to SQL listens to PropertyChanging on entities that implement
        /// INotifyPropertyChanging to take snapshots of original values; other code may attach to
        /// either event.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every call passes the one shared argument whose property name is empty, so listeners
        /// learn that some property is about to change but not which one. With no subscribers the
        /// call does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates a new PropertyChangedEventArgs on each call carrying the given name; the null
        /// check skips raising when nobody is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One static instance serves every GXTEQSCxK object, which works because the argument only
        /// holds the fixed empty name and is never changed.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
    }
}
#pragma warning restore 1591
