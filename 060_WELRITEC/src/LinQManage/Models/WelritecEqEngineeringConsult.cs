/*
 * Maps one database row to a LINQ to SQL entity and lets the same object be written to and read
 * from XML and JSON. Each mapped property stores its value in a private field. Its setter brackets
 * the write between SendPropertyChanging and SendPropertyChanged, so a change-tracking DataContext
 * or a UI binding learns of each edit. The four nullable dates and the nullable decimal carry
 * XmlIgnore and JsonIgnore, so serializers never touch them directly. Instead they go through
 * string twins that format on read and parse on write, then assign through the typed setter.
 * Parsing and formatting both follow the current thread culture.
 */
namespace LinQManage.Models
{
    using System;
    using System.ComponentModel;
    using Newtonsoft.Json;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;

	

    /// <summary>
    /// One row of the welritec_eq_engineeringConsult table in the "main" schema. Every setter
    /// raises PropertyChanging and PropertyChanged only when the new value differs, so a no-op
    /// assignment never marks the record as changed.
    /// </summary>
    [Table(Name = "main.welritec_eq_engineeringConsult")]
    public class WelritecEqEngineeringConsult : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Each backing field is named in a Column Storage argument, and LINQ to SQL fills these
        /// fields directly when it loads a row. Loading therefore raises no change events, while
        /// assignments through the public setters do.
        /// </summary>
        private string _BuyerAddress;
        private string _BuyerName;
        private string _BuyerPhoneNumber;
        private string _ChiefSupervisionEngineer;

        /// <summary>
        /// Null means the createDate column holds no value; the string twin then reports null as
        /// well.
        /// </summary>
        private DateTime? _CreateDate;
        private string _CSEPhoneNumber;

        private DateTime? _EndTime;
        /// <summary>
        /// Non-nullable and database-generated, so it stays 0 on a new instance until a value is
        /// assigned or loaded.
        /// </summary>
        private int _ID;

        private string _Memo;
        private string _ProjectAddress;
        private string _ProjectDesc;
        private string _ProjectManager;
        private string _ProjectName;
        private string _ProjectQuantity;

        /// <summary>
        /// Nullable to match a decimal column that may be empty; it is exposed to serializers only
        /// through SingningTotalStr.
        /// </summary>
        private decimal? _SingningTotal;

        private DateTime? _StartTime;
        private string _Status;
        private string _SupplierName;
        private string _TechnicalDirector;

        private DateTime? _UpdateDate;
        /// <summary>
        /// The lowercase field name must stay identical to the Storage string on WorkUndertaken,
        /// because mapping binds to the field by that text.
        /// </summary>
        private string _workUndertaken;
		
		 /// <summary>
		 /// Does nothing, so every string and nullable field starts as null and ID starts at 0.
		 /// </summary>
		 public WelritecEqEngineeringConsult()
        {
			
        }

