/*
 * Maps one table row for LINQ to SQL and doubles as the shape for XML and JSON. Setters follow the
 * order compare, raise PropertyChanging, assign, raise PropertyChanged through the helpers at the
 * end, while the mapping reaches the private fields through Storage. The two datetime columns are
 * hidden from the serializers behind string properties that parse and format with the current
 * culture. Writes through those strings reach the typed setters, so change events still fire.
 */
namespace LinQManage.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Diagnostics;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using Newtonsoft.Json;
    using System.Xml.Serialization;
	
	
	/// <summary>
	/// Row of main.welritec_eq_cprz. Unlike the construction record, createDate and updateDate here
	/// are varchar columns held as plain strings. They are stored and serialized exactly as given,
	/// with no parsing or culture conversion. issueDate and periodValidity are datetime columns
	/// bridged through text properties.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_cprz")]
	public class GXTEQCprZ : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared arguments with an empty name are given to every PropertyChanging listener, so
		/// listeners cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _certificateName;
		
		private string _certificateNumber;
		
		private string _companyName;

        private string _createDate;

		private int _id;
		
		private string _issueAuthority;
		
		private System.Nullable<System.DateTime> _issueDate;
		
		private System.Nullable<System.DateTime> _periodValidity;

        private string _updateDate;

		public GXTEQCprZ()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateName", Name="certificateName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateNumber", Name="certificateNumber", DbType="varchar(50)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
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
		/// Any string is accepted and stored unchanged, including text that is not a date; nothing
		/// here checks the varchar(20) length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="varchar(20)", AutoSync=AutoSync.Never)]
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
				if ((this._createDate != value))
				{
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		/// <summary>
		/// Unlike the construction record, AutoSync.Never means the mapping is not told to copy the
		/// generated key back after insert, so ID keeps whatever value it held before the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueAuthority", Name="issueAuthority", DbType="varchar(100)", AutoSync=AutoSync.Never)]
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
        /// Null or empty clears IssueDate; other text goes through DateTime.Parse with the current
        /// culture and throws FormatException if unreadable. Reads also format with the current
        /// culture, so exported text can fail to parse on a machine with other settings.
        /// </summary>
        [XmlElement("issueDate")]
        [JsonProperty("issueDate")]
        public string IssueDateStr
        {
            get { return IssueDate == null ? null : IssueDate.ToString(); }
            set { IssueDate = object.ReferenceEquals(null, value) || string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value); }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueDate", Name="issueDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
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
				// Two nulls compare equal, and DateTime comparison uses ticks alone, so
				// reassigning the same instant with another DateTimeKind raises nothing.
				if ((this._issueDate != value))
				{
					this.SendPropertyChanging();
					this._issueDate = value;
					this.SendPropertyChanged("IssueDate");
				}
			}
		}

        [XmlElement("periodValidity")]
        [JsonProperty("periodValidity")]
        public string PeriodValidityStr
        {
            // Same text bridge for PeriodValidity; a null date reads as null, not as an empty
            // string.
            get { return PeriodValidity == null ? null : PeriodValidity.ToString(); }
            set { PeriodValidity = object.ReferenceEquals(null, value) || string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value); }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_periodValidity", Name="periodValidity", DbType="datetime(20)", AutoSync=AutoSync.Never)]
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
				if ((this._periodValidity != value))
				{
					this.SendPropertyChanging();
					this._periodValidity = value;
					this.SendPropertyChanged("PeriodValidity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="varchar(20)", AutoSync=AutoSync.Never)]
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
				// Null and an empty string are different here, so clearing an empty UpdateDate to
				// null raises both events.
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
		/// Checks for subscribers because the event is null without them, then passes the shared
		/// empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Runs after the field is stored, with new arguments naming the property, so handlers see
		/// the updated value.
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
#pragma warning restore 1591
