/*
 * Maps one row of the table main.welritec_eq_financial_main to an object, using System.Data.Linq
 * mapping attributes on each column property. Each column property raises PropertyChanging before
 * it writes its backing field and PropertyChanged after, and does so only when the new value
 * differs, so a change tracker listening to these events sees every real edit. For XML and JSON
 * the typed nullable properties are hidden, and a paired string property with a "Str" suffix
 * carries each value instead, mapping null or empty text to null and parsing anything else. ID and
 * CompanyName are the exceptions: they are serialized directly under their own element names.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DbLinq.Data.Linq;
using DbLinq.Vendor;
using Newtonsoft.Json;
namespace LinQManage.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// Binds the class to a schema-qualified table; every ColumnAttribute below names a column of
	/// that table, and its Storage names the private field the mapper reads and writes.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_financial_main")]
	public class GXTEQFinancialMain : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name is reused for every PropertyChanging
		/// event, so raising it allocates nothing, but listeners are never told which property is
		/// about to change; they only learn it from the PropertyChanged event that follows.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		/// <summary>
		/// Each backing field is named in a ColumnAttribute Storage value, so the mapper fills it
		/// directly when it loads a row, without going through the setter and therefore without
		/// raising change events.
		/// </summary>
		private System.Nullable<int> _annual;
		
		private string _companyName;
		
		private System.Nullable<System.DateTime> _createDate;
		
		private System.Nullable<decimal> _currentAssets;
		
		private System.Nullable<decimal> _currentLiabilities;
		
		private System.Nullable<decimal> _currentRate;
		
		private System.Nullable<decimal> _fixedAssets;
		
		/// <summary>
		/// Unlike the other columns this key is a plain int, so a new object holds 0 here until a
		/// value is assigned or the database generates one.
		/// </summary>
		private int _id;
		
		private System.Nullable<decimal> _liabilitiesRate;
		
		private System.Nullable<decimal> _mainIncome;
		
		private System.Nullable<decimal> _mainIncomeProfits;
		
		private System.Nullable<decimal> _netCashFlow;
		
		private System.Nullable<decimal> _netWorth;
		
		private System.Nullable<decimal> _operatingIncome;
		
		private System.Nullable<decimal> _operatingMargin;
		
		private System.Nullable<decimal> _paidUpCapital;
		
		private System.Nullable<decimal> _profit;
		
		private System.Nullable<decimal> _quickRatio;
		
		private System.Nullable<decimal> _retainedProfits;
		
		private System.Nullable<decimal> _returnOnEquity;
		
		private System.Nullable<decimal> _returnOnTotalAsset;
		
		private System.Nullable<decimal> _total;
		
		private System.Nullable<decimal> _totalLiabilities;
		
		private System.Nullable<System.DateTime> _updateDate;
		
		/// <summary>
		/// The constructor does no work: every nullable field starts as null and _id starts as 0.
		/// </summary>
		public GXTEQFinancialMain()
		{
		}
        /// <summary>
        /// String view of Annual used only by the XML and JSON serializers, because Annual itself
        /// is excluded from both.
        /// </summary>
        [XmlElement("annual")]
        [JsonProperty("annual")]
        public string AnnualStr
        {
        	// A null year serializes as null, so an XML or JSON writer sees no value rather than
        	// an empty string; 12 becomes "12".
        	get { return Annual.HasValue ? Annual.ToString() : null; }
        	// Null and "" both set Annual to null; any other text goes through int.Parse, so " "
        	// or "abc" throws FormatException and "3000000000" throws OverflowException, leaving
        	// Annual unchanged.
        	set { Annual = string.IsNullOrEmpty(value) ? default(int?) : int.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [JsonIgnore()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_annual", Name="annual", DbType="INTEGER", AutoSync=AutoSync.Never)]
		public int? Annual
		{
			get
			{
				return this._annual;
			}
			set
			{
				// The lifted comparison on int? treats two nulls as equal and null against 5 as
				// different, so assigning null over null raises no events while assigning 5 over
				// null raises both.
				if ((this._annual != value))
				{
					// The changing notification must come before the field is written so a tracker
					// can still capture the old value; the changed notification follows the write.
					this.SendPropertyChanging();
					this._annual = value;
					this.SendPropertyChanged("Annual");
				}
			}
		}
		/// <summary>
		/// Serialized directly under its own name, with no string companion, since it is already
		/// text; the column is varchar(100) but no length is checked here.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[XmlElement("companyName")]
		[JsonProperty("companyName")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		public string CompanyName
		{
			get
			{
				return this._companyName;
			}
			set
			{
				// String inequality compares text, not references, so assigning an equal string
				// from another instance raises no events.
				if ((this._companyName != value))
				{
					this.SendPropertyChanging();
					this._companyName = value;
					this.SendPropertyChanged("CompanyName");
				}
			}
		}
        /// <summary>
        /// String view of CreateDate for XML and JSON; both directions use the current thread
        /// culture, so the text layout depends on the machine's regional settings.
        /// </summary>
        [XmlElement("createDate")]
        [JsonProperty("createDate")]
        public string CreateDateStr
        {
        	// The default DateTime format has no fractional seconds, so a date written out here
        	// and read back through the setter keeps only whole seconds.
        	get { return CreateDate.HasValue ? CreateDate.ToString() : null; }
        	// Null or "" clears CreateDate; other text goes through DateTime.Parse, which throws
        	// FormatException when the text does not match a date form the current culture
        	// accepts.
        	set { CreateDate = string.IsNullOrEmpty(value) ? default(DateTime?) : DateTime.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [JsonIgnore()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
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
        [XmlElement("currentAssets")]
        [JsonProperty("currentAssets")]
        public string CurrentAssetsStr
        {
        	// A decimal keeps its scale when converted to text, so a stored 1.50m renders as
        	// "1.50", not "1.5".
        	get { return CurrentAssets.HasValue ? CurrentAssets.ToString() : null; }
        	// decimal.Parse uses the current culture, so whether "." or "," is the decimal
        	// separator in the incoming text depends on the thread culture; null or "" clears the
        	// value instead of parsing.
        	set { CurrentAssets = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [JsonIgnore()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currentAssets", Name="currentAssets", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? CurrentAssets
		{
			get
			{
				return this._currentAssets;
			}
			set
			{
				if ((this._currentAssets != value))
				{
					this.SendPropertyChanging();
					this._currentAssets = value;
					this.SendPropertyChanged("CurrentAssets");
				}
			}
		}
        [XmlElement("currentLiabilities")]
        [JsonProperty("currentLiabilities")]
        public string CurrentLiabilitiesStr
        {
        	// Same conversion as CurrentAssetsStr: null maps to null and text is parsed with
        	// decimal.Parse.
        	get { return CurrentLiabilities.HasValue ? CurrentLiabilities.ToString() : null; }
        	set { CurrentLiabilities = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [JsonIgnore()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currentLiabilities", Name="currentLiabilities", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? CurrentLiabilities
		{
			get
			{
				return this._currentLiabilities;
			}
			set
			{
				if ((this._currentLiabilities != value))
				{
					this.SendPropertyChanging();
					this._currentLiabilities = value;
					this.SendPropertyChanged("CurrentLiabilities");
				}
			}
		}
        [XmlElement("currentRate")]
        [JsonProperty("currentRate")]
        public string CurrentRateStr
        {
        	// Same null-and-parse pattern; this is the only way CurrentRate appears in XML or JSON
        	// output.
        	get { return CurrentRate.HasValue ? CurrentRate.ToString() : null; }
        	set { CurrentRate = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [JsonIgnore()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currentRate", Name="currentRate", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? CurrentRate
		{
			get
			{
				return this._currentRate;
			}
			set
			{
				if ((this._currentRate != value))
				{
					this.SendPropertyChanging();
					this._currentRate = value;
					this.SendPropertyChanged("CurrentRate");
				}
			}
		}
        [XmlElement("fixedAssets")]
        [JsonProperty("fixedAssets")]
        public string FixedAssetsStr
        {
        	// Same string view as the other decimal columns; a malformed value makes the setter
        	// throw before FixedAssets is touched.
        	get { return FixedAssets.HasValue ? FixedAssets.ToString() : null; }
        	set { FixedAssets = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [JsonIgnore()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fixedAssets", Name="fixedAssets", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? FixedAssets
		{
			get
			{
				return this._fixedAssets;
			}
			set
			{
				if ((this._fixedAssets != value))
				{
					this.SendPropertyChanging();
					this._fixedAssets = value;
					this.SendPropertyChanged("FixedAssets");
				}
			}
		}
		/// <summary>
		/// ID is the primary key and is serialized directly as a number under the element name
		/// "id", not through a string companion.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[XmlElement("id")]
		[JsonProperty("id")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", AutoSync=AutoSync.Never, DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false)]
		public int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				// Plain int comparison; writing the current key again raises no events.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
        [XmlElement("liabilitiesRate")]
        [JsonProperty("liabilitiesRate")]
        public string LiabilitiesRateStr
        {
        	// Same decimal string view; a decimal value never serializes as the string "null",
        	// because the getter returns a real null.
        	get { return LiabilitiesRate.HasValue ? LiabilitiesRate.ToString() : null; }
        	set { LiabilitiesRate = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [JsonIgnore()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_liabilitiesRate", Name="liabilitiesRate", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? LiabilitiesRate
		{
			get
			{
				return this._liabilitiesRate;
			}
			set
			{
				if ((this._liabilitiesRate != value))
				{
					this.SendPropertyChanging();
					this._liabilitiesRate = value;
					this.SendPropertyChanged("LiabilitiesRate");
				}
			}
		}
        [XmlElement("mainIncome")]
        [JsonProperty("mainIncome")]
        public string MainIncomeStr
        {
        	// Same pattern as the other decimal columns, with MainIncome as the backing property.
        	get { return MainIncome.HasValue ? MainIncome.ToString() : null; }
        	set { MainIncome = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [JsonIgnore()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mainIncome", Name="mainIncome", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? MainIncome
		{
			get
			{
				return this._mainIncome;
			}
			set
			{
				if ((this._mainIncome != value))
				{
					this.SendPropertyChanging();
					this._mainIncome = value;
					this.SendPropertyChanged("MainIncome");
				}
			}
		}
        [XmlElement("mainIncomeProfits")]
        [JsonProperty("mainIncomeProfits")]
        public string MainIncomeProfitsStr
        {
        	// String view of MainIncomeProfits; empty text and null are treated the same on input.
        	get { return MainIncomeProfits.HasValue ? MainIncomeProfits.ToString() : null; }
        	set { MainIncomeProfits = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [JsonIgnore()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mainIncomeProfits", Name="mainIncomeProfits", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? MainIncomeProfits
		{
			get
			{
				return this._mainIncomeProfits;
			}
			set
			{
				if ((this._mainIncomeProfits != value))
				{
					this.SendPropertyChanging();
					this._mainIncomeProfits = value;
					this.SendPropertyChanged("MainIncomeProfits");
				}
			}
		}
        [XmlElement("netCashFlow")]
        [JsonProperty("netCashFlow")]
        public string NetCashFlowStr
        {
        	// A negative value round-trips here as text with a leading minus sign, since
        	// decimal.ToString and decimal.Parse both handle signed values.
        	get { return NetCashFlow.HasValue ? NetCashFlow.ToString() : null; }
        	set { NetCashFlow = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [JsonIgnore()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_netCashFlow", Name="netCashFlow", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? NetCashFlow
		{
			get
			{
				return this._netCashFlow;
			}
			set
			{
				if ((this._netCashFlow != value))
				{
					this.SendPropertyChanging();
					this._netCashFlow = value;
					this.SendPropertyChanged("NetCashFlow");
				}
			}
		}
        [XmlElement("netWorth")]
        [JsonProperty("netWorth")]
        public string NetWorthStr
        {
        	// Same decimal string view, with NetWorth as the backing property.
        	get { return NetWorth.HasValue ? NetWorth.ToString() : null; }
        	set { NetWorth = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [JsonIgnore()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_netWorth", Name="netWorth", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? NetWorth
		{
			get
			{
				return this._netWorth;
			}
			set
			{
				if ((this._netWorth != value))
				{
					this.SendPropertyChanging();
					this._netWorth = value;
					this.SendPropertyChanged("NetWorth");
				}
			}
		}
        [XmlElement("operatingIncome")]
        [JsonProperty("operatingIncome")]
        public string OperatingIncomeStr
        {
        	// Same pattern as the other decimal columns, with OperatingIncome as the backing
        	// property.
        	get { return OperatingIncome.HasValue ? OperatingIncome.ToString() : null; }
        	set { OperatingIncome = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [JsonIgnore()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operatingIncome", Name="operatingIncome", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? OperatingIncome
		{
			get
			{
				return this._operatingIncome;
			}
			set
			{
				if ((this._operatingIncome != value))
				{
					this.SendPropertyChanging();
					this._operatingIncome = value;
					this.SendPropertyChanged("OperatingIncome");
				}
			}
		}
        [XmlElement("operatingMargin")]
        [JsonProperty("operatingMargin")]
        public string OperatingMarginStr
        {
        	// Same pattern; OperatingMargin is stored to 8 decimal places by its column type.
        	get { return OperatingMargin.HasValue ? OperatingMargin.ToString() : null; }
        	set { OperatingMargin = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [JsonIgnore()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operatingMargin", Name="operatingMargin", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? OperatingMargin
		{
			get
			{
				return this._operatingMargin;
			}
			set
			{
				if ((this._operatingMargin != value))
				{
					this.SendPropertyChanging();
					this._operatingMargin = value;
					this.SendPropertyChanged("OperatingMargin");
				}
			}
		}
        [XmlElement("paidUpCapital")]
        [JsonProperty("paidUpCapital")]
        public string PaidUpCapitalStr
        {
        	// String view of PaidUpCapital, converted with the same rules as the other decimal
        	// columns.
        	get { return PaidUpCapital.HasValue ? PaidUpCapital.ToString() : null; }
        	set { PaidUpCapital = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [JsonIgnore()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paidUpCapital", Name="paidUpCapital", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? PaidUpCapital
		{
			get
			{
				return this._paidUpCapital;
			}
			set
			{
				if ((this._paidUpCapital != value))
				{
					this.SendPropertyChanging();
					this._paidUpCapital = value;
					this.SendPropertyChanged("PaidUpCapital");
				}
			}
		}
        [XmlElement("profit")]
        [JsonProperty("profit")]
        public string ProfitStr
        {
        	// Same decimal string view, with Profit as the backing property.
        	get { return Profit.HasValue ? Profit.ToString() : null; }
        	set { Profit = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [JsonIgnore()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_profit", Name="profit", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? Profit
		{
			get
			{
				return this._profit;
			}
			set
			{
				if ((this._profit != value))
				{
					this.SendPropertyChanging();
					this._profit = value;
					this.SendPropertyChanged("Profit");
				}
			}
		}
        [XmlElement("quickRatio")]
        [JsonProperty("quickRatio")]
        public string QuickRatioStr
        {
        	// Same pattern; QuickRatio is stored as decimal(20,8) like the other rates.
        	get { return QuickRatio.HasValue ? QuickRatio.ToString() : null; }
        	set { QuickRatio = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [JsonIgnore()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quickRatio", Name="quickRatio", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? QuickRatio
		{
			get
			{
				return this._quickRatio;
			}
			set
			{
				if ((this._quickRatio != value))
				{
					this.SendPropertyChanging();
					this._quickRatio = value;
					this.SendPropertyChanged("QuickRatio");
				}
			}
		}
        [XmlElement("retainedProfits")]
        [JsonProperty("retainedProfits")]
        public string RetainedProfitsStr
        {
        	// String view of RetainedProfits; null maps to null in both directions.
        	get { return RetainedProfits.HasValue ? RetainedProfits.ToString() : null; }
        	set { RetainedProfits = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [JsonIgnore()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_retainedProfits", Name="retainedProfits", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? RetainedProfits
		{
			get
			{
				return this._retainedProfits;
			}
			set
			{
				if ((this._retainedProfits != value))
				{
					this.SendPropertyChanging();
					this._retainedProfits = value;
					this.SendPropertyChanged("RetainedProfits");
				}
			}
		}
        [XmlElement("returnOnEquity")]
        [JsonProperty("returnOnEquity")]
        public string ReturnOnEquityStr
        {
        	// Same decimal string view, with ReturnOnEquity as the backing property.
        	get { return ReturnOnEquity.HasValue ? ReturnOnEquity.ToString() : null; }
        	set { ReturnOnEquity = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [JsonIgnore()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnOnEquity", Name="returnOnEquity", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? ReturnOnEquity
		{
			get
			{
				return this._returnOnEquity;
			}
			set
			{
				if ((this._returnOnEquity != value))
				{
					this.SendPropertyChanging();
					this._returnOnEquity = value;
					this.SendPropertyChanged("ReturnOnEquity");
				}
			}
		}
        [XmlElement("returnOnTotalAsset")]
        [JsonProperty("returnOnTotalAsset")]
        public string ReturnOnTotalAssetStr
        {
        	// Same pattern, with ReturnOnTotalAsset as the backing property.
        	get { return ReturnOnTotalAsset.HasValue ? ReturnOnTotalAsset.ToString() : null; }
        	set { ReturnOnTotalAsset = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [JsonIgnore()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnOnTotalAsset", Name="returnOnTotalAsset", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? ReturnOnTotalAsset
		{
			get
			{
				return this._returnOnTotalAsset;
			}
			set
			{
				if ((this._returnOnTotalAsset != value))
				{
					this.SendPropertyChanging();
					this._returnOnTotalAsset = value;
					this.SendPropertyChanged("ReturnOnTotalAsset");
				}
			}
		}
        [XmlElement("total")]
        [JsonProperty("total")]
        public string TotalStr
        {
        	// String view of Total, converted with the same null-and-parse rules.
        	get { return Total.HasValue ? Total.ToString() : null; }
        	set { Total = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [JsonIgnore()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", Name="total", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? Total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this.SendPropertyChanging();
					this._total = value;
					this.SendPropertyChanged("Total");
				}
			}
		}
        [XmlElement("totalLiabilities")]
        [JsonProperty("totalLiabilities")]
        public string TotalLiabilitiesStr
        {
        	// Same decimal string view, with TotalLiabilities as the backing property.
        	get { return TotalLiabilities.HasValue ? TotalLiabilities.ToString() : null; }
        	set { TotalLiabilities = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [JsonIgnore()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalLiabilities", Name="totalLiabilities", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		public decimal? TotalLiabilities
		{
			get
			{
				return this._totalLiabilities;
			}
			set
			{
				if ((this._totalLiabilities != value))
				{
					this.SendPropertyChanging();
					this._totalLiabilities = value;
					this.SendPropertyChanged("TotalLiabilities");
				}
			}
		}
        [XmlElement("updateDate")]
        [JsonProperty("updateDate")]
        public string UpdateDateStr
        {
        	// Same culture-dependent date text as CreateDateStr, so whole seconds only and a
        	// layout set by the thread culture.
        	get { return UpdateDate.HasValue ? UpdateDate.ToString() : null; }
        	// Null or "" clears UpdateDate; other text goes through DateTime.Parse and throws
        	// FormatException if it cannot be read as a date.
        	set { UpdateDate = string.IsNullOrEmpty(value) ? default(DateTime?) : DateTime.Parse(value); }
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [JsonIgnore()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		public DateTime? UpdateDate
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
		/// Raised with the shared empty-name args before any column property changes; an object
		/// with no subscribers raises nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a column property changes, carrying that property's name, e.g. "NetWorth".
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can replace or extend the notification; every setter calls it
		/// before writing its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the single static args instance, so every PropertyChanging event from
				// every object shares the same empty property name.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by each setter after its write with the literal name of that property, so the
		/// name passed must match the property name for listeners that filter on it.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is created for each change, because the property name differs
				// from call to call.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
