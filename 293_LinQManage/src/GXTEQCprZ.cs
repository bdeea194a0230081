/*
 * Holds one certificate row with the same compare, notify, store, notify setter sequence used by
 * the construction record. Its issue and validity dates are nullable dates, but its create and
 * update stamps are plain text, so those are neither parsed nor validated here. Loaded rows fill
 * the private fields through the Storage mappings, so no events fire until code assigns a
 * property.
 */
namespace LinQManage
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Diagnostics;

	/// <summary>
	/// Maps to table welritec_eq_cprz in the "main" SQLite database, with the same change notification
	/// pattern as the other records.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_cprz")]
	public class GXTEQCprZ: INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args are reused for every PropertyChanging event of this class, so
		/// handlers are not told which property changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _certificateName;
		
		private string _certificateNumber;
		
		private string _companyName;
		
		/// <summary>
		/// Text, not a date: it holds whatever string is assigned, up to the varchar(20) the column
		/// declares, with no format enforced.
		/// </summary>
		private string _createDate;
		
		private int _id;
		
		private string _issueAuthority;
		
		private System.Nullable<System.DateTime> _issueDate;
		
		private System.Nullable<System.DateTime> _periodValidity;
		
		private string _updateDate;

		/// <summary>
		/// All fields start at their defaults: text and dates null, ID 0.
		/// </summary>
		public GXTEQCprZ()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateName", Name="certificateName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
		public string CreateDate
		{
			get
			{
				return this._createDate;
			}
			set
			{
				// Compared as strings, so two texts for the same moment written differently count
				// as a change and raise both events.
				if ((this._createDate != value))
				{
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		/// <summary>
		/// Database-generated key; AutoSync.Never means the context does not copy the new value
		/// back after insert, so a new object's ID stays 0 unless set or reloaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueDate", Name="issueDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> IssueDate
		{
			get
			{
				return this._issueDate;
			}
			set
			{
				// Lifted nullable comparison: null to null raises nothing, while null to a value
				// raises both events.
				if ((this._issueDate != value))
				{
					this.SendPropertyChanging();
					this._issueDate = value;
					this.SendPropertyChanged("IssueDate");
				}
			}
		}
		
		/// <summary>
		/// Stored as a date like IssueDate; nothing here ties its order to IssueDate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_periodValidity", Name="periodValidity", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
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
		/// Each setter calls this before the field changes, so a listener can still read the old
		/// value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// New args per call carry the exact property name, which bound screens use to find the
		/// property to refresh.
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
