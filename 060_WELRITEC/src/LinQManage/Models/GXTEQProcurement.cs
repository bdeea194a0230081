/*
 * Maps one row of the equipment procurement table for LINQ to SQL and for XML and JSON
 * serialization. Each column property keeps its value in a private backing field, and its setter
 * reports edits through the two notify helpers at the end. The nullable date, integer and decimal
 * columns are hidden from both serializers. Each of them has a string companion property ending in
 * "Str" that carries the column's element name instead. That companion formats with ToString,
 * parses text back with the matching Parse method and writes through the typed setter, so
 * deserialized values raise the same change events as direct edits.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;
using Newtonsoft.Json;


namespace LinQManage.Models
{
	/// <summary>
	/// Row of the SQLite table welritec_eq_procurement in the "main" schema. Every setter raises
	/// PropertyChanging before the store and PropertyChanged after it, so both bound views and a
	/// LINQ to SQL change tracker see each edit.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_procurement")]
	public class GXTEQProcurement : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private string _buyerLinkman;
		
		private string _buyerName;
		
		private string _buyerPhoneNumber;
		
		private System.Nullable<System.DateTime> _commissioningTime;
		
		private System.Nullable<System.DateTime> _contractTime;
		
		private System.Nullable<System.DateTime> _createDate;
		
		private string _deviceName;
		
		private string _devicetypeSpecification;
		
		/// <summary>
		/// Backing field for the primary key. It stays 0 on a new object until something assigns
		/// it, because the column is database-generated.
		/// </summary>
		private int _id;
		
		private string _memo;
		
		private System.Nullable<int> _number;
		
		private string _projectName;
		
		private System.Nullable<decimal> _singningTotal;
		
		private string _status;
		
		private string _supplierName;
		
		private string _totalCapacity;
		
		private System.Nullable<System.DateTime> _updateDate;
		
		/// <summary>
		/// Leaves every field at its default: strings and nullable columns are null, and ID is 0.
		/// </summary>
		public GXTEQProcurement()
		{
		}
		
		/// <summary>
		/// Storage names the backing field, so LINQ to SQL reads and writes _buyerLinkman directly
		/// when loading rows, and loading raises no change events. The same Storage/Name pattern
		/// applies to every mapped column below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerLinkman", Name="buyerLinkman", DbType="varchar(50)", AutoSync=AutoSync.Never)]
        [XmlElement("buyerLinkman")]
        [JsonProperty("buyerLinkman")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string BuyerLinkman
		{
			get
			{
				return this._buyerLinkman;
			}
			set
			{
				// String inequality compares contents, so assigning an equal value skips both
				// events and does not mark the row as modified.
				if ((this._buyerLinkman != value))
				{
					// Raised before the store so a change tracker can capture the old value while
					// it is still in the field.
					this.SendPropertyChanging();
					this._buyerLinkman = value;
					this.SendPropertyChanged("BuyerLinkman");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerName", Name="buyerName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [XmlElement("buyerName")]
        [JsonProperty("buyerName")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        [XmlElement("buyerPhoneNumber")]
        [JsonProperty("buyerPhoneNumber")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        /// Text form of CommissioningTime under the element name "commissioningTime". A null date
        /// yields null rather than empty text. ToString uses the current culture, so reading the
        /// text back needs a culture that parses the same format.
        /// </summary>
        [XmlElement("commissioningTime")]
        [JsonProperty("commissioningTime")]
		public string CommissioningTimeStr
		{
			get 
			{
				if(this.CommissioningTime != null)
					return this.CommissioningTime.ToString();
				else return null;
			}
			// Null or "" clears the date. Any other text goes through DateTime.Parse, which throws
			// FormatException on unreadable input before the typed setter runs, so the stored
			// value stays as it was.
			set
			{this.CommissioningTime = string.IsNullOrEmpty(value)?(System.Nullable<System.DateTime>)(null):(System.Nullable<System.DateTime>)DateTime.Parse(value);
			}
		}
		/// <summary>
		/// Ignored by both serializers so the date appears only once in serialized output, through
		/// CommissioningTimeStr.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_commissioningTime", Name="commissioningTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [XmlIgnore]
        [JsonIgnore]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> CommissioningTime
		{
			get
			{
				return this._commissioningTime;
			}
			set
			{
				// Lifted nullable comparison: null against a date counts as a change, while two
				// nulls, or two equal dates, count as no change.
				if ((this._commissioningTime != value))
				{
					this.SendPropertyChanging();
					this._commissioningTime = value;
					this.SendPropertyChanged("CommissioningTime");
				}
			}
		}
		
        /// <summary>
        /// Same null-to-null and parse rules as CommissioningTimeStr, applied to ContractTime under
        /// the element name "contractTime".
        /// </summary>
        [XmlElement("contractTime")]
        [JsonProperty("contractTime")]
        public string ContractTimeStr
        {
            get
            {
                if (this.ContractTime != null)
                    return this.ContractTime.ToString();
                else return null;
            }
            set
            { this.ContractTime = string.IsNullOrEmpty(value) ? (System.Nullable<System.DateTime>)(null) : (System.Nullable<System.DateTime>)DateTime.Parse(value); }
        }
		/// <summary>
		/// Typed column behind ContractTimeStr. It is ignored by the serializers for the same
		/// reason as CommissioningTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contractTime", Name="contractTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [XmlIgnore]
        [JsonIgnore]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> ContractTime
		{
			get
			{
				return this._contractTime;
			}
			set
			{
				if ((this._contractTime != value))
				{
					this.SendPropertyChanging();
					this._contractTime = value;
					this.SendPropertyChanged("ContractTime");
				}
			}
		}
		
        /// <summary>
        /// Text form of CreateDate. It follows the same empty-means-null and DateTime.Parse rules
        /// as the other date companions.
        /// </summary>
        [XmlElement("createDate")]
        [JsonProperty("createDate")]
		public string CreateDateStr
		{
			get
			{
				if (this.CreateDate != null)
					return this.CreateDate.ToString();
				else return null;
			}
			set
			{ this.CreateDate = string.IsNullOrEmpty(value) ? (System.Nullable<System.DateTime>)(null) : (System.Nullable<System.DateTime>)DateTime.Parse(value); }
		}
		/// <summary>
		/// Typed column behind CreateDateStr. It is serialized only through that string form.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(1000)", AutoSync=AutoSync.Never)]
        [XmlIgnore]
        [JsonIgnore]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deviceName", Name="deviceName", DbType="varchar(200)", AutoSync=AutoSync.Never)]
        [XmlElement("deviceName")]
        [JsonProperty("deviceName")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string DeviceName
		{
			get
			{
				return this._deviceName;
			}
			set
			{
				if ((this._deviceName != value))
				{
					this.SendPropertyChanging();
					this._deviceName = value;
					this.SendPropertyChanged("DeviceName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_devicetypeSpecification", Name="devicetypeSpecification", DbType="varchar(200)", AutoSync=AutoSync.Never)]
        [XmlElement("devicetypeSpecification")]
        [JsonProperty("devicetypeSpecification")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string DevicetypeSpecification
		{
			get
			{
				return this._devicetypeSpecification;
			}
			set
			{
				if ((this._devicetypeSpecification != value))
				{
					this.SendPropertyChanging();
					this._devicetypeSpecification = value;
					this.SendPropertyChanged("DevicetypeSpecification");
				}
			}
		}
		
		/// <summary>
		/// Primary key generated by the database. AutoSync=Never asks LINQ to SQL not to read the
		/// generated value back after an insert or update. CanBeNull=false matches the non-nullable
		/// int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
        [XmlElement("id")]
        [JsonProperty("id")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				// Changing the key on a loaded object raises the same pair of events as any other
				// column.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(500)", AutoSync=AutoSync.Never)]
        [XmlElement("memo")]
        [JsonProperty("memo")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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

        /// <summary>
        /// Text form of Number. For example, "12" stores 12 and "" stores null. "1.5" makes
        /// int.Parse throw FormatException, and text beyond the int range makes it throw
        /// OverflowException.
        /// </summary>
        [XmlElement("number")]
        [JsonProperty("number")]
		public string NumberStr
		{
			get 
			{
				if(this.Number != null)
					return this.Number.ToString();
				else return null;
			}
			set
			{ this.Number = string.IsNullOrEmpty(value)?(System.Nullable<int>)(null):(System.Nullable<int>)int.Parse(value);}
		}
		/// <summary>
		/// Integer column that may be null. It is serialized only through NumberStr.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_number", Name="number", DbType="INTEGER", AutoSync=AutoSync.Never)]
        [XmlIgnore]
        [JsonIgnore]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> Number
		{
			get
			{
				return this._number;
			}
			set
			{
				if ((this._number != value))
				{
					this.SendPropertyChanging();
					this._number = value;
					this.SendPropertyChanged("Number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", Name="projectName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [XmlElement("projectName")]
        [JsonProperty("projectName")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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

        /// <summary>
        /// Text form of SingningTotal. decimal.ToString keeps the stored scale, so 10.50m is
        /// written as "10.50". Parsing follows the current culture's decimal separator.
        /// </summary>
        [XmlElement("singningTotal")]
        [JsonProperty("singningTotal")]
		public string SingningTotalStr
		{
			get
			{
				if(this.SingningTotal != null)
					return this.SingningTotal.ToString();
				else return null;
			}
			set
			{ this.SingningTotal = string.IsNullOrEmpty(value)?(System.Nullable<decimal>)(null):(System.Nullable<decimal>)decimal.Parse(value);}
		}
		/// <summary>
		/// Mapped as decimal(20,8) in the table. It is ignored by the serializers in favour of
		/// SingningTotalStr.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_singningTotal", Name="singningTotal", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
        [XmlIgnore]
        [JsonIgnore]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> SingningTotal
		{
			get
			{
				return this._singningTotal;
			}
			set
			{
				if ((this._singningTotal != value))
				{
					this.SendPropertyChanging();
					this._singningTotal = value;
					this.SendPropertyChanged("SingningTotal");
				}
			}
		}
		
		/// <summary>
		/// Column declared as varchar(8). The setter does not check the length of the value it
		/// stores.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="varchar(8)", AutoSync=AutoSync.Never)]
        [XmlElement("status")]
        [JsonProperty("status")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        [XmlElement("supplierName")]
        [JsonProperty("supplierName")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalCapacity", Name="totalCapacity", DbType="varchar(20)", AutoSync=AutoSync.Never)]
        [XmlElement("totalCapacity")]
        [JsonProperty("totalCapacity")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string TotalCapacity
		{
			get
			{
				return this._totalCapacity;
			}
			set
			{
				if ((this._totalCapacity != value))
				{
					this.SendPropertyChanging();
					this._totalCapacity = value;
					this.SendPropertyChanged("TotalCapacity");
				}
			}
		}
		
        /// <summary>
        /// Text form of UpdateDate. It follows the same rules as the other date companions.
        /// </summary>
        [XmlElement("updateDate")]
        [JsonProperty("updateDate")]
		public string UpdateDateStr
		{
			get
			{
				if (this.UpdateDate != null)
					return this.UpdateDate.ToString();
				else return null;
			}
			set
			{ this.UpdateDate = string.IsNullOrEmpty(value) ? (System.Nullable<System.DateTime>)(null) : (System.Nullable<System.DateTime>)DateTime.Parse(value); }
		}
		/// <summary>
		/// Typed column behind UpdateDateStr. It is hidden from XML and JSON output.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(1000)", AutoSync=AutoSync.Never)]
        [XmlIgnore]
        [JsonIgnore]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        /// Raised by SendPropertyChanging from every column setter, just before the field is
        /// overwritten.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised by SendPropertyChanged after each store. It carries the C# property name, such as
        /// "BuyerLinkman", not the column name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes the shared args whose property name is empty, so handlers learn only that
        /// something on this object is about to change, not which property. The method is virtual,
        /// so a derived class can replace how the event is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Skips raising when no handler is attached, so a plain object with no tracker or
            // binding does no work here.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new args on each call so handlers receive the name of the property that just
        /// changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Static and created once, so it is shared by every instance and every setter call instead
        /// of being allocated per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
