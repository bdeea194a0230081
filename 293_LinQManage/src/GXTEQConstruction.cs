/*
 * Holds one construction-project row as a plain object: one private field per column, one property
 * per field, and two change events. Every setter follows the same sequence. It compares the
 * incoming value with the field, and only if they differ does it raise PropertyChanging, store the
 * value, then raise PropertyChanged with the property's own name. Loaded rows fill the fields
 * directly through the Storage mappings, so a query raises no events and only later assignments
 * do. The class keeps no other state and needs no call order beyond that sequence inside each
 * setter.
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
	/// Maps to table welritec_eq_construction in the "main" SQLite database. PropertyChanging lets the
	/// LINQ to SQL tracker keep originals, and PropertyChanged refreshes bound screens.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_construction")]
	public class GXTEQConstruction: INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event across all objects of this class. Listeners learn that the object is about to
		/// change but not which property, and no allocation is made per edit.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		/// <summary>
		/// Backing fields stay null, or 0 for the key, until a row is loaded or a setter runs. The
		/// column mappings name these fields as Storage, so loaded values land here without passing
		/// through the setters.
		/// </summary>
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
		/// Leaves every field at its default: strings and nullable values null, ID 0.
		/// </summary>
		public GXTEQConstruction()
		{
		}
		
		/// <summary>
		/// DbType lengths such as varchar(200) describe the column only; the setter does not check
		/// them, so a longer string is accepted here as given.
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
				// String != compares contents, so assigning an equal string, or null over null,
				// raises no events and leaves the object unchanged for the tracker.
				if ((this._buyerAddress != value))
				{
					// Raised before the write so a listener can still read the old value; swapping
					// this line with the assignment would let the tracker record the new value as
					// the original.
					this.SendPropertyChanging();
					this._buyerAddress = value;
					// The name passed must match the property name exactly, since bound screens
					// look the property up by it.
					this.SendPropertyChanged("BuyerAddress");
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
					this.SendPropertyChanging();
					this._buyerName = value;
					this.SendPropertyChanged("BuyerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerPhoneNumber", Name="buyerPhoneNumber", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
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
		/// Nullable != is lifted: null versus null is equal and raises nothing, while null versus
		/// any date counts as a change.
		/// </summary>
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
		
		/// <summary>
		/// The column Name CSEPhoneNumber differs from the property name; SQL uses the column name
		/// while change events carry CsepHoneNumber.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_csepHoneNumber", Name="CSEPhoneNumber", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endTime", Name="endTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		/// ID is the primary key filled by the database. With AutoSync.Never the context does not
		/// read the generated value back after an insert, so a new object keeps the ID it had, 0 by
		/// default, unless it is set or reloaded. CanBeNull=false keeps it a non-null int.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(1000)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.SendPropertyChanging();
					this._projectAddress = value;
					this.SendPropertyChanged("ProjectAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDesc", Name="projectDesc", DbType="varchar(1000)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		[DebuggerNonUserCode()]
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
					this.SendPropertyChanging();
					this._projectName = value;
					this.SendPropertyChanged("ProjectName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectQuantity", Name="projectQuantity", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		/// decimal(20,8) allows 20 digits with 8 after the point, leaving 12 before it; for example
		/// 123456789012.12345678 is the widest value of that shape.
		/// </summary>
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
				if ((this._singningTotal != value))
				{
					this.SendPropertyChanging();
					this._singningTotal = value;
					this.SendPropertyChanged("SingningTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_startTime", Name="startTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		/// Status is a short text column of at most 8 characters by its DbType; no set of allowed
		/// values is checked here.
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
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("Status");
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
					this.SendPropertyChanging();
					this._supplierName = value;
					this.SendPropertyChanged("SupplierName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_technicalDirector", Name="technicalDirector", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workUndertaken", Name="workUndertaken", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		/// Both events start with no handlers; each raise helper checks for null first, so an
		/// object nobody listens to simply stores values.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Passes the shared empty-name args rather than the property's name. It is virtual so a
		/// derived class can change how the notice is raised; every setter calls it before writing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh args on each call because the name differs per property; handlers run
		/// synchronously, before the setter returns.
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
