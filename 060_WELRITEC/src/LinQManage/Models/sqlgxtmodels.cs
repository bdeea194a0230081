/*
 * Three LINQ to SQL entity classes, each mapped to one table. Each holds one row's columns in
 * private fields that LINQ to SQL fills directly through the Storage setting. Every mapped
 * property setter compares the new value with the stored one and, only on a difference, raises
 * PropertyChanging, stores the value, then raises PropertyChanged. Columns held as nullable
 * DateTime are hidden from XML and JSON and exposed there through string "…Str" properties, which
 * parse on write and format on read, so a serialized date passes through the typed property and
 * its change events.
 */
namespace LinQManage.Models
{
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using Newtonsoft.Json;

	/// <summary>
	/// Maps rows of main.welritec_eq_gjgcjx. Unlike the other two classes, createDate and
	/// updateDate are varchar(20) text columns here, so only issueDate is a DateTime and only it
	/// has a string shadow property.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_gjgcjx")]
	public class GXTEQGJGCJX : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Column values live in these fields; because each Column attribute names its field as
		/// Storage, LINQ to SQL loads a row into the fields without going through the setters, so
		/// loading raises no change events.
		/// </summary>
		private string _certificateName;
		
		private string _companyName;
		
		/// <summary>
		/// A string here, not a DateTime, so whatever text the column holds is passed through
		/// unchanged, with no parsing or formatting.
		/// </summary>
		private string _createDate;
		
		private int _id;
		
		private string _issueAuthority;
		
		/// <summary>
		/// Nullable so a NULL issueDate column becomes "no value" rather than DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _issueDate;
		
		private string _projectName;
		
		private string _updateDate;

		public GXTEQGJGCJX()
		{
		}
		
