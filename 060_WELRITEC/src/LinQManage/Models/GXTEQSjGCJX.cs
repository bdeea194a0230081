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
    /// The table name is used verbatim; the parameterless constructor is what LINQ to SQL and
    /// XmlSerializer call to build instances.
    /// </summary>
    [Table(Name = "main.welritec_eq_sjgcjx")]
    public class GXTEQSjGCJX : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// LINQ to SQL fills these fields through the Storage names when loading rows, which
        /// bypasses the setters and raises no events.
        /// </summary>
        private string _certificateName;

        private string _companyName;

        private string _createDate;

        private int _id;

        private string _issueAuthority;

        private System.Nullable<System.DateTime> _issueDate;

        private string _projectName;

        private string _updateDate;

        public GXTEQSjGCJX()
        {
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
                    // Raising PropertyChanging before the assignment lets a tracking listener
                    // record the old value; reversing the two steps would record the new one.
                    this.SendPropertyChanging();
                    this._certificateName = value;
                    this.SendPropertyChanged("CertificateName");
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
        /// createDate is stored and serialized as plain text, so no formatting or parsing happens
        /// here. Any assigned string goes to the varchar(20) column unchanged, and comparing or
        /// sorting it in a query follows string order, not date order.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_createDate", Name = "createDate", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("createDate")]
        [JsonProperty("createDate")]
        public string CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {
                // String comparison is by value, so re-assigning the same date text raises no
                // events.
                if ((this._createDate != value))
                {
                    this.SendPropertyChanging();
                    this._createDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        /// <summary>
        /// Database-generated key. AutoSync.OnInsert means it is read back after insert, so a new
        /// object holds the generated value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert, CanBeNull = false)]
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
        /// Carries IssueDate as text under issueDate. It is not mapped to a column, so queries must
        /// use IssueDate itself.
        /// </summary>
        [XmlElement("issueDate")]
        [JsonProperty("issueDate")]
        public string IssueDateStr
        {
            get
            {
                if (IssueDate.HasValue)
                {
                    // Formatted with the current culture's general pattern, which has no
                    // fractional seconds, so a round trip keeps whole seconds only.
                    return IssueDate.ToString();
                }
                return null;
            }
            set
            {
                // Null or empty text clears IssueDate. Other text is read by DateTime.Parse in the
                // current culture, which throws FormatException on text it cannot read and so
                // leaves IssueDate unchanged.
                IssueDate = string.IsNullOrEmpty(value) ? null : new System.Nullable<DateTime>(DateTime.Parse(value));
            }
        }

        /// <summary>
        /// Hidden from XML and JSON so that IssueDateStr alone owns the issueDate element name.
        /// </summary>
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
                // Two nulls compare equal here, so clearing an empty IssueDate raises no events.
                if ((this._issueDate != value))
                {
                    this.SendPropertyChanging();
                    this._issueDate = value;
                    this.SendPropertyChanged("IssueDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_projectName", Name = "projectName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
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
        /// updateDate, like createDate, is free text in a varchar(20) column, and nothing checks
        /// that it holds a date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_updateDate", Name = "updateDate", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("updateDate")]
        [JsonProperty("updateDate")]
        public string UpdateDate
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the one shared empty-name argument, so listeners know the object is about to change
        /// but not which property; with no subscribers the call does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Passes the setter's literal name in a new argument object on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// A single static instance is enough because the argument holds only the fixed empty name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
    }
}
#pragma warning restore 1591
