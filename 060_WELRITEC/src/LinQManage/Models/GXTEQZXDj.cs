/*
 * Maps one row of the welritec_eq_zxdj table to an object that LINQ to SQL can track and that XML
 * or JSON serializers can read and write. Setters of stored properties skip a value equal to the
 * current one. Otherwise they raise PropertyChanging, store the value and raise PropertyChanged
 * with the property name, which lets a DataContext detect edits. Each of the four date columns
 * pairs a DateTime property used by the database with a string wrapper used by serializers. The
 * wrapper formats with ToString, reads with DateTime.Parse in the current culture, and writes
 * through the DateTime setter.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace LinQManage.Models
{
	/// <summary>
	/// Maps to the welritec_eq_zxdj table. Compared with GXTEQXJS it adds AwardLevel. The DateTime
	/// columns are hidden from XML and JSON, which see only the paired string properties, and those
	/// string properties are never stored.
	/// </summary>
	[Table(Name="main.welritec_eq_zxdj")]
	public class GXTEQZXDj : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Backing fields are named in each Column's Storage; LINQ to SQL writes them directly when
		/// loading, so no events fire then.
		/// </summary>
		private string _awardLevel;
		
		private string _certificateName;
		
		private string _certificateNumber;
		
		private string _companyName;
		
		private Nullable<System.DateTime> _createDate;
		
		private int _id;
		
		private string _issueAuthority;
		
		private Nullable<System.DateTime> _issueDate;
		
		private Nullable<System.DateTime> _periodValidity;
		
		private Nullable<System.DateTime> _updateDate;
		
		public GXTEQZXDj()
		{
		}
		
		/// <summary>
		/// Nothing in this class limits the text to the varchar(8) length of the column.
		/// </summary>
		[Column(Storage="_awardLevel", Name="awardLevel", DbType="varchar(8)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
				// String != compares contents, so reassigning the same level leaves the row
				// unmodified in change tracking.
				if ((this._awardLevel != value))
				{
					this.SendPropertyChanging();
					this._awardLevel = value;
					this.SendPropertyChanged("AwardLevel");
				}
			}
		}
		
		[Column(Storage="_certificateName", Name="certificateName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					// Changing is raised before the store so a listener can still read the old
					// value.
					this.SendPropertyChanging();
					this._certificateName = value;
					this.SendPropertyChanged("CertificateName");
				}
			}
		}
		
		[Column(Storage="_certificateNumber", Name="certificateNumber", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[Column(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
        [XmlElement("createDate")]
        [JsonProperty("createDate")]
        public string CreateDateStr
        {
            // Returns null when there is no date, otherwise the current culture's general format
            // without fractional seconds, so 09:05:07.900 comes back without its .900.
            get
            {
                if (this.CreateDate == null)
                    return null;

                return this.CreateDate.ToString();
            }
            set
            {
                // Empty or null text clears CreateDate. Other text must parse under the current
                // culture, or FormatException is thrown and nothing changes. Events are raised as
                // CreateDate.
                this.CreateDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
            }
        }

		[Column(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
        [XmlIgnore]
        [JsonIgnore]
        public Nullable<System.DateTime> CreateDate
		{
			get
			{
				return this._createDate;
			}
			set
			{
				// Nullable comparison treats null as equal to null, so clearing an empty date
				// raises nothing, while null against a date counts as a change.
				if ((this._createDate != value))
				{
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		/// <summary>
		/// With AutoSync.Never the key the database generates is not copied back into ID after an
		/// insert, unlike GXTEQXJS, which uses OnInsert.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
				// A changed ID raises both events like any other column.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[Column(Storage="_issueAuthority", Name="issueAuthority", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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

        [XmlElement("issueDate")]
        [JsonProperty("issueDate")]
        public string IssueDateStr
        {
            get
            {
                if (this.IssueDate == null)
                    return null;

                return this.IssueDate.ToString();
            }
            set
            {
                // Same conversion rule as CreateDateStr, applied to IssueDate.
                this.IssueDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
            }
        }

		[Column(Storage="_issueDate", Name="issueDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
        [XmlIgnore]
        [JsonIgnore]
        public Nullable<System.DateTime> IssueDate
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

        [XmlElement("periodValidity")]
        [JsonProperty("periodValidity")]
        public string PeriodValidityStr
        {
            get
            {
                if (this.PeriodValidity == null)
                    return null;

                // Text written here parses back to the same date only while the current culture
                // stays the same.
                return this.PeriodValidity.ToString();
            }
            set
            {
                this.PeriodValidity = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
            }
        }

		[Column(Storage="_periodValidity", Name="periodValidity", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
        [XmlIgnore]
        [JsonIgnore]
        public Nullable<System.DateTime> PeriodValidity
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

        [XmlElement("updateDate")]
        [JsonProperty("updateDate")]
        public string UpdateDateStr
        {
            get
            {
                if (this.UpdateDate == null)
                    return null;

                return this.UpdateDate.ToString();
            }
            set
            {
                // Writes through UpdateDate, so a parsed value equal to the current one raises no
                // events.
                this.UpdateDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
            }
        }

		[Column(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
        [XmlIgnore]
        [JsonIgnore]
        public Nullable<System.DateTime> UpdateDate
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
		/// Raised with empty-name arguments, so handlers learn that a change is coming but not for
		/// which property.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// With no handlers the event is null and nothing is raised; the method is virtual so
			// subclasses can change the notification.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Carries the C# property name, such as UpdateDate, even when the change came
				// through UpdateDateStr.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// One static, empty-name instance is reused for every PropertyChanging call across all
		/// instances.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
	}
}
#pragma warning restore 1591
