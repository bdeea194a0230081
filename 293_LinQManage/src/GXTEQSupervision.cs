/*
 * Maps each row of the supervision table onto a LINQ to SQL entity. The Table attribute names the
 * table, and each Column attribute links a public property to a private field and describes that
 * column's type. Text columns map to strings, and dates and every number except the key map to
 * nullable value types, so a database NULL arrives as null. Each setter does nothing when the
 * value is unchanged. Otherwise it brackets the store with the Changing hook and PropertyChanging
 * before it, and PropertyChanged and the Changed hook after it. Other parts of this partial class
 * may supply the hooks, while DataContext or UI bindings listen to the two events.
 */
#pragma warning disable 1591
using System;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.ComponentModel;
namespace LinQManage
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_supervision")]
	public partial class GXTEQSupervision : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Maps one row of main.welritec_eq_supervision, where main is SQLite's name for the primary
		/// database. This one instance is reused for every changing notice, so an assignment
		/// allocates no args. It carries the same name for every property, so a listener cannot
		/// tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		/// <summary>
		/// The Storage names in the Column attributes point at these private fields. Materialized
		/// rows are written straight into them, so loading an object raises no notifications.
		/// </summary>
		private string _buyerAddress;
		
		private string _buyerName;
		
		private System.Nullable<System.DateTime> _createDate;
		
		/// <summary>
		/// A null here stands for a NULL column. It is kept apart from any real date, including
		/// DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _executionDate;
		
        private int _id;
		
		private string _keyStaffProfessionalAndDuty;
		
		private string _partnerProfessionalWorkload;
		
		/// <summary>
		/// Nullable&lt;int&gt; for a nullable INTEGER column, so 0 and "no value" stay distinct.
		/// </summary>
		private System.Nullable<int> _professionalNumber;
		
		/// <summary>
		/// Nullable&lt;long&gt; matches the bigint(20) column. The value covers the full signed
		/// 64-bit range, and null means NULL.
		/// </summary>
		private System.Nullable<long> _professionalWorkload;
		
		private string _projectAddress;
		
		private string _projectName;
		
		private string _projectScale;
		
		private string _serviceDesc;
		
		/// <summary>
		/// decimal(20,8) declares 20 digits with 8 after the point, which leaves 12 before it. The
		/// setter neither rounds nor checks, so in memory 1234.123456789 keeps its ninth decimal
		/// place.
		/// </summary>
		private System.Nullable<decimal> _singningTotal;
		
		private string _status;
		
		private string _supervisionCcontent;
		
		private string _supervisionResult;
		
		private string _supplierName;
		
		private System.Nullable<System.DateTime> _updateDate;

		/// <summary>
		/// The only work is the OnCreated hook. All fields hold defaults: null for every reference
		/// and nullable field, and 0 for _id.
		/// </summary>
		public GXTEQSupervision()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The varchar(200) length tells the database how wide the column is. This setter places no
		/// limit on what callers assign.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerAddress", Name="buyerAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string BuyerAddress
		{
			get
			{
				return this._buyerAddress;
			}
			set
			{
				// Guard clause: an equal string, compared by content, leaves the object untouched
				// and silent. A tracker therefore only sees real edits.
				if ((this._buyerAddress != value))
				{
					// Runs while _buyerAddress still holds the previous value, so a hook
					// implementation can see both the old and the proposed address.
					this.OnBuyerAddressChanging(value);
					// Must come before the assignment. A subscriber that snapshots originals on
					// this notice would otherwise record the new address as the original.
					this.SendPropertyChanging();
					this._buyerAddress = value;
					// After the store, so handlers reading BuyerAddress get the updated text.
					this.SendPropertyChanged("BuyerAddress");
					this.OnBuyerAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerName", Name="buyerName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OnCreateDateChanging(value);
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
					this.OnCreateDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_executionDate", Name="executionDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> ExecutionDate
		{
			get
			{
				return this._executionDate;
			}
			set
			{
				// Lifted != on Nullable<DateTime>: setting null over a date, or a date over null,
				// counts as a change. Null over null does not.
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
		/// IsDbGenerated marks the key as assigned by the database. With AutoSync.Never the mapping
		/// does not ask for the generated value to be read back, so after an insert the in-memory
		/// ID stays as it was, typically 0.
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
				// A plain int comparison. A new object already holds 0, so assigning 0 is a no-op
				// and raises no events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyStaffProfessionalAndDuty", Name="keyStaffProfessionalAndDuty", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partnerProfessionalWorkload", Name="partnerProfessionalWorkload", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_professionalNumber", Name="professionalNumber", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> ProfessionalNumber
		{
			get
			{
				return this._professionalNumber;
			}
			set
			{
				// Null and 0 are different here. Setting 0 on a new object, where the field is
				// null, counts as a change and raises both events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_professionalWorkload", Name="professionalWorkload", DbType="bigint(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<long> ProfessionalWorkload
		{
			get
			{
				return this._professionalWorkload;
			}
			set
			{
				// The same lifted comparison for long?. Equal numbers or two nulls stop the setter
				// early.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectAddress", Name="projectAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serviceDesc", Name="serviceDesc", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_singningTotal", Name="singningTotal", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> SingningTotal
		{
			get
			{
				return this._singningTotal;
			}
			set
			{
				// Decimal equality ignores trailing zeros: 1.50m and 1.5m compare equal. Replacing
				// one with the other raises nothing, and the field keeps its old scale.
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
		/// The column is declared varchar(8), but the class does not limit which status strings may
		/// be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="varchar(8)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supervisionCcontent", Name="supervisionCcontent", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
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
					this.OnUpdateDateChanging(value);
					this.SendPropertyChanging();
					this._updateDate = value;
					this.SendPropertyChanged("UpdateDate");
					this.OnUpdateDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised once for every real edit, before the field changes. Assigning an unchanged value
		/// raises nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field changes, with the property name, so bound controls can refresh a
		/// single member.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Reuses the one static args object for every property. A handler therefore knows only
		/// that this object is about to change, not which property is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The event field is null while nothing subscribes. Checking first avoids a
			// NullReferenceException on every setter call in that state.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new args for each call so each notice carries its own property name. Callers
		/// pass the exact property name string.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Partial method declarations: wherever no other part of this class supplies a body, the
		/// language drops the hook and its call sites, so unused hooks cost nothing.
		/// </summary>
		partial void OnCreated();
		
		partial void OnBuyerAddressChanging(string value);
		
		partial void OnBuyerAddressChanged();
		
		partial void OnBuyerNameChanging(string value);
		
		partial void OnBuyerNameChanged();
		
		partial void OnCreateDateChanging(System.Nullable<System.DateTime> value);
		
		partial void OnCreateDateChanged();
		
		partial void OnExecutionDateChanging(System.Nullable<System.DateTime> value);
		
		partial void OnExecutionDateChanged();
		
		partial void OnIDChanging(int value);
		
		partial void OnIDChanged();
		
		partial void OnKeyStaffProfessionalAndDutyChanging(string value);
		
		partial void OnKeyStaffProfessionalAndDutyChanged();
		
		partial void OnPartnerProfessionalWorkloadChanging(string value);
		
		partial void OnPartnerProfessionalWorkloadChanged();
		
		partial void OnProfessionalNumberChanging(System.Nullable<int> value);
		
		partial void OnProfessionalNumberChanged();
		
		partial void OnProfessionalWorkloadChanging(System.Nullable<long> value);
		
		partial void OnProfessionalWorkloadChanged();
		
		partial void OnProjectAddressChanging(string value);
		
		partial void OnProjectAddressChanged();
		
		partial void OnProjectNameChanging(string value);
		
		partial void OnProjectNameChanged();
		
		partial void OnProjectScaleChanging(string value);
		
		partial void OnProjectScaleChanged();
		
		partial void OnServiceDescChanging(string value);
		
		partial void OnServiceDescChanged();
		
		/// <summary>
		/// Receives the proposed amount before it is stored. A hook body could check it against the
		/// 8-place scale of the column, since the setter does not.
		/// </summary>
		partial void OnSingningTotalChanging(System.Nullable<decimal> value);
		
		partial void OnSingningTotalChanged();
		
		partial void OnStatusChanging(string value);
		
		partial void OnStatusChanged();
		
		partial void OnSupervisionCcontentChanging(string value);
		
		partial void OnSupervisionCcontentChanged();
		
		partial void OnSupervisionResultChanging(string value);
		
		partial void OnSupervisionResultChanged();
		
		partial void OnSupplierNameChanging(string value);
		
		partial void OnSupplierNameChanged();
		
		partial void OnUpdateDateChanging(System.Nullable<System.DateTime> value);
		
		partial void OnUpdateDateChanged();
	}
}
#pragma warning restore 1591
