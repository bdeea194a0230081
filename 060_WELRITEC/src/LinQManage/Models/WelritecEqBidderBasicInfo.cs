/*
 * Maps one row of the main.welritec_eq_bidderBasicInfo table onto a LINQ to SQL entity and also
 * serves as the JSON and XML shape of that record. Each mapped property keeps its value in a
 * private backing field. When a new value differs from the stored one, the property raises
 * PropertyChanging before the write and PropertyChanged with its own name after it; these are the
 * events a DataContext listens to for change tracking. Nullable number and date columns are hidden
 * from Json.NET and XmlSerializer, and a paired string property with the same camelCase key
 * converts them to and from text instead, while text columns and ID are serialized directly.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace LinQManage.Models
{
	/// <summary>
	/// Primitive 供应商信息
	/// </summary>
	[Table(Name="main.welritec_eq_bidderBasicInfo")]
	public class WelritecEqBidderBasicInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Leaves every field at its default: all strings and nullable columns are null and ID is 0
		/// until a load, a deserializer or a caller sets them.
		/// </summary>
		public WelritecEqBidderBasicInfo()
		{
		}

		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// notification. A listener therefore learns that something on this object is about to
		/// change but not which property; PropertyChanged, by contrast, carries the real name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields hold the raw column values named in each Column attribute's Storage.
		/// Writing a field directly, rather than through its property, raises no notification.
		/// </summary>
		private System.Nullable<int> _artisanNumber;
		
		private string _bankAccount;
		
		private string _businessScope;
		
		private string _bussinessLicense;
		
		private string _companyName;
		
		private string _companyQualificationLevel;
		
		/// <summary>
		/// Null here means the datetime column has no value, and it is also what the matching
		/// string property turns a null or empty string into.
		/// </summary>
		private System.Nullable<System.DateTime> _createDate;
		
		private string _depositBank;
		
		private System.Nullable<int> _employeeNumber;
		
		private string _enterpriseNature;
		
		private string _equityStructure;
		
		/// <summary>
		/// Primary key, and the only non-nullable column; it is the one number exposed to JSON and
		/// XML without a string wrapper.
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
		/// Mapped to decimal(20,8), which leaves room for 12 digits before the point and 8 after.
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
		/// 技术人员数量
		/// </summary>
		[Column(Storage="_artisanNumber", Name="artisanNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[JsonIgnore]
		[XmlIgnore]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> ArtisanNumber
		{
			// Returns the field as is; reads raise no events.
			get
			{
				return this._artisanNumber;
			}
			set
			{
				// For Nullable<int>, the lifted != treats null versus null as equal and null
				// versus 0 as different. Assigning the same value again therefore raises nothing,
				// while clearing 0 to null raises both events.
				if ((this._artisanNumber != value))
				{
					// Changing is raised while the field still holds the old value, and Changed
					// after the write, so listeners see the before and after states in that order.
					this.SendPropertyChanging();
					this._artisanNumber = value;
					this.SendPropertyChanged("ArtisanNumber");
				}
			}
		}
		/// <summary>
		/// Text facade for ArtisanNumber under the artisanNumber key and element. It has no Column
		/// attribute, so it is not mapped. Its setter goes through ArtisanNumber, so the events
		/// fire once under the name ArtisanNumber, not ArtisanNumberStr.
		/// </summary>
		[XmlElement("artisanNumber")]
		[JsonProperty("artisanNumber")]
		public string ArtisanNumberStr
		{
			get
			{
				// A null column comes out as null rather than an empty string.
				if (ArtisanNumber.HasValue)
				{
					return ArtisanNumber.ToString();
				}
				return null;
			}
			set
			{
				// Null or empty text clears the column; any other text goes through Int32.Parse
				// with the current culture. Example: "42" stores 42, "" stores null, "4.2" throws
				// FormatException, and "3000000000" throws OverflowException because it exceeds
				// 2147483647.
				System.Nullable<int> val_value = string.IsNullOrEmpty(value) ? null : new System.Nullable<int>(Int32.Parse(value));
				this.ArtisanNumber = val_value;
			}
		}
		
		/// <summary>
		/// 银行账号
		/// </summary>
		[Column(Storage="_bankAccount", Name="bankAccount", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("bankAccount")]
		[XmlElement("bankAccount")]
		public string BankAccount
		{
			get
			{
				return this._bankAccount;
			}
			set
			{
				// String != compares contents case-sensitively, so null and "" count as different,
				// and switching between them raises both events.
				if ((this._bankAccount != value))
				{
					this.SendPropertyChanging();
					this._bankAccount = value;
					this.SendPropertyChanged("BankAccount");
				}
			}
		}
		
		/// <summary>
		/// 经营范围
		/// </summary>
		[Column(Storage="_businessScope", Name="businessScope", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("businessScope")]
		[XmlElement("businessScope")]
		public string BusinessScope
		{
			get
			{
				return this._businessScope;
			}
			set
			{
				// The varchar(200) width in the Column attribute is not checked by this setter; a
				// longer string is stored in the field as given.
				if ((this._businessScope != value))
				{
					this.SendPropertyChanging();
					this._businessScope = value;
					this.SendPropertyChanged("BusinessScope");
				}
			}
		}
		
		/// <summary>
		/// 营业执照
		/// </summary>
		[Column(Storage="_bussinessLicense", Name="bussinessLicense", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("bussinessLicense")]
		[XmlElement("bussinessLicense")]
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
		
		/// <summary>
		/// 公司名称
		/// </summary>
		[Column(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("companyName")]
		[XmlElement("companyName")]
		public string CompanyName
		{
			get
			{
				return this._companyName;
			}
			set
			{
				// Assigning equal text from a different string instance raises nothing, because
				// string != compares contents, not references.
				if ((this._companyName != value))
				{
					this.SendPropertyChanging();
					this._companyName = value;
					this.SendPropertyChanged("CompanyName");
				}
			}
		}
		
		/// <summary>
		/// 公司资质等级
		/// </summary>
		[Column(Storage="_companyQualificationLevel", Name="companyQualificationLevel", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("companyQualificationLevel")]
		[XmlElement("companyQualificationLevel")]
		public string CompanyQualificationLevel
		{
			get
			{
				return this._companyQualificationLevel;
			}
			set
			{
				// This is one of the narrowest text columns at varchar(20), the same width as
				// postalCode and the three phone columns.
				if ((this._companyQualificationLevel != value))
				{
					this.SendPropertyChanging();
					this._companyQualificationLevel = value;
					this.SendPropertyChanged("CompanyQualificationLevel");
				}
			}
		}
		
		/// <summary>
		/// 创建日期
		/// </summary>
		[Column(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[JsonIgnore]
		[XmlIgnore]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Text facade for CreateDate. Its setter replaces the whole date and time, and the events
		/// fire under the name CreateDate.
		/// </summary>
		[XmlElement("createDate")]
		[JsonProperty("createDate")]
		public string CreateDateStr
		{
			get
			{
				if (CreateDate.HasValue)
				{
					// DateTime.ToString() uses the current culture's short date and long time
					// pattern. The text drops fractional seconds, and its layout depends on the
					// culture of the running thread.
					return CreateDate.ToString();
				}
				return null;
			}
			set
			{
				// DateTime.Parse reads with the current culture, so text written by the getter
				// under the same culture parses back. Under a culture with a different day and
				// month order, the same text may be read differently or rejected with
				// FormatException. Text with no time part yields midnight.
				System.Nullable<System.DateTime> val_value = string.IsNullOrEmpty(value) ? null : new System.Nullable<System.DateTime>(System.DateTime.Parse(value));
				this.CreateDate = val_value;
			}
		}
		
		/// <summary>
		/// 存款银行
		/// </summary>
		[Column(Storage="_depositBank", Name="depositBank", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("depositBank")]
		[XmlElement("depositBank")]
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
		
		/// <summary>
		/// 企业员工数
		/// </summary>
		[Column(Storage="_employeeNumber", Name="employeeNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[JsonIgnore]
		[XmlIgnore]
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
		/// <summary>
		/// Same conversion as ArtisanNumberStr applied to EmployeeNumber. Setting "120" stores 120
		/// and raises the events under EmployeeNumber.
		/// </summary>
		[XmlElement("employeeNumber")]
		[JsonProperty("employeeNumber")]
		public string EmployeeNumberStr
		{
			get
			{
				if (EmployeeNumber.HasValue)
				{
					return EmployeeNumber.ToString();
				}
				return null;
			}
			set
			{
				// Int32.Parse accepts surrounding white space, so " 15 " stores 15. But " " is
				// neither null nor empty, and it throws FormatException.
				System.Nullable<int> val_value = string.IsNullOrEmpty(value) ? null : new System.Nullable<int>(Int32.Parse(value));
				this.EmployeeNumber = val_value;
			}
		}
		
		/// <summary>
		/// 企业性质
		/// </summary>
		[Column(Storage="_enterpriseNature", Name="enterpriseNature", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("enterpriseNature")]
		[XmlElement("enterpriseNature")]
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
		
		/// <summary>
		/// 股权构成
		/// </summary>
		[Column(Storage="_equityStructure", Name="equityStructure", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("equityStructure")]
		[XmlElement("equityStructure")]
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
		/// 编号(主鍵)
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("id")]
		[XmlElement("id")]
		public int ID
		{
			// A new instance holds 0 here; IsDbGenerated marks the key as one the database
			// produces.
			get
			{
				return this._id;
			}
			set
			{
				// A key assignment takes the same notification path as every other column, so
				// listeners see a key edit like any field edit.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// 法人代表姓名
		/// </summary>
		[Column(Storage="_legalRepresentativeName", Name="legalRepresentativeName", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("legalRepresentativeName")]
		[XmlElement("legalRepresentativeName")]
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
		
		/// <summary>
		/// 法人代表电话
		/// </summary>
		[Column(Storage="_legalRepresentativePhone", Name="legalRepresentativePhone", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("legalRepresentativePhone")]
		[XmlElement("legalRepresentativePhone")]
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
		
		/// <summary>
		/// 法人代表职务
		/// </summary>
		[Column(Storage="_legalRepresentativeTitle", Name="legalRepresentativeTitle", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("legalRepresentativeTitle")]
		[XmlElement("legalRepresentativeTitle")]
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
		
		/// <summary>
		/// 联系人
		/// </summary>
		[Column(Storage="_linkMan", Name="linkMan", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("linkMan")]
		[XmlElement("linkMan")]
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
		
		/// <summary>
		/// 联系人传真
		/// </summary>
		[Column(Storage="_linkManFax", Name="linkManFax", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("linkManFax")]
		[XmlElement("linkManFax")]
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
		
		/// <summary>
		/// 联系人座机
		/// </summary>
		[Column(Storage="_linkManPhone", Name="linkManPhone", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("linkManPhone")]
		[XmlElement("linkManPhone")]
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
		
		/// <summary>
		/// 公司网站
		/// </summary>
		[Column(Storage="_linkManWebSite", Name="linkManWebSite", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("linkManWebSite")]
		[XmlElement("linkManWebSite")]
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
		
		/// <summary>
		/// 中级技术职位数量
		/// </summary>
		[Column(Storage="_mediumProfessionalPostNumber", Name="mediumProfessionalPostNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[JsonIgnore]
		[XmlIgnore]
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
		[XmlElement("mediumProfessionalPostNumber")]
		[JsonProperty("mediumProfessionalPostNumber")]
		public string MediumProfessionalPostNumberStr
		{
			get
			{
				if (MediumProfessionalPostNumber.HasValue)
				{
					return MediumProfessionalPostNumber.ToString();
				}
				return null;
			}
			set
			{
				// The default integer style accepts a leading sign, so "+7" stores 7. "-3" also
				// parses, because the setter sets no lower bound on this count.
				System.Nullable<int> val_value = string.IsNullOrEmpty(value) ? null : new System.Nullable<int>(Int32.Parse(value));
				this.MediumProfessionalPostNumber = val_value;
			}
		}
		
		/// <summary>
		/// 备注
		/// </summary>
		[Column(Storage="_memo", Name="memo", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("memo")]
		[XmlElement("memo")]
		public string Memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				// Memo, preInputDevice and serviceAbility are the widest text columns at
				// varchar(500); the setter stores whatever it is given.
				if ((this._memo != value))
				{
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}
		
		/// <summary>
		/// 企业内部组织结构情况
		/// </summary>
		[Column(Storage="_orgStructure", Name="orgStructure", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("orgStructure")]
		[XmlElement("orgStructure")]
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
		
		/// <summary>
		/// 邮编
		/// </summary>
		[Column(Storage="_postalCode", Name="postalCode", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("postalCode")]
		[XmlElement("postalCode")]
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
		
		/// <summary>
		/// 拥有的设备
		/// </summary>
		[Column(Storage="_preInputDevice", Name="preInputDevice", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("preInputDevice")]
		[XmlElement("preInputDevice")]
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
		
		/// <summary>
		/// 初级技术职位数量
		/// </summary>
		[Column(Storage="_primaryProfessionalPostNumber", Name="primaryProfessionalPostNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[JsonIgnore]
		[XmlIgnore]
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
		[XmlElement("primaryProfessionalPostNumber")]
		[JsonProperty("primaryProfessionalPostNumber")]
		public string PrimaryProfessionalPostNumberStr
		{
			get
			{
				if (PrimaryProfessionalPostNumber.HasValue)
				{
					return PrimaryProfessionalPostNumber.ToString();
				}
				return null;
			}
			set
			{
				// "0" stores 0, which, unlike null, the getter writes back out as "0".
				System.Nullable<int> val_value = string.IsNullOrEmpty(value) ? null : new System.Nullable<int>(Int32.Parse(value));
				this.PrimaryProfessionalPostNumber = val_value;
			}
		}
		
		/// <summary>
		/// 主要客户数量
		/// </summary>
		[Column(Storage="_purchaserNumber", Name="purchaserNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[JsonIgnore]
		[XmlIgnore]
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
		[XmlElement("purchaserNumber")]
		[JsonProperty("purchaserNumber")]
		public string PurchaserNumberStr
		{
			get
			{
				if (PurchaserNumber.HasValue)
				{
					return PurchaserNumber.ToString();
				}
				return null;
			}
			set
			{
				// The default integer style allows no group separators, so "1,000" throws
				// FormatException, while "1000" stores 1000.
				System.Nullable<int> val_value = string.IsNullOrEmpty(value) ? null : new System.Nullable<int>(Int32.Parse(value));
				this.PurchaserNumber = val_value;
			}
		}
		
		/// <summary>
		/// 注册资本
		/// </summary>
		[Column(Storage="_registeredCapital", Name="registeredCapital", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		[JsonIgnore]
		[XmlIgnore]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> RegisteredCapital
		{
			get
			{
				return this._registeredCapital;
			}
			set
			{
				// Decimal equality ignores scale, so replacing 1.5 with 1.50 counts as no change,
				// raises nothing and keeps the old scale.
				if ((this._registeredCapital != value))
				{
					this.SendPropertyChanging();
					this._registeredCapital = value;
					this.SendPropertyChanged("RegisteredCapital");
				}
			}
		}
		/// <summary>
		/// Text facade for RegisteredCapital; both directions use decimal's culture-dependent
		/// ToString and Parse.
		/// </summary>
		[XmlElement("registeredCapital")]
		[JsonProperty("registeredCapital")]
		public string RegisteredCapitalStr
		{
			get
			{
				if (RegisteredCapital.HasValue)
				{
					// decimal.ToString keeps the value's scale, so 1500000.50m prints as
					// 1500000.50, using the current culture's decimal separator.
					return RegisteredCapital.ToString();
				}
				return null;
			}
			set
			{
				// decimal.Parse uses the Number style, which accepts a sign, a decimal point and
				// group separators. Under a culture with comma grouping, "1,500,000.5" stores
				// 1500000.5. An exponent such as "1E6" throws FormatException.
				System.Nullable<decimal> val_value = string.IsNullOrEmpty(value) ? null : new System.Nullable<decimal>(decimal.Parse(value));
				this.RegisteredCapital = val_value;
			}
		}
		
		/// <summary>
		/// 注册地
		/// </summary>
		[Column(Storage="_registerLocation", Name="registerLocation", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("registerLocation")]
		[XmlElement("registerLocation")]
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
		
		/// <summary>
		/// 母公司 子公司 或关联公司名称
		/// </summary>
		[Column(Storage="_relatedCompanyInfo", Name="relatedCompanyInfo", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("relatedCompanyInfo")]
		[XmlElement("relatedCompanyInfo")]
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
		
		/// <summary>
		/// 高级技术职位数量
		/// </summary>
		[Column(Storage="_seniorProfessionalPostNumber", Name="seniorProfessionalPostNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[JsonIgnore]
		[XmlIgnore]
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
		[XmlElement("seniorProfessionalPostNumber")]
		[JsonProperty("seniorProfessionalPostNumber")]
		public string SeniorProfessionalPostNumberStr
		{
			get
			{
				if (SeniorProfessionalPostNumber.HasValue)
				{
					return SeniorProfessionalPostNumber.ToString();
				}
				return null;
			}
			set
			{
				System.Nullable<int> val_value = string.IsNullOrEmpty(value) ? null : new System.Nullable<int>(Int32.Parse(value));
				this.SeniorProfessionalPostNumber = val_value;
			}
		}
		
		/// <summary>
		/// 技术创新 服务能力
		/// </summary>
		[Column(Storage="_serviceAbility", Name="serviceAbility", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("serviceAbility")]
		[XmlElement("serviceAbility")]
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
		/// 注册日期
		/// </summary>
		[Column(Storage="_setupTime", Name="setupTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[JsonIgnore]
		[XmlIgnore]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> SetupTime
		{
			get
			{
				return this._setupTime;
			}
			set
			{
				// DateTime equality compares ticks only, not DateTimeKind. Replacing a local time
				// with a UTC time of the same clock reading raises no events and keeps the old
				// Kind.
				if ((this._setupTime != value))
				{
					this.SendPropertyChanging();
					this._setupTime = value;
					this.SendPropertyChanged("SetupTime");
				}
			}
		}
		/// <summary>
		/// Text facade for SetupTime, with the same culture-bound DateTime conversion as
		/// CreateDateStr.
		/// </summary>
		[XmlElement("setupTime")]
		[JsonProperty("setupTime")]
		public string SetupTimeStr
		{
			get
			{
				if (SetupTime.HasValue)
				{
					return SetupTime.ToString();
				}
				return null;
			}
			set
			{
				// Text that carries a UTC offset is converted to local time by DateTime.Parse, so
				// the stored clock reading can differ from the one written in the text.
				System.Nullable<System.DateTime> val_value = string.IsNullOrEmpty(value) ? null : new System.Nullable<System.DateTime>(System.DateTime.Parse(value));
				this.SetupTime = val_value;
			}
		}
		
		/// <summary>
		/// 技术负责人姓名
		/// </summary>
		[Column(Storage="_technicalDirectorName", Name="technicalDirectorName", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("technicalDirectorName")]
		[XmlElement("technicalDirectorName")]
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
		
		/// <summary>
		/// 技术负责人电话
		/// </summary>
		[Column(Storage="_technicalDirectorPhone", Name="technicalDirectorPhone", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("technicalDirectorPhone")]
		[XmlElement("technicalDirectorPhone")]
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
		
		/// <summary>
		/// 技术负责人职务
		/// </summary>
		[Column(Storage="_technicalDirectorTitle", Name="technicalDirectorTitle", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[JsonProperty("technicalDirectorTitle")]
		[XmlElement("technicalDirectorTitle")]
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
		/// 更新日期
		/// </summary>
		[Column(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[JsonIgnore]
		[XmlIgnore]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Text facade for UpdateDate. A round trip through this property loses sub-second
		/// precision, because the getter's general format omits it.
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
				System.Nullable<System.DateTime> val_value = string.IsNullOrEmpty(value) ? null : new System.Nullable<System.DateTime>(System.DateTime.Parse(value));
				this.UpdateDate = val_value;
			}
		}
	
		/// <summary>
		/// Raised by SendPropertyChanging before a column field is overwritten, always with an
		/// empty property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised by SendPropertyChanged after a column field is overwritten, carrying the typed
		/// property's name, such as ArtisanNumber, even when the write came through a string
		/// facade.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter just before its assignment. Because it is virtual, a subclass can
		/// override it. The null check skips the call when nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared empty-name args instead of allocating new ones on each change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter after its assignment, with the literal name of the typed
		/// property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) 
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing notification, this allocates a new PropertyChangedEventArgs
				// for each change so that it can carry the name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
