/*
 * Maps one row of table main.welritec_eq_supervision to an object through System.Data.Linq mapping
 * attributes, and the same object is serialized to XML and JSON. Each column has a private field
 * and a property whose setter does work only when the new value differs from the stored one. It
 * then calls a partial Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name and calls the partial Changed hook. Nullable date and
 * number columns are hidden from both serializers and exposed instead through string companion
 * properties that format with ToString and parse with the matching Parse method.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using DbLinq.Data.Linq;
using Newtonsoft.Json;
using System.Xml.Serialization;


namespace LinQManage.Models
{
	[Table(Name="main.welritec_eq_supervision")]
	
	public partial class GXTEQSupervision : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Created once and reused by SendPropertyChanging for every column, so the changing event
		/// never names the column about to change; only the changed event carries a name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _buyerAddress;
		
		private string _buyerName;
		
		private System.Nullable<System.DateTime> _createDate;
		
		private System.Nullable<System.DateTime> _executionDate;
		
		/// <summary>
		/// Holds the primary key; it stays 0 on a new object until a value is assigned, since the
		/// mapping marks the column as generated by the database.
		/// </summary>
		private int _id;
		
		private string _keyStaffProfessionalAndDuty;
		
		private string _partnerProfessionalWorkload;
		
		private System.Nullable<int> _professionalNumber;
		
		private System.Nullable<long> _professionalWorkload;
		
		private string _projectAddress;
		
		private string _projectName;
		
		private string _projectScale;
		
		private string _serviceDesc;
		
		/// <summary>
		/// Backs the decimal(20,8) column, so at most eight digits after the point fit in the
		/// database.
		/// </summary>
		private System.Nullable<decimal> _singningTotal;
		
		private string _status;
		
		private string _supervisionCcontent;
		
		private string _supervisionResult;
		
		private string _supplierName;
		
		private System.Nullable<System.DateTime> _updateDate;
		
		/// <summary>
		/// Field initializers have run by the time OnCreated is called, so every column field still
		/// holds its default (null, or 0 for _id) inside that hook.
		/// </summary>
		public GXTEQSupervision()
		{
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.Never tells the mapping not to reread this column after an insert or update;
		/// the varchar(200) length is not checked by the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerAddress", Name="buyerAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
				// String != compares by value, so assigning an equal string calls no hook and
				// raises no event. Inside the branch the Changing hook sees the new value while
				// the field still holds the old one.
				if ((this._buyerAddress != value))
				{
					this.OnBuyerAddressChanging(value);
					this.SendPropertyChanging();
					this._buyerAddress = value;
					this.SendPropertyChanged("BuyerAddress");
					this.OnBuyerAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerName", Name="buyerName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnBuyerNameChanging(value);
					this.SendPropertyChanging();
					this._buyerName = value;
					this.SendPropertyChanged("BuyerName");
					this.OnBuyerNameChanged();
				}
			}
		}

        /// <summary>
        /// Carries the createDate element and property for XML and JSON in place of CreateDate.
        /// Null or empty text sets CreateDate to null. Other text goes through DateTime.Parse,
        /// which throws FormatException on text it cannot read and leaves CreateDate unchanged.
        /// Because ToString and Parse both use the current culture, text only round-trips reliably
        /// when both sides share that culture.
        /// </summary>
        [XmlElement("createDate")]
        [JsonProperty("createDate")]
        public string CreateDateStr
        {
            // Comparing the nullable to null tests HasValue; with a value, Nullable ToString
            // returns the DateTime's own ToString text.
            get { return CreateDate == null ? null : CreateDate.ToString(); }
            // Assigns through CreateDate rather than the field, so hooks and events fire under the
            // name "CreateDate", not "CreateDateStr".
            set { CreateDate = string.IsNullOrEmpty(value)?null:(DateTime?)DateTime.Parse(value); }
        }

		/// <summary>
		/// Hidden from both serializers so the element name createDate is used only once, by
		/// CreateDateStr.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
				if ((this._createDate != value))
				{
					this.OnCreateDateChanging(value);
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
					this.OnCreateDateChanged();
				}
			}
		}

        /// <summary>
        /// Same pattern as CreateDateStr: empty or null text gives null, other text must parse as a
        /// date or the setter throws.
        /// </summary>
        [XmlElement("executionDate")]
        [JsonProperty("executionDate")]
        public string ExecutionDateStr
        {
            get { return ExecutionDate == null ? null : ExecutionDate.ToString(); }
            set { ExecutionDate = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value); }
        }

		/// <summary>
		/// Serialized only through ExecutionDateStr; this property is what the database mapping
		/// reads and writes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_executionDate", Name="executionDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
        [XmlIgnore]
        [JsonIgnore]
		public System.Nullable<System.DateTime> ExecutionDate
		{
			get
			{
				return this._executionDate;
			}
			set
			{
				if ((this._executionDate != value))
				{
					this.OnExecutionDateChanging(value);
					this.SendPropertyChanging();
					this._executionDate = value;
					this.SendPropertyChanged("ExecutionDate");
					this.OnExecutionDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Primary key generated by the database and marked not nullable; AutoSync.Never means the
		/// generated value is not copied back into this property after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
				// Plain int comparison, so assigning the same key raises nothing.
				if ((this._id != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Length limit of 50 comes only from the column type; longer strings are accepted here and
		/// fail, if at all, at the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyStaffProfessionalAndDuty", Name="keyStaffProfessionalAndDuty", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[XmlElement("keyStaffProfessionalAndDuty")]
		[JsonProperty("keyStaffProfessionalAndDuty")]
		public string KeyStaffProfessionalAndDuty
		{
			get
			{
				return this._keyStaffProfessionalAndDuty;
			}
			set
			{
				if ((this._keyStaffProfessionalAndDuty != value))
				{
					this.OnKeyStaffProfessionalAndDutyChanging(value);
					this.SendPropertyChanging();
					this._keyStaffProfessionalAndDuty = value;
					this.SendPropertyChanged("KeyStaffProfessionalAndDuty");
					this.OnKeyStaffProfessionalAndDutyChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as text (varchar(20)) even though ProfessionalWorkload holds a number, so no
		/// parsing or range check applies to this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partnerProfessionalWorkload", Name="partnerProfessionalWorkload", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[XmlElement("partnerProfessionalWorkload")]
		[JsonProperty("partnerProfessionalWorkload")]
		public string PartnerProfessionalWorkload
		{
			get
			{
				return this._partnerProfessionalWorkload;
			}
			set
			{
				if ((this._partnerProfessionalWorkload != value))
				{
					this.OnPartnerProfessionalWorkloadChanging(value);
					this.SendPropertyChanging();
					this._partnerProfessionalWorkload = value;
					this.SendPropertyChanged("PartnerProfessionalWorkload");
					this.OnPartnerProfessionalWorkloadChanged();
				}
			}
		}

        /// <summary>
        /// Text form of ProfessionalNumber for serializers. For example, "12" sets 12 and reads
        /// back as "12". "1.5" throws FormatException and "3000000000" throws OverflowException,
        /// because int.Parse accepts only whole numbers in int range.
        /// </summary>
        [XmlElement("professionalNumber")]
        [JsonProperty("professionalNumber")]
        public string ProfessionalNumberStr
        {
            get { return ProfessionalNumber == null ? null : ProfessionalNumber.ToString(); }
            // The cast to int? lets both branches of the conditional share one nullable type, so
            // null can be chosen.
            set { ProfessionalNumber = string.IsNullOrEmpty(value) ? null : (int?)int.Parse(value); }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_professionalNumber", Name="professionalNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
        [XmlIgnore]
        [JsonIgnore]
		public System.Nullable<int> ProfessionalNumber
		{
			get
			{
				return this._professionalNumber;
			}
			set
			{
				if ((this._professionalNumber != value))
				{
					this.OnProfessionalNumberChanging(value);
					this.SendPropertyChanging();
					this._professionalNumber = value;
					this.SendPropertyChanged("ProfessionalNumber");
					this.OnProfessionalNumberChanged();
				}
			}
		}

        /// <summary>
        /// Text form of ProfessionalWorkload. long.Parse accepts whole numbers in long range only,
        /// so a value like "12.0" throws instead of being truncated.
        /// </summary>
        [XmlElement("professionalWorkload")]
        [JsonProperty("professionalWorkload")]
        public string ProfessionalWorkloadStr
        {
            get { return ProfessionalWorkload == null ? null : ProfessionalWorkload.ToString(); }
            set { ProfessionalWorkload = string.IsNullOrEmpty(value) ? null : (long?)long.Parse(value); }
        }

		/// <summary>
		/// Serialized only through ProfessionalWorkloadStr under the name professionalWorkload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_professionalWorkload", Name="professionalWorkload", DbType="bigint(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
        [XmlIgnore]
        [JsonIgnore]
		public System.Nullable<long> ProfessionalWorkload
		{
			get
			{
				return this._professionalWorkload;
			}
			set
			{
				if ((this._professionalWorkload != value))
				{
					this.OnProfessionalWorkloadChanging(value);
					this.SendPropertyChanging();
					this._professionalWorkload = value;
					this.SendPropertyChanged("ProfessionalWorkload");
					this.OnProfessionalWorkloadChanged();
				}
			}
		}
		
		/// <summary>
		/// Column limit is 200 characters; as with the other strings, the setter stores whatever it
		/// is given, including null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectAddress", Name="projectAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnProjectAddressChanging(value);
					this.SendPropertyChanging();
					this._projectAddress = value;
					this.SendPropertyChanged("ProjectAddress");
					this.OnProjectAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", Name="projectName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnProjectNameChanging(value);
					this.SendPropertyChanging();
					this._projectName = value;
					this.SendPropertyChanged("ProjectName");
					this.OnProjectNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectScale", Name="projectScale", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnProjectScaleChanging(value);
					this.SendPropertyChanging();
					this._projectScale = value;
					this.SendPropertyChanged("ProjectScale");
					this.OnProjectScaleChanged();
				}
			}
		}
		
		/// <summary>
		/// The 500-character column limit applies to this and the two supervision text columns
		/// below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serviceDesc", Name="serviceDesc", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[XmlElement("serviceDesc")]
		[JsonProperty("serviceDesc")]
		public string ServiceDesc
		{
			get
			{
				return this._serviceDesc;
			}
			set
			{
				if ((this._serviceDesc != value))
				{
					this.OnServiceDescChanging(value);
					this.SendPropertyChanging();
					this._serviceDesc = value;
					this.SendPropertyChanged("ServiceDesc");
					this.OnServiceDescChanged();
				}
			}
		}

        /// <summary>
        /// Text form of SingningTotal. decimal.Parse uses the current culture's separators, so
        /// "1234.5" parses as 1234.5 only where '.' is the decimal separator. ToString keeps the
        /// stored scale, so 1234.50m reads back as "1234.50".
        /// </summary>
        [XmlElement("singningTotal")]
        [JsonProperty("singningTotal")]
        public string SingningTotalStr
        {
            get { return SingningTotal == null ? null : SingningTotal.ToString(); }
            // Empty or null text clears the amount to null rather than setting it to zero.
            set { SingningTotal = string.IsNullOrEmpty(value) ? null : (decimal?)decimal.Parse(value); }
        }

		/// <summary>
		/// The name is kept as spelled because the column, storage field and serialized names all
		/// use the same spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_singningTotal", Name="singningTotal", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
				if ((this._singningTotal != value))
				{
					this.OnSingningTotalChanging(value);
					this.SendPropertyChanging();
					this._singningTotal = value;
					this.SendPropertyChanged("SingningTotal");
					this.OnSingningTotalChanged();
				}
			}
		}
		
		/// <summary>
		/// varchar(8) bounds the status text in the database; no set of allowed values is enforced
		/// in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="varchar(8)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// The doubled letter in the name is part of the column, XML and JSON names alike, so
		/// renaming any one of them would break the match with the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supervisionCcontent", Name="supervisionCcontent", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[XmlElement("supervisionCcontent")]
		[JsonProperty("supervisionCcontent")]
		public string SupervisionCcontent
		{
			get
			{
				return this._supervisionCcontent;
			}
			set
			{
				if ((this._supervisionCcontent != value))
				{
					this.OnSupervisionCcontentChanging(value);
					this.SendPropertyChanging();
					this._supervisionCcontent = value;
					this.SendPropertyChanged("SupervisionCcontent");
					this.OnSupervisionCcontentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supervisionResult", Name="supervisionResult", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[XmlElement("supervisionResult")]
		[JsonProperty("supervisionResult")]
		public string SupervisionResult
		{
			get
			{
				return this._supervisionResult;
			}
			set
			{
				if ((this._supervisionResult != value))
				{
					this.OnSupervisionResultChanging(value);
					this.SendPropertyChanging();
					this._supervisionResult = value;
					this.SendPropertyChanged("SupervisionResult");
					this.OnSupervisionResultChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplierName", Name="supplierName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnSupplierNameChanging(value);
					this.SendPropertyChanging();
					this._supplierName = value;
					this.SendPropertyChanged("SupplierName");
					this.OnSupplierNameChanged();
				}
			}
		}

        /// <summary>
        /// Same parsing and formatting rules as CreateDateStr, applied to the updateDate column.
        /// </summary>
        [XmlElement("updateDate")]
        [JsonProperty("updateDate")]
        public string UpdateDateStr
        {
            get { return UpdateDate == null ? null : UpdateDate.ToString(); }
            set { UpdateDate = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value); }
        }

		/// <summary>
		/// Hidden from both serializers; UpdateDateStr carries this value in XML and JSON.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnUpdateDateChanging(value);
					this.SendPropertyChanging();
					this._updateDate = value;
					this.SendPropertyChanged("UpdateDate");
					this.OnUpdateDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised before a column field changes, so handlers reading a property still see the old
		/// value.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field is stored, so handlers see the new value, with the property name
		/// in the event args.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Skips raising when no handler is attached; it always passes the shared name-less args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args on each call so the name passed in reaches handlers; property setters
		/// pass their own name, for example "BuyerName".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#region Table Extensibility
		/// <summary>
		/// Runs from the constructor; a call to a partial method that has no implementing
		/// declaration does nothing.
		/// </summary>
		partial void OnCreated();
		#endregion

		#region Column Extensibility
		/// <summary>
		/// Each Changing hook receives the proposed value before PropertyChanging is raised and
		/// before the field is written, and only when the value actually differs.
		/// </summary>
		partial void OnBuyerAddressChanging(string value);
		partial void OnBuyerNameChanging(string value);
		partial void OnCreateDateChanging(System.Nullable<System.DateTime> value);
		partial void OnExecutionDateChanging(System.Nullable<System.DateTime> value);
		partial void OnIDChanging(int value);
		partial void OnKeyStaffProfessionalAndDutyChanging(string value);
		partial void OnPartnerProfessionalWorkloadChanging(string value);
		partial void OnProfessionalNumberChanging(System.Nullable<int> value);
		partial void OnProfessionalWorkloadChanging(System.Nullable<long> value);
		partial void OnProjectAddressChanging(string value);
		partial void OnProjectNameChanging(string value);
		partial void OnProjectScaleChanging(string value);
		partial void OnServiceDescChanging(string value);
		partial void OnSingningTotalChanging(System.Nullable<decimal> value);
		partial void OnStatusChanging(string value);
		partial void OnSupervisionCcontentChanging(string value);
		partial void OnSupervisionResultChanging(string value);
		partial void OnSupplierNameChanging(string value);
		partial void OnUpdateDateChanging(System.Nullable<System.DateTime> value);

		/// <summary>
		/// Each Changed hook runs last in its setter, after the field is stored and PropertyChanged
		/// has been raised.
		/// </summary>
		partial void OnBuyerAddressChanged();
		partial void OnBuyerNameChanged();
		partial void OnCreateDateChanged();
		partial void OnExecutionDateChanged();
		partial void OnIDChanged();
		partial void OnKeyStaffProfessionalAndDutyChanged();
		partial void OnPartnerProfessionalWorkloadChanged();
		partial void OnProfessionalNumberChanged();
		partial void OnProfessionalWorkloadChanged();
		partial void OnProjectAddressChanged();
		partial void OnProjectNameChanged();
		partial void OnProjectScaleChanged();
		partial void OnServiceDescChanged();
		partial void OnSingningTotalChanged();
		partial void OnStatusChanged();
		partial void OnSupervisionCcontentChanged();
		partial void OnSupervisionResultChanged();
		partial void OnSupplierNameChanged();
		partial void OnUpdateDateChanged();
		#endregion

	}

}
