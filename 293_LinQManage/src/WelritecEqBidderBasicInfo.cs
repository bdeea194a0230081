/*
 * Defines a LINQ to SQL entity whose public properties mirror one table row, each backed by a
 * private field that the Column attribute names as its Storage. Reads return the field directly,
 * while a write that differs from the stored value raises PropertyChanging, stores the value, and
 * then raises PropertyChanged with the property's own name. A write of an equal value raises
 * nothing and leaves the field untouched. Both events go through two protected virtual helpers at
 * the end of the type. The only shared state is one static argument object that every
 * PropertyChanging raise reuses.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
namespace LinQManage
{
	/// <summary>
	/// Maps to the welritec_eq_bidderBasicInfo table in SQLite's main database. Both change
	/// interfaces let LINQ to SQL track this object by notification. It copies the original values
	/// when the first PropertyChanging arrives, instead of keeping a copy of every loaded row.
	/// </summary>
	[System.Data.Linq.Mapping.Table(Name="main.welritec_eq_bidderBasicInfo")]
	public class WelritecEqBidderBasicInfo : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static, so every instance shares it, and SendPropertyChanging passes this same object on
		/// each raise. Raising PropertyChanging therefore allocates nothing, unlike
		/// SendPropertyChanged, which builds new arguments for every call.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs("");
		
		/// <summary>
		/// The nullable integer fields hold null when the column is NULL, because CanBeNull is left
		/// at its default for nullable types. A new object starts with every one of them null.
		/// </summary>
		private System.Nullable<int> _artisanNumber;
		
		/// <summary>
		/// The string fields start as null on a new object and are written to their varchar columns
		/// as NULL until they are set.
		/// </summary>
		private string _bankAccount;
		
		private string _businessScope;
		
		private string _bussinessLicense;
		
		private string _companyName;
		
		private string _companyQualificationLevel;
		
		/// <summary>
		/// The three DateTime fields are nullable, so a row with no date loads as null rather than
		/// as DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _createDate;
		
		private string _depositBank;
		
		private System.Nullable<int> _employeeNumber;
		
		private string _enterpriseNature;
		
		private string _equityStructure;
		
		/// <summary>
		/// Unlike every other field, this is a plain int, so a new object reports 0 here until the
		/// value is assigned or loaded.
		/// </summary>
		private int _id;
		
		private string _legalRepresentativeName;
		
		private string _legalRepresentativePhone;
		
		private string _legalRepresentativeTitle;
		
		private string _linkMan;
		
		private string _linkManFax;
		
		private string _linkManPhone;
		
		private string _linkManWebSite;
		
		private System.Nullable<int> _mediumProfessionalPostNumber;
		
		private string _memo;
		
		private string _orgStructure;
		
		private string _postalCode;
		
		private string _preInputDevice;
		
		private System.Nullable<int> _primaryProfessionalPostNumber;
		
		private System.Nullable<int> _purchaserNumber;
		
		/// <summary>
		/// Nullable decimal for the decimal(20,8) column. C# decimal comparison ignores trailing
		/// zeros, which matters for the change check in the setter below.
		/// </summary>
		private System.Nullable<decimal> _registeredCapital;
		
		private string _registerLocation;
		
		private string _relatedCompanyInfo;
		
		private System.Nullable<int> _seniorProfessionalPostNumber;
		
		private string _serviceAbility;
		
		private System.Nullable<System.DateTime> _setupTime;
		
		private string _technicalDirectorName;
		
		private string _technicalDirectorPhone;
		
		private string _technicalDirectorTitle;
		
		private System.Nullable<System.DateTime> _updateDate;

		/// <summary>
		/// Does nothing, so all fields keep their type defaults. Nothing here fills CreateDate,
		/// UpdateDate or ID.
		/// </summary>
		public WelritecEqBidderBasicInfo()
		{
		}
		
		/// <summary>
		/// Because Storage names the field, LINQ to SQL writes _artisanNumber directly when it
		/// builds an object from a query. Loading rows therefore raises neither event, and only
		/// code that goes through the setter is announced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_artisanNumber", Name="artisanNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> ArtisanNumber
		{
			get
			{
				return this._artisanNumber;
			}
			set
			{
				// This uses the lifted comparison on Nullable<int>. Null to null counts as equal
				// and raises nothing, while null to 0 or 5 to null counts as a change and raises
				// both events.
				if ((this._artisanNumber != value))
				{
					// The order is fixed: Changing fires while the getter still returns the old
					// value, and Changed fires after the store. For example, going from 3 to 4, a
					// Changing handler reads 3 and a Changed handler reads 4.
					this.SendPropertyChanging();
					this._artisanNumber = value;
					// The literal is the C# property name, not the column name ("ArtisanNumber",
					// not "artisanNumber"). Renaming the property without editing this string
					// would announce a name that no longer exists.
					this.SendPropertyChanged("ArtisanNumber");
				}
			}
		}
		
		/// <summary>
		/// DbType only describes the column. The setter does not check length, so a string longer
		/// than 50 characters is stored in the field unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bankAccount", Name="bankAccount", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string BankAccount
		{
			get
			{
				return this._bankAccount;
			}
			set
			{
				// String != compares contents with an ordinal, case-sensitive rule. Replacing a
				// value with an equal copy raises nothing, but changing "abc" to "ABC" raises both
				// events.
				if ((this._bankAccount != value))
				{
					this.SendPropertyChanging();
					this._bankAccount = value;
					this.SendPropertyChanged("BankAccount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessScope", Name="businessScope", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string BusinessScope
		{
			get
			{
				return this._businessScope;
			}
			set
			{
				if ((this._businessScope != value))
				{
					this.SendPropertyChanging();
					this._businessScope = value;
					this.SendPropertyChanged("BusinessScope");
				}
			}
		}
		
		/// <summary>
		/// The Name string has to match the column's spelling exactly for LINQ to SQL to bind it.
		/// The field and property use the same spelling, so edit all three together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bussinessLicense", Name="bussinessLicense", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string BussinessLicense
		{
			get
			{
				return this._bussinessLicense;
			}
			set
			{
				if ((this._bussinessLicense != value))
				{
					this.SendPropertyChanging();
					this._bussinessLicense = value;
					this.SendPropertyChanged("BussinessLicense");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyQualificationLevel", Name="companyQualificationLevel", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string CompanyQualificationLevel
		{
			get
			{
				return this._companyQualificationLevel;
			}
			set
			{
				if ((this._companyQualificationLevel != value))
				{
					this.SendPropertyChanging();
					this._companyQualificationLevel = value;
					this.SendPropertyChanged("CompanyQualificationLevel");
				}
			}
		}
		
		/// <summary>
		/// datetime(20) is the declared column type. The property holds a .NET DateTime, and the
		/// database provider decides how it is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> CreateDate
		{
			get
			{
				return this._createDate;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind. Assigning a value with
				// the same ticks but a different Kind counts as no change, so the field keeps its
				// old Kind and no event fires.
				if ((this._createDate != value))
				{
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_depositBank", Name="depositBank", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DepositBank
		{
			get
			{
				return this._depositBank;
			}
			set
			{
				if ((this._depositBank != value))
				{
					this.SendPropertyChanging();
					this._depositBank = value;
					this.SendPropertyChanged("DepositBank");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_employeeNumber", Name="employeeNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> EmployeeNumber
		{
			get
			{
				return this._employeeNumber;
			}
			set
			{
				if ((this._employeeNumber != value))
				{
					this.SendPropertyChanging();
					this._employeeNumber = value;
					this.SendPropertyChanged("EmployeeNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enterpriseNature", Name="enterpriseNature", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string EnterpriseNature
		{
			get
			{
				return this._enterpriseNature;
			}
			set
			{
				if ((this._enterpriseNature != value))
				{
					this.SendPropertyChanging();
					this._enterpriseNature = value;
					this.SendPropertyChanged("EnterpriseNature");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equityStructure", Name="equityStructure", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string EquityStructure
		{
			get
			{
				return this._equityStructure;
			}
			set
			{
				if ((this._equityStructure != value))
				{
					this.SendPropertyChanging();
					this._equityStructure = value;
					this.SendPropertyChanged("EquityStructure");
				}
			}
		}
		
		/// <summary>
		/// This is the only column marked CanBeNull=false, and it is the identity key that the
		/// database fills on insert. AutoSync.Never tells LINQ to SQL not to read the column back
		/// after an insert, so _id keeps whatever it held before SubmitChanges unless the object is
		/// reloaded or set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int ID
		{
			get
			{
				return this._id;
			}
			// The setter raises the usual events, but once the object is tracked, LINQ to SQL
			// treats its identity member as fixed. Changing ID on a loaded object is rejected when
			// changes are submitted.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_legalRepresentativeName", Name="legalRepresentativeName", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LegalRepresentativeName
		{
			get
			{
				return this._legalRepresentativeName;
			}
			set
			{
				if ((this._legalRepresentativeName != value))
				{
					this.SendPropertyChanging();
					this._legalRepresentativeName = value;
					this.SendPropertyChanged("LegalRepresentativeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_legalRepresentativePhone", Name="legalRepresentativePhone", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LegalRepresentativePhone
		{
			get
			{
				return this._legalRepresentativePhone;
			}
			set
			{
				if ((this._legalRepresentativePhone != value))
				{
					this.SendPropertyChanging();
					this._legalRepresentativePhone = value;
					this.SendPropertyChanged("LegalRepresentativePhone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_legalRepresentativeTitle", Name="legalRepresentativeTitle", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LegalRepresentativeTitle
		{
			get
			{
				return this._legalRepresentativeTitle;
			}
			set
			{
				if ((this._legalRepresentativeTitle != value))
				{
					this.SendPropertyChanging();
					this._legalRepresentativeTitle = value;
					this.SendPropertyChanged("LegalRepresentativeTitle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_linkMan", Name="linkMan", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LinkMan
		{
			get
			{
				return this._linkMan;
			}
			set
			{
				if ((this._linkMan != value))
				{
					this.SendPropertyChanging();
					this._linkMan = value;
					this.SendPropertyChanged("LinkMan");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_linkManFax", Name="linkManFax", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LinkManFax
		{
			get
			{
				return this._linkManFax;
			}
			set
			{
				if ((this._linkManFax != value))
				{
					this.SendPropertyChanging();
					this._linkManFax = value;
					this.SendPropertyChanged("LinkManFax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_linkManPhone", Name="linkManPhone", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LinkManPhone
		{
			get
			{
				return this._linkManPhone;
			}
			set
			{
				if ((this._linkManPhone != value))
				{
					this.SendPropertyChanging();
					this._linkManPhone = value;
					this.SendPropertyChanged("LinkManPhone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_linkManWebSite", Name="linkManWebSite", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LinkManWebSite
		{
			get
			{
				return this._linkManWebSite;
			}
			set
			{
				if ((this._linkManWebSite != value))
				{
					this.SendPropertyChanging();
					this._linkManWebSite = value;
					this.SendPropertyChanged("LinkManWebSite");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mediumProfessionalPostNumber", Name="mediumProfessionalPostNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> MediumProfessionalPostNumber
		{
			get
			{
				return this._mediumProfessionalPostNumber;
			}
			set
			{
				if ((this._mediumProfessionalPostNumber != value))
				{
					this.SendPropertyChanging();
					this._mediumProfessionalPostNumber = value;
					this.SendPropertyChanged("MediumProfessionalPostNumber");
				}
			}
		}
		
		/// <summary>
		/// Memo, PreInputDevice and ServiceAbility are the widest columns at varchar(500). Here too
		/// the setter does not check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				if ((this._memo != value))
				{
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orgStructure", Name="orgStructure", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string OrgStructure
		{
			get
			{
				return this._orgStructure;
			}
			set
			{
				if ((this._orgStructure != value))
				{
					this.SendPropertyChanging();
					this._orgStructure = value;
					this.SendPropertyChanged("OrgStructure");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_postalCode", Name="postalCode", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string PostalCode
		{
			get
			{
				return this._postalCode;
			}
			set
			{
				if ((this._postalCode != value))
				{
					this.SendPropertyChanging();
					this._postalCode = value;
					this.SendPropertyChanged("PostalCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preInputDevice", Name="preInputDevice", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string PreInputDevice
		{
			get
			{
				return this._preInputDevice;
			}
			set
			{
				if ((this._preInputDevice != value))
				{
					this.SendPropertyChanging();
					this._preInputDevice = value;
					this.SendPropertyChanged("PreInputDevice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primaryProfessionalPostNumber", Name="primaryProfessionalPostNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> PrimaryProfessionalPostNumber
		{
			get
			{
				return this._primaryProfessionalPostNumber;
			}
			set
			{
				if ((this._primaryProfessionalPostNumber != value))
				{
					this.SendPropertyChanging();
					this._primaryProfessionalPostNumber = value;
					this.SendPropertyChanged("PrimaryProfessionalPostNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_purchaserNumber", Name="purchaserNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> PurchaserNumber
		{
			get
			{
				return this._purchaserNumber;
			}
			set
			{
				if ((this._purchaserNumber != value))
				{
					this.SendPropertyChanging();
					this._purchaserNumber = value;
					this.SendPropertyChanged("PurchaserNumber");
				}
			}
		}
		
		/// <summary>
		/// decimal(20,8) allows twelve digits before the point and eight after it. The setter
		/// applies no rounding or range check, so any value that fits in decimal is kept in the
		/// field as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_registeredCapital", Name="registeredCapital", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> RegisteredCapital
		{
			get
			{
				return this._registeredCapital;
			}
			set
			{
				// Because decimal equality ignores scale, replacing 1.0m with 1.00m counts as
				// equal. No events fire, and the field keeps 1.0m.
				if ((this._registeredCapital != value))
				{
					this.SendPropertyChanging();
					this._registeredCapital = value;
					this.SendPropertyChanged("RegisteredCapital");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_registerLocation", Name="registerLocation", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string RegisterLocation
		{
			get
			{
				return this._registerLocation;
			}
			set
			{
				if ((this._registerLocation != value))
				{
					this.SendPropertyChanging();
					this._registerLocation = value;
					this.SendPropertyChanged("RegisterLocation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_relatedCompanyInfo", Name="relatedCompanyInfo", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string RelatedCompanyInfo
		{
			get
			{
				return this._relatedCompanyInfo;
			}
			set
			{
				if ((this._relatedCompanyInfo != value))
				{
					this.SendPropertyChanging();
					this._relatedCompanyInfo = value;
					this.SendPropertyChanged("RelatedCompanyInfo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seniorProfessionalPostNumber", Name="seniorProfessionalPostNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> SeniorProfessionalPostNumber
		{
			get
			{
				return this._seniorProfessionalPostNumber;
			}
			set
			{
				if ((this._seniorProfessionalPostNumber != value))
				{
					this.SendPropertyChanging();
					this._seniorProfessionalPostNumber = value;
					this.SendPropertyChanged("SeniorProfessionalPostNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serviceAbility", Name="serviceAbility", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ServiceAbility
		{
			get
			{
				return this._serviceAbility;
			}
			set
			{
				if ((this._serviceAbility != value))
				{
					this.SendPropertyChanging();
					this._serviceAbility = value;
					this.SendPropertyChanged("ServiceAbility");
				}
			}
		}
		
		/// <summary>
		/// It follows the same nullable DateTime rules as CreateDate, including the tick-only
		/// equality check in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_setupTime", Name="setupTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> SetupTime
		{
			get
			{
				return this._setupTime;
			}
			set
			{
				if ((this._setupTime != value))
				{
					this.SendPropertyChanging();
					this._setupTime = value;
					this.SendPropertyChanged("SetupTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_technicalDirectorName", Name="technicalDirectorName", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TechnicalDirectorName
		{
			get
			{
				return this._technicalDirectorName;
			}
			set
			{
				if ((this._technicalDirectorName != value))
				{
					this.SendPropertyChanging();
					this._technicalDirectorName = value;
					this.SendPropertyChanged("TechnicalDirectorName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_technicalDirectorPhone", Name="technicalDirectorPhone", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TechnicalDirectorPhone
		{
			get
			{
				return this._technicalDirectorPhone;
			}
			set
			{
				if ((this._technicalDirectorPhone != value))
				{
					this.SendPropertyChanging();
					this._technicalDirectorPhone = value;
					this.SendPropertyChanged("TechnicalDirectorPhone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_technicalDirectorTitle", Name="technicalDirectorTitle", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TechnicalDirectorTitle
		{
			get
			{
				return this._technicalDirectorTitle;
			}
			set
			{
				if ((this._technicalDirectorTitle != value))
				{
					this.SendPropertyChanging();
					this._technicalDirectorTitle = value;
					this.SendPropertyChanged("TechnicalDirectorTitle");
				}
			}
		}
		
		/// <summary>
		/// AutoSync.Never applies here too, so a value the database fills in on insert or update is
		/// not read back into _updateDate. Nothing in this type sets it either.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> UpdateDate
		{
			get
			{
				return this._updateDate;
			}
			set
			{
				// Null to null raises nothing, but clearing a stored date to null counts as a
				// change and raises both events.
				if ((this._updateDate != value))
				{
					this.SendPropertyChanging();
					this._updateDate = value;
					this.SendPropertyChanged("UpdateDate");
				}
			}
		}
		
		/// <summary>
		/// This is the event LINQ to SQL listens to for notification-based tracking. Every setter
		/// raises it before the field is overwritten.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each actual change with the property's C# name, which lets bound controls
		/// refresh a single property.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected virtual, so a subclass can override it to add work before every change. An
		/// override that skips the raise would stop PropertyChanging handlers from seeing the
		/// write.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// When no handler is attached, the setter only compares and stores, and nothing else
			// happens.
			if ((this.PropertyChanging != null))
			{
				// Passes the shared static argument object. It does not name the property, so a
				// handler has to read the getters or wait for PropertyChanged to learn what
				// changed.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Receives the literal name from each setter. It can be overridden like
		/// SendPropertyChanging, and it is only called after the new value is already in the field.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new argument object is created on each call because the property name differs
				// from setter to setter. Handlers therefore see the name given in the setter that
				// made the change.
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
