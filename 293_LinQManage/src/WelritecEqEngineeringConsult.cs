/*
 * Holds one row of the welritec_eq_engineeringConsult table as a LINQ to SQL entity with
 * twenty-one mapped columns. When a DataContext loads rows, it writes each column into the private
 * field named by that column's Storage setting, so loading raises no events. When a caller edits a
 * property, the setter notifies through SendPropertyChanging and SendPropertyChanged, which lets a
 * tracking DataContext note the original values and bound listeners refresh. SubmitChanges then
 * reads the fields back to build the update. ID alone is the key and is generated by the database.
 */
namespace LinQManage
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps this class to the welritec_eq_engineeringConsult table in the SQLite main schema. Each
	/// setter raises PropertyChanging, writes the field, then raises PropertyChanged. It does
	/// nothing when the new value equals the old one.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_engineeringConsult")]
	public class WelritecEqEngineeringConsult : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// Storage fields read and written directly by LINQ to SQL during materialization and
		/// submission. Their names need only match the Storage strings, not the column names.
		/// </summary>
		private string _buyerAddress;
		private string _buyerName;
		private string _buyerPhoneNumber;
		private string _chiefSupervisionEngineer;
		private System.Nullable<System.DateTime> _createDate;
		/// <summary>
		/// Backs CsepHoneNumber, whose column is named CSEPhoneNumber. Queries follow the
		/// attribute's Name, so the field and property spelling does not affect SQL.
		/// </summary>
		private string _csepHoneNumber;
		private System.Nullable<System.DateTime> _endTime;
		/// <summary>
		/// The only non-nullable field; it holds 0 until a key is assigned or loaded.
		/// </summary>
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
		/// Leaves all fields at their defaults: ID 0, every string and nullable column null.
		/// </summary>
		public WelritecEqEngineeringConsult()
		{
		}
		
		/// <summary>
		/// DebuggerNonUserCode makes the debugger step over these accessors when Just My Code is
		/// on, instead of stepping into each getter and setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerAddress", Name="buyerAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string BuyerAddress
		{
			get
			{
				return this._buyerAddress;
			}
			set
			{
				// Compares string contents, so reassigning the same text in a new instance changes
				// nothing and fires no events. Going from null to "" does fire, since they differ.
				if ((this._buyerAddress != value))
				{
					// Must come before the assignment below. A tracking DataContext uses this call
					// to copy the current values as originals, and reversing the order would lose
					// the pre-edit value.
					this.SendPropertyChanging();
					this._buyerAddress = value;
					this.SendPropertyChanged("BuyerAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerName", Name="buyerName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Lifted comparison on a nullable date: setting CreateDate from null to a date, or from a
		/// date to null, fires both events, while assigning the same date again fires none.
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
				if ((this._createDate != value))
				{
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		/// <summary>
		/// The mapped column name CSEPhoneNumber differs in case and spelling from the property
		/// CsepHoneNumber. Code that builds raw SQL must use the column name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_csepHoneNumber", Name="CSEPhoneNumber", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Primary key filled by the database on insert. AutoSync.Never means the insert does not
		/// read the new value back into this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				// LINQ to SQL keys its identity tracking on this member, so changing it on an
				// already-tracked object alters the identity the context uses for that row.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// The length in DbType is not enforced by the setter. A string of any length is kept in
		/// the field as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(1000)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectAddress", Name="projectAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Nullable decimal with scale 8 in the column type. A value such as 12.5 compares equal to
		/// 12.50 with !=, so reassigning it raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_singningTotal", Name="singningTotal", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// No check ties StartTime to EndTime, so any order of dates is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_startTime", Name="startTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Status is free text to the setter. Any string is accepted, and comparison is
		/// case-sensitive.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="varchar(8)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// Supplier and buyer names are plain strings, with no lookup or link to other tables in
		/// this mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplierName", Name="supplierName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Nothing here stamps UpdateDate on change. A caller must set it if the row should record
		/// when it was edited.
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
				if ((this._updateDate != value))
				{
					this.SendPropertyChanging();
					this._updateDate = value;
					this.SendPropertyChanged("UpdateDate");
				}
			}
		}
		
		/// <summary>
		/// Last mapped column. Like every setter above, it notifies only on a real change of value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workUndertaken", Name="workUndertaken", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// A DataContext subscribes to this event on objects it tracks, which is how it learns an
		/// edit is about to happen.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can override the notification. Every setter calls it with the same
		/// shared emptyChangingEventArgs rather than naming the property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Reading the delegate once into a local keeps the null check and the invocation on
			// the same value, even if handlers are removed on another thread meanwhile.
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				// A new PropertyChangedEventArgs is built on each change, carrying the name passed
				// by the setter.
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Allocated once and reused for every PropertyChanging raised by any instance of this
		/// type.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
	}
}
