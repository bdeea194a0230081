/*
 * Maps one table row for LINQ to SQL and also serves as the shape the XML and JSON serializers
 * read and write. Each column lives in a private field that the mapping reaches through Storage.
 * The public setters compare the new value, raise PropertyChanging, assign, then raise
 * PropertyChanged through the two helper methods at the end. The nullable date and decimal columns
 * are hidden from both serializers, and string properties stand in for them, formatting on read
 * and parsing on write with the current culture. Writes to those strings go back through the typed
 * setters, so change events still fire.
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
	/// Row of main.welritec_eq_construction. Each setter raises PropertyChanging before a real
	/// change and PropertyChanged after it. Assigning a value equal to the current one raises
	/// nothing, so the change tracker and bound controls stay untouched.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_construction")]
	public class GXTEQConstruction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is handed to every PropertyChanging
		/// listener, so listeners learn that something is about to change but not which property;
		/// it is allocated once for all instances.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _buyerAddress;
		
		private string _buyerName;
		
		private string _buyerPhoneNumber;
		
		private string _chiefSupervisionEngineer;
		
		private System.Nullable<System.DateTime> _createDate;
		
		private string _csepHoneNumber;
		
		private System.Nullable<System.DateTime> _endTime;
		
		private int _id;
		
		private string _memo;
		
		private string _projectAddress;
		
		private string _projectDesc;
		
		private string _projectManager;
		
		private string _projectName;
		
		private string _projectQuantity;

		private System.Nullable<decimal> _singningTotal;
		
		private System.Nullable<System.DateTime> _startTime;
		
		private string _status;

		private string _supplierName;
		
		private string _technicalDirector;
		
		private System.Nullable<System.DateTime> _updateDate;
		
		private string _workUndertaken;
		
    /// <summary>
    /// Leaves every field at its default: strings and nullable columns are null, and ID is zero
    /// until a value is assigned or read back from an insert.
    /// </summary>
    public GXTEQConstruction()
		{
		}
		
		/// <summary>
		/// Because Storage names the backing field, LINQ to SQL can fill the field directly when
		/// loading a row, so loading does not pass through this setter or raise its events; the
		/// same pattern holds for every mapped column below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerAddress", Name="buyerAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
        [XmlElement("buyerAddress")]
        [JsonProperty("buyerAddress")]
		public string BuyerAddress
		{
			get
			{
				return this._buyerAddress;
			}
			set
			{
				// String != compares contents ordinally, so null and an empty string count as
				// different and swapping one for the other raises both events, while reassigning
				// an equal string held in another instance raises nothing.
				if ((this._buyerAddress != value))
				{
					this.SendPropertyChanging();
					this._buyerAddress = value;
					this.SendPropertyChanged("BuyerAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerName", Name="buyerName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerPhoneNumber", Name="buyerPhoneNumber", DbType="varchar(20)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_chiefSupervisionEngineer", Name="chiefSupervisionEngineer", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
        [XmlElement("chiefSupervisionEngineer")]
        [JsonProperty("chiefSupervisionEngineer")]
		public string ChiefSupervisionEngineer
		{
			get
			{
				return this._chiefSupervisionEngineer;
			}
			set
			{
				if ((this._chiefSupervisionEngineer != value))
				{
					this.SendPropertyChanging();
					this._chiefSupervisionEngineer = value;
					this.SendPropertyChanged("ChiefSupervisionEngineer");
				}
			}
		}

        /// <summary>
        /// Carries no Column attribute, so the mapping ignores it; the serializers write and read
        /// createDate through this text form, while CreateDate itself is excluded from them.
        /// </summary>
        [XmlElement("createDate")]
        [JsonProperty("createDate")]
        public string CreateDateStr
        {
            // Nullable ToString formats the inner DateTime with the current culture, so the text
            // written out depends on the machine's regional settings; null stays null rather than
            // becoming an empty string.
            get { return CreateDate == null ? null : CreateDate.ToString(); }
            // Null and an empty string both clear the date; any other text goes to DateTime.Parse
            // under the current culture, which throws FormatException for text it cannot read,
            // including whitespace only. Assigning through the CreateDate setter means the change
            // event names CreateDate, never CreateDateStr.
            set { CreateDate = object.ReferenceEquals(null, value) || string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);  }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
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
				// The lifted != treats two nulls as equal and null versus any date as different;
				// for two dates it compares ticks only, so assigning the same instant with a
				// different DateTimeKind raises no events and leaves Kind unchanged.
				if ((this._createDate != value))
				{
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		/// <summary>
		/// The property name differs in case from the CSEPhoneNumber column and serialized name;
		/// change notifications carry CsepHoneNumber, so listeners must match that spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_csepHoneNumber", Name="CSEPhoneNumber", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
        [XmlElement("CSEPhoneNumber")]
        [JsonProperty("CSEPhoneNumber")]
		public string CsepHoneNumber
		{
			get
			{
				return this._csepHoneNumber;
			}
			set
			{
				if ((this._csepHoneNumber != value))
				{
					this.SendPropertyChanging();
					this._csepHoneNumber = value;
					this.SendPropertyChanged("CsepHoneNumber");
				}
			}
		}

        /// <summary>
        /// Same bridge as CreateDateStr: null or empty clears EndTime, other text is parsed with
        /// the current culture and may throw, and reads format with the current culture.
        /// </summary>
        [XmlElement("endTime")]
        [JsonProperty("endTime")]
        public string EndTimeStr
        {
            get { return EndTime == null ? null : EndTime.ToString(); }
            set { EndTime = object.ReferenceEquals(null, value) || string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value); }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endTime", Name="endTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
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
		/// The database generates this key on insert. AutoSync.OnInsert tells the mapping to read
		/// the generated value back after insert. ID is also serialized, so imported records carry
		/// whatever id they were exported with.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert, CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(1000)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
        [XmlElement("memo")]
        [JsonProperty("memo")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectAddress", Name="projectAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
        [XmlElement("projectAddress")]
        [JsonProperty("projectAddress")]
		public string ProjectAddress
		{
			get
			{
				return this._projectAddress;
			}
			set
			{
				if ((this._projectAddress != value))
				{
					this.SendPropertyChanging();
					this._projectAddress = value;
					this.SendPropertyChanged("ProjectAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDesc", Name="projectDesc", DbType="varchar(1000)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
        [XmlElement("projectDesc")]
        [JsonProperty("projectDesc")]
		public string ProjectDesc
		{
			get
			{
				return this._projectDesc;
			}
			set
			{
				if ((this._projectDesc != value))
				{
					this.SendPropertyChanging();
					this._projectDesc = value;
					this.SendPropertyChanged("ProjectDesc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectManager", Name="projectManager", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
        [XmlElement("projectManager")]
        [JsonProperty("projectManager")]
		public string ProjectManager
		{
			get
			{
				return this._projectManager;
			}
			set
			{
				if ((this._projectManager != value))
				{
					this.SendPropertyChanging();
					this._projectManager = value;
					this.SendPropertyChanged("ProjectManager");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", Name="projectName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectQuantity", Name="projectQuantity", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
        [XmlElement("projectQuantity")]
        [JsonProperty("projectQuantity")]
		public string ProjectQuantity
		{
			get
			{
				return this._projectQuantity;
			}
			set
			{
				if ((this._projectQuantity != value))
				{
					this.SendPropertyChanging();
					this._projectQuantity = value;
					this.SendPropertyChanged("ProjectQuantity");
				}
			}
		}

        /// <summary>
        /// Text bridge for SingningTotal: decimal ToString uses the current culture's decimal
        /// separator and keeps the value's scale, so 12.50m is written as 12.50 under a culture
        /// whose separator is a period.
        /// </summary>
        [XmlElement("singningTotal")]
        [JsonProperty("singningTotal")]
        public string SingningTotalStr
        {
            get { return SingningTotal == null ? null : SingningTotal.ToString(); }
            // Null or empty clears the total; otherwise decimal.Parse reads the text under the
            // current culture and throws on text it cannot read, so 1,5 gives 15 where the comma
            // is a group separator and 1.5 where it is the decimal separator.
            set { SingningTotal = object.ReferenceEquals(null, value) || string.IsNullOrEmpty(value) ? null : (decimal?)decimal.Parse(value); }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_singningTotal", Name="singningTotal", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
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
				// Decimal equality is numeric and ignores scale, so replacing 1.0m with 1.00m
				// raises no events and keeps the old scale, which SingningTotalStr then prints.
				if ((this._singningTotal != value))
				{
					this.SendPropertyChanging();
					this._singningTotal = value;
					this.SendPropertyChanged("SingningTotal");
				}
			}
		}

        /// <summary>
        /// Same text bridge for StartTime, with the same culture dependence and the same exception
        /// on unreadable text.
        /// </summary>
        [XmlElement("startTime")]
        [JsonProperty("startTime")]
        public string StartTimeStr
        {
            get { return StartTime == null ? null : StartTime.ToString(); }
            set { StartTime = object.ReferenceEquals(null, value) || string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value); }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_startTime", Name="startTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="varchar(8)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplierName", Name="supplierName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_technicalDirector", Name="technicalDirector", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
        [XmlElement("technicalDirector")]
        [JsonProperty("technicalDirector")]
		public string TechnicalDirector
		{
			get
			{
				return this._technicalDirector;
			}
			set
			{
				if ((this._technicalDirector != value))
				{
					this.SendPropertyChanging();
					this._technicalDirector = value;
					this.SendPropertyChanged("TechnicalDirector");
				}
			}
		}

        /// <summary>
        /// Same text bridge for UpdateDate; nothing in this class sets it automatically, so it
        /// changes only when a caller assigns it.
        /// </summary>
        [XmlElement("updateDate")]
        [JsonProperty("updateDate")]
        public string UpdateDateStr
        {
            get { return UpdateDate == null ? null : UpdateDate.ToString(); }
            set { UpdateDate = object.ReferenceEquals(null, value) || string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value); }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workUndertaken", Name="workUndertaken", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
        [XmlElement("workUndertaken")]
        [JsonProperty("workUndertaken")]
		public string WorkUndertaken
		{
			get
			{
				return this._workUndertaken;
			}
			set
			{
				if ((this._workUndertaken != value))
				{
					this.SendPropertyChanging();
					this._workUndertaken = value;
					this.SendPropertyChanged("WorkUndertaken");
				}
			}
		}
		
		/// <summary>
		/// Raised before a field is replaced, while the old value is still readable, which lets a
		/// change tracker such as a DataContext record original values before the edit.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Checks for subscribers first because an event with none is null; protected virtual so a
		/// subclass can add work before each change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh event arguments carrying the property name on each call and is invoked only
		/// after the new value is stored, so handlers read the updated value.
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
