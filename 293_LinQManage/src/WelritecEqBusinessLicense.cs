/*
 * Holds one business-licence row: company identity, registration details, capital and the business
 * term. Each column sits behind a property whose setter compares, raises PropertyChanging, stores,
 * then raises PropertyChanged with its own name. The class does no validation across fields, so an
 * end date before the start date, or a null capital, is stored as given. Query results fill the
 * private fields directly through the Storage mappings, so loading raises no events and only later
 * edits are reported.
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
	/// Maps to table welritec_eq_businessLicense in the SQLite database attached as "main". Both change
	/// interfaces let the LINQ to SQL tracker record originals on the first edit instead of
	/// snapshotting every loaded row. They also let bound screens refresh.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_businessLicense")]
	public class WelritecEqBusinessLicense: INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty property name serves every PropertyChanging
		/// event, avoiding an allocation per edit. Listeners learn that this object will change,
		/// not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _businessScope;
		
		private System.Nullable<System.DateTime> _busnissTermEndtDate;
		
		private System.Nullable<System.DateTime> _busnissTermStartDate;
		
		private string _companyAddress;
		
		private string _companyName;
		
		private string _companyType;
		
		private System.Nullable<System.DateTime> _createDate;
		
		private System.Nullable<System.DateTime> _establishDate;
		
		private int _id;
		
		/// <summary>
		/// Held as text of up to 100 characters, not a bool; whatever string is assigned is stored
		/// unchanged.
		/// </summary>
		private string _isInAreaEnterprises;
		
		private string _legalRepresentative;
		
		/// <summary>
		/// decimal(20,8) allows up to 12 digits before the point and 8 after, so
		/// 999999999999.99999999 is the largest value of that shape.
		/// </summary>
		private System.Nullable<decimal> _registerCapital;
		
		private string _registerInstitution;
		
		private string _registerNumber;
		
		private System.Nullable<System.DateTime> _updateDate;

		/// <summary>
		/// Fields start at their defaults: text, dates and capital null, ID 0.
		/// </summary>
		public WelritecEqBusinessLicense()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessScope", Name="businessScope", DbType="varchar(1000)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string BusinessScope
		{
			get
			{
				return this._businessScope;
			}
			set
			{
				// String != compares contents, so reassigning the same text, or null over null,
				// raises nothing and leaves the object unmodified for the tracker.
				if ((this._businessScope != value))
				{
					// Must run before the assignment: the tracker's copy of the original values is
					// taken while the old value is still in the field.
					this.SendPropertyChanging();
					this._businessScope = value;
					this.SendPropertyChanged("BusinessScope");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_busnissTermEndtDate", Name="busnissTermEndtDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> BusnissTermEndtDate
		{
			get
			{
				return this._busnissTermEndtDate;
			}
			set
			{
				// Nullable != is lifted, so null to null is no change, while null to any date is
				// one.
				if ((this._busnissTermEndtDate != value))
				{
					this.SendPropertyChanging();
					this._busnissTermEndtDate = value;
					this.SendPropertyChanged("BusnissTermEndtDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_busnissTermStartDate", Name="busnissTermStartDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> BusnissTermStartDate
		{
			get
			{
				return this._busnissTermStartDate;
			}
			set
			{
				if ((this._busnissTermStartDate != value))
				{
					this.SendPropertyChanging();
					this._busnissTermStartDate = value;
					this.SendPropertyChanged("BusnissTermStartDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyAddress", Name="companyAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string CompanyAddress
		{
			get
			{
				return this._companyAddress;
			}
			set
			{
				if ((this._companyAddress != value))
				{
					this.SendPropertyChanging();
					this._companyAddress = value;
					this.SendPropertyChanged("CompanyAddress");
				}
			}
		}
		
		/// <summary>
		/// Name in the mapping sets the SQL column; the string passed to SendPropertyChanged must
		/// match the C# property name for bindings to refresh.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyType", Name="companyType", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string CompanyType
		{
			get
			{
				return this._companyType;
			}
			set
			{
				if ((this._companyType != value))
				{
					this.SendPropertyChanging();
					this._companyType = value;
					this.SendPropertyChanged("CompanyType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_establishDate", Name="establishDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> EstablishDate
		{
			get
			{
				return this._establishDate;
			}
			set
			{
				if ((this._establishDate != value))
				{
					this.SendPropertyChanging();
					this._establishDate = value;
					this.SendPropertyChanged("EstablishDate");
				}
			}
		}
		
		/// <summary>
		/// ID is the database-generated key. AutoSync.Never tells the context not to read it back
		/// after insert, so a newly inserted object shows 0 until it is set or reloaded.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isInAreaEnterprises", Name="isInAreaEnterprises", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string IsInAreaEnterprises
		{
			get
			{
				return this._isInAreaEnterprises;
			}
			set
			{
				if ((this._isInAreaEnterprises != value))
				{
					this.SendPropertyChanging();
					this._isInAreaEnterprises = value;
					this.SendPropertyChanged("IsInAreaEnterprises");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_legalRepresentative", Name="legalRepresentative", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string LegalRepresentative
		{
			get
			{
				return this._legalRepresentative;
			}
			set
			{
				if ((this._legalRepresentative != value))
				{
					this.SendPropertyChanging();
					this._legalRepresentative = value;
					this.SendPropertyChanged("LegalRepresentative");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_registerCapital", Name="registerCapital", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> RegisterCapital
		{
			get
			{
				return this._registerCapital;
			}
			set
			{
				// Nullable decimal comparison is by numeric value; 1.0 and 1.00 compare equal, so
				// changing only the scale raises no events.
				if ((this._registerCapital != value))
				{
					this.SendPropertyChanging();
					this._registerCapital = value;
					this.SendPropertyChanged("RegisterCapital");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_registerInstitution", Name="registerInstitution", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string RegisterInstitution
		{
			get
			{
				return this._registerInstitution;
			}
			set
			{
				if ((this._registerInstitution != value))
				{
					this.SendPropertyChanging();
					this._registerInstitution = value;
					this.SendPropertyChanged("RegisterInstitution");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_registerNumber", Name="registerNumber", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string RegisterNumber
		{
			get
			{
				return this._registerNumber;
			}
			set
			{
				if ((this._registerNumber != value))
				{
					this.SendPropertyChanging();
					this._registerNumber = value;
					this.SendPropertyChanged("RegisterNumber");
				}
			}
		}
		
		/// <summary>
		/// UpdateDate is an ordinary mapped column; nothing in this class sets it when other
		/// properties change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		/// Both events are null until a handler subscribes; the raise helpers check that first.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can alter how the changing notice is sent; every setter
		/// relies on it running before the write.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new args per call with the caller's property name. Handlers run synchronously
		/// after the field is written, so a handler reading the property sees the new value.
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
