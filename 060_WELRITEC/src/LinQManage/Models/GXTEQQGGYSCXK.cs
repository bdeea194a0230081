/*
 * A LINQ to SQL entity class that maps one row of the table named below, with each column held in
 * a private field behind a property. Every column setter raises PropertyChanging and then
 * PropertyChanged, but only when the new value differs from the stored one. The two nullable date
 * columns are hidden from XML and JSON. They are serialized instead through string wrapper
 * properties that format and parse them. ID is the database-generated primary key.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LinQManage.Models {
	[Table(Name="main.welritec_eq_qggyscxk")]
	public class GXTEQQGGYSCxK : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This single instance, with an empty property name, is passed to every PropertyChanging
		/// event, so handlers cannot tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _certificateName;
		
		private string _certificateNumber;
		
		private string _companyName;
		
		/// <summary>
		/// Create and update dates are stored as varchar strings, unlike the issue and validity
		/// dates, which are nullable DateTime columns.
		/// </summary>
		private string _createDate;
		
		private int _id;
		
		private string _issueAuthority;
		
		private System.Nullable<System.DateTime> _issueDate;
		
		private System.Nullable<System.DateTime> _periodValidity;
		
		private string _updateDate;
		
		public GXTEQQGGYSCxK()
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
				// Assigning an equal value raises no events, so change tracking sees no
				// modification; string != compares contents, not references.
				if ((this._certificateName != value))
				{
					// Changing fires before the field is overwritten so a listener can still read
					// the old value; swapping the order would hand it the new one.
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
		/// IsDbGenerated makes the database assign ID on insert, and AutoSync.Never tells LINQ to
		/// SQL not to refresh this member from the database automatically.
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
		
		[XmlElement("issueDate")]
		[JsonProperty("issueDate")]
		public string IssueDateStr {
            get
            {
                // ToString on the nullable formats the underlying DateTime in the current culture,
                // so the output reads back correctly only under a matching culture.
                return IssueDate.HasValue ? IssueDate.ToString() : null;
            }
            set
            {
                // Assigning through IssueDate rather than _issueDate keeps the change
                // notifications firing.
                IssueDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
            }
        }
		
		/// <summary>
		/// XmlIgnore and JsonIgnore leave IssueDateStr as the only serialized form of this column,
		/// so the "issueDate" key is not emitted twice.
		/// </summary>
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
				// Lifted comparison treats two nulls as equal, so clearing an already empty date
				// raises nothing.
				if ((this._issueDate != value))
				{
					this.SendPropertyChanging();
					this._issueDate = value;
					this.SendPropertyChanged("IssueDate");
				}
			}
		}
		
		/// <summary>
		/// Same string wrapper as IssueDateStr, with the same null, empty and culture rules,
		/// applied to PeriodValidity.
		/// </summary>
		[XmlElement("periodValidity")]
		[JsonProperty("periodValidity")]
		public string PeriodValidityStr
		{
			get
			{
				return this.PeriodValidity.HasValue ? this.PeriodValidity.ToString() : null;
			}
			set
			{
				this.PeriodValidity = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
			}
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
		/// Virtual, so a subclass can change or suppress the notification that precedes every
		/// column write.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, this one gets fresh args carrying the property name,
				// e.g. "CompanyName".
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