		/// <summary>
		/// Setter pattern used by every mapped property: an unchanged value raises nothing. For
		/// example, setting "A" over "A" does nothing, while setting "B" over "A" raises
		/// PropertyChanging, then PropertyChanged with "CertificateName".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateName", Name="certificateName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("certificateName")]
        [JsonProperty("certificateName")]
		public string CertificateName
		{
			get
			{
				return this._certificateName;
			}
			set
			{
				// String != compares contents, so an equal string in a different instance counts
				// as no change, while null and "" count as different.
				if ((this._certificateName != value))
				{
                    // Fires before the field is written so listeners still see the old value when
                    // notified.
                    this.SendPropertyChanging();
					this._certificateName = value;
                    this.SendPropertyChanged("CertificateName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("companyName")]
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
		/// Plain text column; no conversion happens, so callers decide the format of what is
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="varchar(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("createDate")]
        [JsonProperty("createDate")]
		public string CreateDate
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
		/// Primary key filled in by the database; CanBeNull=false matches the non-nullable int,
		/// which is 0 on a new instance until a value is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("id")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueAuthority", Name="issueAuthority", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("issueAuthority")]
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
        /// Serialized form of IssueDate under the name "issueDate"; it has no Column attribute, so
        /// LINQ to SQL ignores it and only IssueDate reaches the table.
        /// </summary>
        [System.Xml.Serialization.XmlElement("issueDate")]
        [JsonProperty("issueDate")]
        public string IssueDateStr
        {
            get
            {
                if (IssueDate.HasValue)
                {
                    // Uses DateTime.ToString() with the current culture, so the text and whether
                    // Parse can read it back both depend on the culture in effect.
                    return IssueDate.ToString();
                }
                else
                {
                    // A missing date serializes as null rather than as an empty string.
                    return null;
                }
            }
            set
            {
                // Null or "" clears the date; any other text goes through DateTime.Parse, which
                // throws FormatException if it cannot be read. The result is assigned through
                // IssueDate so change events still fire.
                this.IssueDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
            }
        }

		/// <summary>
		/// Hidden from XML and JSON because IssueDateStr already writes the "issueDate" name;
		/// serializing both would emit the same name twice.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueDate", Name="issueDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlIgnore]
        [JsonIgnore]
		public System.Nullable<System.DateTime> IssueDate
		{
			get
			{
				return this._issueDate;
			}
			set
			{
				// Nullable comparison: null against null is equal, a value against null differs,
				// and two values compare as DateTimes.
				if ((this._issueDate != value))
				{
                    this.SendPropertyChanging();
					this._issueDate = value;
                    this.SendPropertyChanged("IssueDate");
				}
			}
		}
		
		/// <summary>
		/// Column present only in this class among the three.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", Name="projectName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("projectName")]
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
		/// Text column like createDate; no DateTime shadow is needed because nothing is converted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="varchar(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("updateDate")]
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
		
		/// <summary>
		/// Raised before a mapped field changes; LINQ to SQL change tracking can subscribe here to
		/// keep the row's original state.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a change with the property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// One shared argument object with an empty property name serves every instance, so
        /// PropertyChanging listeners learn only that the object is about to change, not which
        /// property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
		/// <summary>
		/// Does nothing when there are no subscribers; virtual so a subclass can replace the
		/// notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a new argument object is built per call so it can carry the
		/// specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

    /// <summary>
    /// Maps rows of main.welritec_eq_gjjx. All three date columns are nullable DateTime here, each
    /// paired with a string shadow property for XML and JSON.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "main.welritec_eq_gjjx")]
	public class GXTEQGJJX : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private string _certificateName;
		
		private string _companyName;
		
		/// <summary>
		/// Nullable DateTime, unlike the text createDate of the first class, so it needs the
		/// CreateDateStr conversion to serialize.
		/// </summary>
		private System.Nullable<System.DateTime> _createDate;
		
		private int _id;
		
		private string _issueAuthority;
		
		private System.Nullable<System.DateTime> _issueDate;
		
		/// <summary>
		/// Same handling as _createDate, through UpdateDateStr.
		/// </summary>
		private System.Nullable<System.DateTime> _updateDate;

		public GXTEQGJJX()
		{
		}
		
		/// <summary>
		/// Declared as varchar(50) here, narrower than the varchar(100) used by the same-named
		/// column in the other two classes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateName", Name="certificateName", DbType="varchar(50)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("certificateName")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("companyName")]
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
        /// Serialized under "createDate" in place of CreateDate; not mapped to a column.
        /// </summary>
        [System.Xml.Serialization.XmlElement("createDate")]
        [JsonProperty("createDate")]
		public string CreateDateStr
        {
			get
			{
                if (CreateDate.HasValue)
                {
                    // Formats with the current culture; null is returned when there is no date.
                    return CreateDate.ToString();
                }
                else
                {
                    return null;
                }
			}
			set
			{
				// An empty or null string clears the date; unparseable text throws FormatException
				// from DateTime.Parse before anything is assigned.
				this.CreateDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
			}
		}

		/// <summary>
		/// Ignored by both serializers so "createDate" appears only once, via CreateDateStr.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlIgnore]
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
		/// Database-generated key; 0 on a new instance until it is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("id")]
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
		
		/// <summary>
		/// Declared as varchar(8), much narrower than the other text columns in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueAuthority", Name="issueAuthority", DbType="varchar(8)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("issueAuthority")]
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
        /// Same string bridge as the other Str properties, for IssueDate.
        /// </summary>
        [System.Xml.Serialization.XmlElement("issueDate")]
        [JsonProperty("issueDate")]
		public string IssueDateStr
        {
			get
			{
                if (IssueDate.HasValue)
                {
                    return IssueDate.ToString();
                }
                else
                {
                    return null;
                }
			}
			set
			{
				// Routes through the IssueDate setter, so assigning the same parsed date again
				// raises no events.
				this.IssueDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueDate", Name="issueDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlIgnore]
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
        /// String bridge for UpdateDate, serialized as "updateDate".
        /// </summary>
        [System.Xml.Serialization.XmlElement("updateDate")]
        [JsonProperty("updateDate")]
		public string UpdateDateStr
        {
			get
			{
                if (UpdateDate.HasValue)
                {
                    return UpdateDate.ToString();
                }
                else
                {
                    return null;
                }
			}
			set
			{
				// An empty or null string becomes null; anything else must be parseable by
				// DateTime.Parse in the current culture.
				this.UpdateDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
			}
		}

		/// <summary>
		/// Hidden from serializers; UpdateDateStr carries the value instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlIgnore]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// Shared empty-name argument object, as in the first class; one instance is reused for
        /// every notification.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
		/// <summary>
		/// Called by each mapped setter before it stores the new value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by each mapped setter after it stores the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

    /// <summary>
    /// Maps rows of main.welritec_eq_gjkjyf. It has the same date handling as the previous class
    /// and adds award and certificate-number text columns.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "main.welritec_eq_gjkjyf")]
	public class GXTEQGJKJYF : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Declared as varchar(20), the shortest text column in this class.
		/// </summary>
		private string _awardLevel;
		
		private string _awardProjectName;
		
		private string _certificateName;
		
		private string _certificateNumber;
		
		private string _companyName;
		
		private System.Nullable<System.DateTime> _createDate;
		
		private int _id;
		
		private string _issueAuthority;
		
		private System.Nullable<System.DateTime> _issueDate;
		
		private System.Nullable<System.DateTime> _updateDate;

		public GXTEQGJKJYF()
		{
		}
		
		/// <summary>
		/// Follows the same compare-then-notify setter pattern as every other mapped property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_awardLevel", Name="awardLevel", DbType="varchar(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("awardLevel")]
        [JsonProperty("awardLevel")]
		public string AwardLevel
		{
			get
			{
				return this._awardLevel;
			}
			set
			{
				if ((this._awardLevel != value))
				{
                    this.SendPropertyChanging();
					this._awardLevel = value;
                    this.SendPropertyChanged("AwardLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_awardProjectName", Name="awardProjectName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("awardProjectName")]
        [JsonProperty("awardProjectName")]
		public string AwardProjectName
		{
			get
			{
				return this._awardProjectName;
			}
			set
			{
				if ((this._awardProjectName != value))
				{
                    this.SendPropertyChanging();
					this._awardProjectName = value;
                    this.SendPropertyChanged("AwardProjectName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateName", Name="certificateName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("certificateName")]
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
		/// Text column with no conversion; equal strings assigned again raise no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateNumber", Name="certificateNumber", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("certificateNumber")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("companyName")]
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
        /// Serialized "createDate"; formats with the current culture and returns null when there is
        /// no value.
        /// </summary>
        [System.Xml.Serialization.XmlElement("createDate")]
        [JsonProperty("createDate")]
		public string CreateDateStr
        {
			get
			{
                if (CreateDate.HasValue)
                {
                    return CreateDate.ToString();
                }
                else
                {
                    return null;
                }
			}
			set
			{
				// Empty input clears the date rather than throwing; only non-empty unreadable text
				// throws.
				this.CreateDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
			}
		}

		/// <summary>
		/// Ignored by XML and JSON; CreateDateStr is its serialized form.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlIgnore]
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
		/// Database-generated primary key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("id")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueAuthority", Name="issueAuthority", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlElement("issueAuthority")]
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
        /// String bridge for IssueDate under the "issueDate" name.
        /// </summary>
        [System.Xml.Serialization.XmlElement("issueDate")]
        [JsonProperty("issueDate")]
		public string IssueDateStr
        {
			get
			{
                if (IssueDate.HasValue)
                {
                    return IssueDate.ToString();
                }
                else
                {
                    return null;
                }
			}
			set
			{
				// The parsed value is assigned through IssueDate, so change notification and the
				// equality check apply.
				this.IssueDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueDate", Name="issueDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlIgnore]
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
        /// String bridge for UpdateDate under the "updateDate" name.
        /// </summary>
        [System.Xml.Serialization.XmlElement("updateDate")]
        [JsonProperty("updateDate")]
		public string UpdateDateStr
        {
			get
			{
                if (UpdateDate.HasValue)
                {
                    return UpdateDate.ToString();
                }
                else
                {
                    return null;
                }
			}
			set
			{
				// Null or "" clears the value; other text is parsed and assigned through
				// UpdateDate.
				this.UpdateDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [System.Xml.Serialization.XmlIgnore]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// A single static argument object with an empty name, shared by all instances of this
        /// class.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
		/// <summary>
		/// No-op without subscribers; each mapped setter calls it before the field is written.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes the changed property's name so binding listeners can refresh just that value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
