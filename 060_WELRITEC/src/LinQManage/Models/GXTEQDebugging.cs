/*
 * Maps one row of the main.welritec_eq_debugging table to an object that DbLinq loads and saves
 * through the Column attributes, and that XmlSerializer and Newtonsoft.Json can also write and
 * read. Each mapped property keeps its value in a private field. On a real change its setter
 * raises PropertyChanging before the write and PropertyChanged, with the property name, after it.
 * The nullable date, decimal and int columns are hidden from XML and JSON. Matching string
 * properties ending in Str stand in for them and format or parse the value. Those string setters
 * assign through the typed property, so the change events still fire.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using Newtonsoft.Json;
using DbLinq.Data.Linq;
using DbLinq.Vendor;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Windows.Forms;
using Comm.Library.XML;

namespace LinQManage.Models
{
	/// <summary>
	/// The class implements both notification interfaces so that any subscriber, such as a data
	/// context tracking changes, hears about a change before and after each mapped value is
	/// written.
	/// </summary>
	[Table(Name = "main.welritec_eq_debugging")]
	public class GXTEQDebugging : INotifyPropertyChanging, INotifyPropertyChanged
	{
	
	
		/// <summary>
		/// Each backing field is named in a Column's Storage, so the mapper fills the field
		/// directly when it loads a row; no change events fire during loading.
		/// </summary>
		private string _buyerLinkman;
		
		private string _buyerName;
		
		private string _buyerPhoneNumber;
		
		/// <summary>
		/// A null here means the row has no creation time; CreateDateStr then serializes as null as
		/// well.
		/// </summary>
		private System.Nullable<System.DateTime> _createDate;
		
		private System.Nullable<System.DateTime> _endTime;
		
		private int _id;
		
		private string _isHavrAccessory;
		
		private string _isOurCompanyProject;
		
		private string _projectDeviceResult;
		
		private string _projectName;
		
		private string _projectRangeAndContent;
		
		private string _projectScale;
		
		/// <summary>
		/// Holds the value of the decimal(20,8) column; it reaches XML and JSON only as text
		/// through SingningTotalStr.
		/// </summary>
		private System.Nullable<decimal> _singningTotal;
		
		private System.Nullable<System.DateTime> _startTime;
		
		private string _status;
		
		private string _supplierName;
		
		private System.Nullable<int> _supplierWorkerCountAve;
		
		private System.Nullable<int> _supplierWorkerCountMax;
		
		private System.Nullable<System.DateTime> _updateDate;

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to create instances, and the
		/// mapper and Json.NET can use it too.
		/// </summary>
		public GXTEQDebugging () {}
	    #region 属性

		/// <summary>
		/// Every plain string column follows the pattern shown here: the same name is used for the
		/// column, the XML element and the JSON property.
		/// </summary>
		[Column(Storage = "_buyerLinkman", Name = "buyerLinkman", DbType = "varchar(50)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("buyerLinkman")]
        [JsonProperty("buyerLinkman")]
        public string BuyerLinkman
        {
        	get
        	{
        		return this._buyerLinkman;
        	}
        	set
        	{
				// String != compares content, not reference, so assigning an equal string raises
				// no events and leaves the entity unchanged for any tracker.
				if ((this._buyerLinkman != value)) 
				{
					// Changing must fire before the field is overwritten, so a listener can still
					// read the old value; Changed fires after, so a listener sees the new one.
					this.SendPropertyChanging();
					this._buyerLinkman = value;
					this.SendPropertyChanged("BuyerLinkman");
				}
        	}
        }

		
		[Column(Storage = "_buyerName", Name = "buyerName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("buyerName")]
        [JsonProperty("buyerName")]
        public string BuyerName
        {
        	get
        	{
        		return this._buyerName;
        	}
        	set
        	{
				if ((this._buyerName != value)) 
				{
					this.SendPropertyChanging();
					this._buyerName = value;
					this.SendPropertyChanged("BuyerName");
				}
        	}
        }

		
		[Column(Storage = "_buyerPhoneNumber", Name = "buyerPhoneNumber", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("buyerPhoneNumber")]
        [JsonProperty("buyerPhoneNumber")]
        public string BuyerPhoneNumber
        {
        	get
        	{
        		return this._buyerPhoneNumber;
        	}
        	set
        	{
				if ((this._buyerPhoneNumber != value)) 
				{
					this.SendPropertyChanging();
					this._buyerPhoneNumber = value;
					this.SendPropertyChanged("BuyerPhoneNumber");
				}
        	}
        }

		
		/// <summary>
		/// The serialized name createDate belongs to this string property, while CreateDate itself
		/// is ignored by both serializers, so dates travel as text.
		/// </summary>
		[XmlElement("createDate")]
        [JsonProperty("createDate")]
        public string CreateDateStr
        {
        	get
        	{
				// Nullable ToString on a value formats it with the current culture, so the text
				// and its parse only round-trip under the same culture settings.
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
				// Null or empty text clears the date. Other text goes through DateTime.Parse,
				// which throws FormatException when it cannot read it. Assigning CreateDate rather
				// than the field keeps the change events.
				CreateDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
        	}
        }

		/// <summary>
		/// The DbType string is passed to the mapper as written; the serializers skip this property
		/// in favour of CreateDateStr.
		/// </summary>
		[Column(Storage = "_createDate", Name = "createDate", DbType = "datetime(1000)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> CreateDate
        {
        	get
        	{
        		return this._createDate;
        	}
        	set
        	{
				// The lifted != treats two nulls as equal and a null against a value as unequal,
				// so clearing an already empty date raises nothing.
				if ((this._createDate != value)) 
				{
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
				}
        	}
        }

		
		/// <summary>
		/// Same text bridge as CreateDateStr, for the end time. It returns null when no time is set
		/// and parses text on the way in.
		/// </summary>
		[XmlElement("endTime")]
        [JsonProperty("endTime")]
        public string EndTimeStr
        {
        	get
        	{
				if (EndTime.HasValue)
				{
					return EndTime.ToString();
				}
				else
				{
					return null;
				}
        	}
        	set
        	{
				// Empty input maps to null rather than throwing, so an absent or blank element
				// clears EndTime.
				EndTime = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
        	}
        }

		/// <summary>
		/// Hidden from XML and JSON; EndTimeStr carries this value in both formats.
		/// </summary>
		[Column(Storage = "_endTime", Name = "endTime", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> EndTime
        {
        	get
        	{
        		return this._endTime;
        	}
        	set
        	{
				if ((this._endTime != value)) 
				{
					this.SendPropertyChanging();
					this._endTime = value;
					this.SendPropertyChanged("EndTime");
				}
        	}
        }

		
		/// <summary>
		/// The primary key: IsDbGenerated marks it as filled by the database on insert, and
		/// CanBeNull = false matches the non-nullable int type, whose default before insert is 0.
		/// </summary>
		[Column(Storage = "_id", Name = "id", DbType = "INTEGER", AutoSync = AutoSync.Never, IsPrimaryKey = true, CanBeNull = false, IsDbGenerated = true)]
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
				// Changing the key still raises both events like any other column.
				if ((this._id != value)) 
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
        	}
        }

		
		[Column(Storage = "_isHavrAccessory", Name = "isHavrAccessory", DbType = "varchar(8)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("isHavrAccessory")]
        [JsonProperty("isHavrAccessory")]
        public string IsHavrAccessory
        {
        	get
        	{
        		return this._isHavrAccessory;
        	}
        	set
        	{
				if ((this._isHavrAccessory != value)) 
				{
					this.SendPropertyChanging();
					this._isHavrAccessory = value;
					this.SendPropertyChanged("IsHavrAccessory");
				}
        	}
        }

		
		/// <summary>
		/// The column, element and property names are used exactly as written in these attributes.
		/// </summary>
		[Column(Storage = "_isOurCompanyProject", Name = "isOurCompanyProject ", DbType = "varchar(8)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("isOurCompanyProject ")]
        [JsonProperty("isOurCompanyProject ")]
        public string IsOurCompanyProject
        {
        	get
        	{
        		return this._isOurCompanyProject;
        	}
        	set
        	{
				if ((this._isOurCompanyProject != value)) 
				{
					this.SendPropertyChanging();
					this._isOurCompanyProject = value;
					this.SendPropertyChanged("IsOurCompanyProject");
				}
        	}
        }

		
		[Column(Storage = "_projectDeviceResult", Name = "projectDeviceResult", DbType = "varchar(500)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("projectDeviceResult")]
        [JsonProperty("projectDeviceResult")]
        public string ProjectDeviceResult
        {
        	get
        	{
        		return this._projectDeviceResult;
        	}
        	set
        	{
				if ((this._projectDeviceResult != value)) 
				{
					this.SendPropertyChanging();
					this._projectDeviceResult = value;
					this.SendPropertyChanged("ProjectDeviceResult");
				}
        	}
        }

		
		[Column(Storage = "_projectName", Name = "projectName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("projectName")]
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

		
		[Column(Storage = "_projectRangeAndContent", Name = "projectRangeAndContent", DbType = "varchar(500)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("projectRangeAndContent")]
        [JsonProperty("projectRangeAndContent")]
        public string ProjectRangeAndContent
        {
        	get
        	{
        		return this._projectRangeAndContent;
        	}
        	set
        	{
				if ((this._projectRangeAndContent != value)) 
				{
					this.SendPropertyChanging();
					this._projectRangeAndContent = value;
					this.SendPropertyChanged("ProjectRangeAndContent");
				}
        	}
        }

		
		[Column(Storage = "_projectScale", Name = "projectScale", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("projectScale")]
        [JsonProperty("projectScale")]
        public string ProjectScale
        {
        	get
        	{
        		return this._projectScale;
        	}
        	set
        	{
				if ((this._projectScale != value)) 
				{
					this.SendPropertyChanging();
					this._projectScale = value;
					this.SendPropertyChanged("ProjectScale");
				}
        	}
        }

		
		/// <summary>
		/// Text form of the signing total. For example, 12.5m becomes "12.5" under a culture that
		/// uses a dot separator, and "12,5" under one that uses a comma.
		/// </summary>
		[XmlElement("singningTotal")]
        [JsonProperty("singningTotal")]
        public string SingningTotalStr
        {
        	get
        	{
				if (SingningTotal.HasValue)
				{
					return SingningTotal.ToString();
				}
				else
				{
					return null;
				}
        	}
        	set
        	{
				// decimal.Parse reads with the current culture; "12.5" gives 12.5m where the dot
				// is the separator. Null or empty text gives null, and unreadable text throws
				// FormatException.
				SingningTotal = string.IsNullOrEmpty(value) ? (decimal?)null : decimal.Parse(value);
        	}
        }

		[Column(Storage = "_singningTotal", Name = "singningTotal", DbType = "decimal(20,8)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<decimal> SingningTotal
        {
        	get
        	{
        		return this._singningTotal;
        	}
        	set
        	{
				// Decimal equality ignores trailing zeros, so assigning 1.50m when 1.5m is stored
				// counts as no change.
				if ((this._singningTotal != value)) 
				{
					this.SendPropertyChanging();
					this._singningTotal = value;
					this.SendPropertyChanged("SingningTotal");
				}
        	}
        }

		
		/// <summary>
		/// Text bridge for StartTime, with the same culture-dependent formatting and parsing as the
		/// other date strings.
		/// </summary>
		[XmlElement("startTime")]
        [JsonProperty("startTime")]
        public string StartTimeStr
        {
        	get
        	{
				if (StartTime.HasValue)
				{
					return StartTime.ToString();
				}
				else
				{
					return null;
				}
        	}
        	set
        	{
				StartTime = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
        	}
        }

		[Column(Storage = "_startTime", Name = "startTime", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> StartTime
        {
        	get
        	{
        		return this._startTime;
        	}
        	set
        	{
				if ((this._startTime != value)) 
				{
					this.SendPropertyChanging();
					this._startTime = value;
					this.SendPropertyChanged("StartTime");
				}
        	}
        }

		
		/// <summary>
		/// Status is stored as free text up to varchar(8). The setter checks nothing beyond the
		/// equality test.
		/// </summary>
		[Column(Storage = "_status", Name = "status", DbType = "varchar(8)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("status")]
        [JsonProperty("status")]
        public string Status
        {
        	get
        	{
        		return this._status;
        	}
        	set
        	{
				if ((this._status != value)) 
				{
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("Status");
				}
        	}
        }

		
		[Column(Storage = "_supplierName", Name = "supplierName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("supplierName")]
        [JsonProperty("supplierName")]
        public string SupplierName
        {
        	get
        	{
        		return this._supplierName;
        	}
        	set
        	{
				if ((this._supplierName != value)) 
				{
					this.SendPropertyChanging();
					this._supplierName = value;
					this.SendPropertyChanged("SupplierName");
				}
        	}
        }

		
		/// <summary>
		/// Text form of the average worker count. For example, 12 becomes "12" and null stays null.
		/// </summary>
		[XmlElement("supplierWorkerCountAve")]
        [JsonProperty("supplierWorkerCountAve")]
        public string SupplierWorkerCountAveStr
        {
        	get
        	{
				if (SupplierWorkerCountAve.HasValue)
				{
					return SupplierWorkerCountAve.ToString();
				}
				else
				{
					return null;
				}
        	}
        	set
        	{
				// int.Parse turns "12" into 12. Text such as "1.5" throws FormatException, and a
				// number beyond the int range throws OverflowException.
				SupplierWorkerCountAve = string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value);
        	}
        }

		[Column(Storage = "_supplierWorkerCountAve", Name = "supplierWorkerCountAve", DbType = "INTEGER", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<int> SupplierWorkerCountAve
        {
        	get
        	{
        		return this._supplierWorkerCountAve;
        	}
        	set
        	{
				if ((this._supplierWorkerCountAve != value)) 
				{
					this.SendPropertyChanging();
					this._supplierWorkerCountAve = value;
					this.SendPropertyChanged("SupplierWorkerCountAve");
				}
        	}
        }

		
		/// <summary>
		/// Same bridge for the maximum worker count. Nothing here checks it against the average.
		/// </summary>
		[XmlElement("supplierWorkerCountMax")]
        [JsonProperty("supplierWorkerCountMax")]
        public string SupplierWorkerCountMaxStr
        {
        	get
        	{
				if (SupplierWorkerCountMax.HasValue)
				{
					return SupplierWorkerCountMax.ToString();
				}
				else
				{
					return null;
				}
        	}
        	set
        	{
				// Empty or null text clears the maximum; other text must parse as an int or the
				// setter throws.
				SupplierWorkerCountMax = string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value);
        	}
        }

		[Column(Storage = "_supplierWorkerCountMax", Name = "supplierWorkerCountMax", DbType = "INTEGER", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<int> SupplierWorkerCountMax
        {
        	get
        	{
        		return this._supplierWorkerCountMax;
        	}
        	set
        	{
				if ((this._supplierWorkerCountMax != value)) 
				{
					this.SendPropertyChanging();
					this._supplierWorkerCountMax = value;
					this.SendPropertyChanged("SupplierWorkerCountMax");
				}
        	}
        }

		
		/// <summary>
		/// Text bridge for UpdateDate. Nothing in this class sets the timestamp itself; callers
		/// must assign it.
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
				else
				{
					return null;
				}
        	}
        	set
        	{
				UpdateDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
        	}
        }

		/// <summary>
		/// The serializers ignore this property and carry its value through UpdateDateStr.
		/// </summary>
		[Column(Storage = "_updateDate", Name = "updateDate", DbType = "datetime(1000)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore]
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
		#endregion

		/// <summary>
		/// Raised by SendPropertyChanging from every mapped setter before the field changes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised by SendPropertyChanged from every mapped setter after the field changes, carrying
		/// that property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
	    /// <summary>
	    /// The handler is copied to a local first so that a last unsubscribe between the null check
	    /// and the call cannot leave a null delegate to invoke. The method is virtual, so
	    /// subclasses can add to or replace the notification.
	    /// </summary>
	    protected virtual void SendPropertyChanging()
        {
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				// Every call passes the same shared args, so handlers cannot tell from them which
				// property is about to change.
				handler(this, emptyChangingEventArgs);
			}
        }
		
		/// <summary>
		/// Unlike the changing event, this one allocates fresh args per call so each handler learns
		/// the exact property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
        {
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
        }

		/// <summary>
		/// One static instance serves all entities and all setters, which avoids an allocation on
		/// each change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
	
	}
}
