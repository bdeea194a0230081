/*
 * Maps one row of the welritec_eq_zltx table to an object that LINQ to SQL can track and that XML
 * or JSON serializers can read and write. Unlike GXTEQXJS and GXTEQZXDj, createDate and updateDate
 * are stored as varchar(20) text and serialized as they are. Only issueDate and periodValidity are
 * DateTime columns, exposed to serializers through string wrappers that format and parse in the
 * current culture. Every stored setter skips a value equal to the current one; otherwise it raises
 * PropertyChanging, stores, then raises PropertyChanged with the property name.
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
	/// 质量体系
	/// </summary>
	[Table(Name="main.welritec_eq_zltx")]
	public class GXTEQZLtX : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// LINQ to SQL fills these fields directly through each Column's Storage, so loading a row
		/// raises no change events.
		/// </summary>
		private string _certificateName;
		
		private string _certificateNumber;
		
		private string _companyName;
		
		/// <summary>
		/// Plain text rather than a DateTime; no format is checked or converted on the way in or
		/// out.
		/// </summary>
		private string _createDate;
		
		private int _id;
		
		private string _issueAuthority;
		
		private Nullable<System.DateTime> _issueDate;
		
		private Nullable<System.DateTime> _periodValidity;
		
		private string _updateDate;
		
		public GXTEQZLtX()
		{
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
		
		/// <summary>
		/// Serialized straight under createDate, so XML and JSON carry exactly the stored text with
		/// no culture conversion.
		/// </summary>
		[Column(Storage="_createDate", Name="createDate", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		/// The database generates the key, but AutoSync.Never means LINQ to SQL does not copy it
		/// back into ID after an insert, so the object keeps the ID it had.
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

                // Uses the current culture's general format, which has no fractional seconds, so
                // 08:15:30.250 reads back as 08:15:30.
                return this.IssueDate.ToString();
            }
            set
            {
                // Null or empty text clears IssueDate. Other text is parsed in the current
                // culture, and unreadable text throws FormatException before IssueDate is touched.
                // Events are raised under IssueDate.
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
				// Nullable comparison treats two nulls as equal, so clearing an empty date raises
				// no events.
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
		
		/// <summary>
		/// Like CreateDate, stored and serialized as raw text, apart from the DateTime handling
		/// used for issueDate and periodValidity.
		/// </summary>
		[Column(Storage="_updateDate", Name="updateDate", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		protected virtual void SendPropertyChanging()
		{
			// Nothing is raised while no handler is attached. Every call sends the same empty-name
			// arguments, so handlers cannot tell which property is changing.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // The name passed is the C# property name, for example IssueDate even when the
                // change came through IssueDateStr.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		/// <summary>
		/// Shared by all instances, so each PropertyChanging call reuses it instead of allocating.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
    }
}
#pragma warning restore 1591