        /// <summary>
        /// AutoSync.Never keeps LINQ to SQL from re-reading this column after an insert or update.
        /// The varchar(200) length is metadata only, and the setter below does not check it.
        /// </summary>
        [Column(Storage="_BuyerAddress", Name="buyerAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("buyerAddress"), JsonProperty("buyerAddress")]
        public string BuyerAddress
        {
            get
            {
                return this._BuyerAddress;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string held in
                // another instance, or null over null, raises no events.
                if ((this._BuyerAddress != value))
                {
                    this.SendPropertyChanging();
                    this._BuyerAddress = value;
                    this.SendPropertyChanged("BuyerAddress");
                }
            }
        }

        [Column(Storage="_BuyerName", Name="buyerName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("buyerName"), JsonProperty("buyerName")]
        public string BuyerName
        {
            get
            {
                return this._BuyerName;
            }
            set
            {
                if ((this._BuyerName != value))
                {
                    this.SendPropertyChanging();
                    this._BuyerName = value;
                    this.SendPropertyChanged("BuyerName");
                }
            }
        }

        [Column(Storage="_BuyerPhoneNumber", Name="buyerPhoneNumber", DbType="varchar(20)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("buyerPhoneNumber"), JsonProperty("buyerPhoneNumber")]
        public string BuyerPhoneNumber
        {
            get
            {
                return this._BuyerPhoneNumber;
            }
            set
            {
                if ((this._BuyerPhoneNumber != value))
                {
                    this.SendPropertyChanging();
                    this._BuyerPhoneNumber = value;
                    this.SendPropertyChanged("BuyerPhoneNumber");
                }
            }
        }

        [Column(Storage="_ChiefSupervisionEngineer", Name="chiefSupervisionEngineer", DbType="varchar(50)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("chiefSupervisionEngineer"), JsonProperty("chiefSupervisionEngineer")]
        public string ChiefSupervisionEngineer
        {
            get
            {
                return this._ChiefSupervisionEngineer;
            }
            set
            {
                if ((this._ChiefSupervisionEngineer != value))
                {
                    this.SendPropertyChanging();
                    this._ChiefSupervisionEngineer = value;
                    this.SendPropertyChanged("ChiefSupervisionEngineer");
                }
            }
        }

		/// <summary>
		/// Only this string form reaches XML and JSON under the name createDate. It has no Column
		/// attribute, so it is never persisted on its own; it only reads and writes CreateDate.
		/// </summary>
		[XmlElement("createDate"), JsonProperty("createDate")]
		public string CreateDateStr
		{ 
			get {
				// Returning null lets JSON write a null and lets XmlSerializer omit the element,
				// since the XmlElement is not marked nullable.
				if(CreateDate.HasValue)
					return CreateDate.ToString();
				return null;
			}
			set {
				// Null or empty text clears the date. Any other text goes to DateTime.Parse under
				// the current culture, which throws FormatException if it cannot read it. The
				// assignment runs through the CreateDate setter, so listeners see the name
				// CreateDate, never CreateDateStr.
				CreateDate = string.IsNullOrEmpty(value)?(DateTime?)null:DateTime.Parse(value);
			}
		}
		
        /// <summary>
        /// Hidden from serializers because CreateDateStr stands in for it; only this typed property
        /// is mapped to the column.
        /// </summary>
        [Column(Storage="_CreateDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore,JsonIgnore]
        public DateTime? CreateDate
        {
            get
            {
                return this._CreateDate;
            }
            set
            {
                // Lifted nullable comparison: null against a value counts as a change, and two
                // nulls count as equal.
                if ((this._CreateDate != value))
                {
                    this.SendPropertyChanging();
                    this._CreateDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        /// <summary>
        /// The C# name CsepHoneNumber differs in case from both the column and the serialized name
        /// CSEPhoneNumber. Code binding by property name must use CsepHoneNumber, which is also the
        /// name sent in PropertyChanged.
        /// </summary>
        [Column(Storage="_CSEPhoneNumber", Name="CSEPhoneNumber", DbType="varchar(20)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("CSEPhoneNumber"), JsonProperty("CSEPhoneNumber")]
        public string CsepHoneNumber
        {
            get
            {
                return this._CSEPhoneNumber;
            }
            set
            {
                if ((this._CSEPhoneNumber != value))
                {
                    this.SendPropertyChanging();
                    this._CSEPhoneNumber = value;
                    this.SendPropertyChanged("CsepHoneNumber");

                }
            }
        }

		/// <summary>
		/// Same text round trip as CreateDateStr, applied to EndTime, with the same
		/// culture-dependent format and the same parse failure on unreadable input.
		/// </summary>
		[XmlElement("endTime"), JsonProperty("endTime")]
		public string EndTimeStr
		{ 
			get {
				if(EndTime.HasValue)
					return EndTime.ToString();
				return null;
			}
			set {
				EndTime = string.IsNullOrEmpty(value)?(DateTime?)null:DateTime.Parse(value);
			}
		}
		
        /// <summary>
        /// Nothing here compares EndTime with StartTime, so an end before the start is stored as
        /// given.
        /// </summary>
        [Column(Storage="_EndTime", Name="endTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore,JsonIgnore]
        public DateTime? EndTime
        {
            get
            {
                return this._EndTime;
            }
            set
            {
                if ((this._EndTime != value))
                {
                    this.SendPropertyChanging();
                    this._EndTime = value;
                    this.SendPropertyChanged("EndTime");
                }
            }
        }

        /// <summary>
        /// Primary key whose value the database generates on insert. AutoSync.Never tells LINQ to
        /// SQL not to read that generated value back, so after an insert this property keeps
        /// whatever it held unless the row is reloaded.
        /// </summary>
        [Column(Storage="_ID", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode]
        [XmlElement("id"), JsonProperty("id")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Setting the same integer again is ignored; any different value, including 0,
                // raises both events.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [Column(Storage="_Memo", Name="memo", DbType="varchar(1000)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("memo"), JsonProperty("memo")]
        public string Memo
        {
            get
            {
                return this._Memo;
            }
            set
            {
                if ((this._Memo != value))
                {
                    this.SendPropertyChanging();
                    this._Memo = value;
                    this.SendPropertyChanged("Memo");
                }
            }
        }

        [Column(Storage="_ProjectAddress", Name="projectAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("projectAddress"), JsonProperty("projectAddress")]
        public string ProjectAddress
        {
            get
            {
                return this._ProjectAddress;
            }
            set
            {
                if ((this._ProjectAddress != value))
                {
                    this.SendPropertyChanging();
                    this._ProjectAddress = value;
                    this.SendPropertyChanged("ProjectAddress");
                }
            }
        }

        [Column(Storage="_ProjectDesc", Name="projectDesc", DbType="varchar(1000)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("projectDesc"), JsonProperty("projectDesc")]
        public string ProjectDesc
        {
            get
            {
                return this._ProjectDesc;
            }
            set
            {
                if ((this._ProjectDesc != value))
                {
                    this.SendPropertyChanging();
                    this._ProjectDesc = value;
                    this.SendPropertyChanged("ProjectDesc");
                }
            }
        }

        [Column(Storage="_ProjectManager", Name="projectManager", DbType="varchar(50)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("projectManager"), JsonProperty("projectManager")]
        public string ProjectManager
        {
            get
            {
                return this._ProjectManager;
            }
            set
            {
                if ((this._ProjectManager != value))
                {
                    this.SendPropertyChanging();
                    this._ProjectManager = value;
                    this.SendPropertyChanged("ProjectManager");
                }
            }
        }

        [Column(Storage="_ProjectName", Name="projectName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("projectName"), JsonProperty("projectName")]
        public string ProjectName
        {
            get
            {
                return this._ProjectName;
            }
            set
            {
                if ((this._ProjectName != value))
                {
                    this.SendPropertyChanging();
                    this._ProjectName = value;
                    this.SendPropertyChanged("ProjectName");
                }
            }
        }

        [Column(Storage="_ProjectQuantity", Name="projectQuantity", DbType="varchar(500)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("projectQuantity"), JsonProperty("projectQuantity")]
        public string ProjectQuantity
        {
            get
            {
                return this._ProjectQuantity;
            }
            set
            {
                if ((this._ProjectQuantity != value))
                {
                    this.SendPropertyChanging();
                    this._ProjectQuantity = value;
                    this.SendPropertyChanged("ProjectQuantity");
                }
            }
        }

		/// <summary>
		/// Serialized as text under singningTotal. decimal.Parse uses NumberStyles.Number and the
		/// current culture, so under en-US the text 1,234.5 becomes 1234.5. Text beyond the decimal
		/// range throws OverflowException, and non-numeric text throws FormatException.
		/// </summary>
		[XmlElement("singningTotal"), JsonProperty("singningTotal")]
		public string SingningTotalStr
		{ 
			get {
				if(SingningTotal.HasValue)
					return SingningTotal.ToString();
				return null;
			}
			set {
				SingningTotal = string.IsNullOrEmpty(value)?(decimal?)null:decimal.Parse(value);
			}
		}
		
        /// <summary>
        /// decimal(20,8) allows 12 integer and 8 fractional digits. The setter neither rounds nor
        /// checks range, so any limit applies only when the database receives the value.
        /// </summary>
        [Column(Storage="_SingningTotal", Name="singningTotal", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore,JsonIgnore]
        public decimal? SingningTotal
        {
            get
            {
                return this._SingningTotal;
            }
            set
            {
                // Decimal equality compares numeric value and ignores scale. Replacing 1.0m with
                // 1.00m is therefore treated as no change, fires no events, and keeps the old
                // scale.
                if ((this._SingningTotal != value))
                {
                    this.SendPropertyChanging();
                    this._SingningTotal = value;
                    this.SendPropertyChanged("SingningTotal");

                }
            }
        }

		/// <summary>
		/// Text form of StartTime; null or empty input clears it, and other input follows the same
		/// parse path as CreateDateStr.
		/// </summary>
		[XmlElement("startTime"), JsonProperty("startTime")]
		public string StartTimeStr
		{ 
			get {
				if(StartTime.HasValue)
					return StartTime.ToString();
				return null;
			}
			set {
				StartTime = string.IsNullOrEmpty(value)?(DateTime?)null:DateTime.Parse(value);
			}
		}
		
        [Column(Storage="_StartTime", Name="startTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore,JsonIgnore]
        public DateTime? StartTime
        {
            get
            {
                return this._StartTime;
            }
            set
            {
                if ((this._StartTime != value))
                {
                    this.SendPropertyChanging();
                    this._StartTime = value;
                    this.SendPropertyChanged("StartTime");
                }
            }
        }

        /// <summary>
        /// The column holds up to 8 characters, but any string, including a longer one, is accepted
        /// here.
        /// </summary>
        [Column(Storage="_Status", Name="status", DbType="varchar(8)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("status"), JsonProperty("status")]
        public string Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                if ((this._Status != value))
                {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }

        [Column(Storage="_SupplierName", Name="supplierName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("supplierName"), JsonProperty("supplierName")]
        public string SupplierName
        {
            get
            {
                return this._SupplierName;
            }
            set
            {
                if ((this._SupplierName != value))
                {
                    this.SendPropertyChanging();
                    this._SupplierName = value;
                    this.SendPropertyChanged("SupplierName");
                }
            }
        }

        [Column(Storage="_TechnicalDirector", Name="technicalDirector", DbType="varchar(50)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("technicalDirector"), JsonProperty("technicalDirector")]
        public string TechnicalDirector
        {
            get
            {
                return this._TechnicalDirector;
            }
            set
            {
                if ((this._TechnicalDirector != value))
                {
                    this.SendPropertyChanging();
                    this._TechnicalDirector = value;
                    this.SendPropertyChanged("TechnicalDirector");
                }
            }
        }

		/// <summary>
		/// Text form of UpdateDate. Nothing in this class stamps CreateDate or UpdateDate
		/// automatically, so callers must set them.
		/// </summary>
		[XmlElement("updateDate"), JsonProperty("updateDate")]
		public string UpdateDateStr
		{ 
			get {
				if(UpdateDate.HasValue)
					return UpdateDate.ToString();
				return null;
			}
			set {
				UpdateDate = string.IsNullOrEmpty(value)?(DateTime?)null:DateTime.Parse(value);
			}
		}
		
        /// <summary>
        /// Like the other dates, changes raise events named UpdateDate even when made through
        /// UpdateDateStr.
        /// </summary>
        [Column(Storage="_UpdateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlIgnore,JsonIgnore]
        public DateTime? UpdateDate
        {
            get
            {
                return this._UpdateDate;
            }
            set
            {
                if ((this._UpdateDate != value))
                {
                    this.SendPropertyChanging();
                    this._UpdateDate = value;
                    this.SendPropertyChanged("UpdateDate");
                }
            }
        }
		
        /// <summary>
        /// Backed by _workUndertaken, whose lowercase spelling the Storage argument must match
        /// exactly.
        /// </summary>
        [Column(Storage="_workUndertaken", Name="workUndertaken", DbType="varchar(500)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode]
        [XmlElement("workUndertaken"), JsonProperty("workUndertaken")]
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
        /// Raised before a field is overwritten, so a subscriber such as a DataContext can capture
        /// the original value while it is still in place.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the field holds its new value and carries the property's C# name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
		
		
		/// <summary>
		/// A single shared instance with an empty property name is reused for every
		/// PropertyChanging call. Subscribers learn that the object is about to change, but not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");

		/// <summary>
		/// Each setter calls this before assigning its field and only when the value differs. An
		/// override that throws stops the assignment from happening.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, the call does nothing.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, each call allocates fresh arguments naming the
		/// property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Skipped when nothing has subscribed, so an unbound, untracked instance pays no event
			// cost.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
    }
}
