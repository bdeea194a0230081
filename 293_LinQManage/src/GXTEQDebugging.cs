/*
 * Holds one row of the welritec_eq_debugging table as a LINQ to SQL entity with nineteen mapped
 * columns. When a DataContext loads a row, it fills the private fields named in each
 * ColumnAttribute's Storage setting, and it reads them back when it writes changes. Code that
 * edits a loaded object goes through the public setters. They call SendPropertyChanging and
 * SendPropertyChanged so that the context's change tracker and any bound listeners learn of the
 * edit. ID is the only key and the only database-generated member. Every other column is a string
 * or a nullable value.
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
	/// Maps this class to the welritec_eq_debugging table in the SQLite main schema. Every column
	/// setter raises PropertyChanging before the write and PropertyChanged after it, and raises
	/// neither when the value is unchanged.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_debugging")]
	public class GXTEQDebugging : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// Each field is named by its column's Storage setting. LINQ to SQL therefore writes query
		/// results straight into these fields and bypasses the setters, so loading an object from
		/// the database raises no change events.
		/// </summary>
		private string _buyerLinkman;
		private string _buyerName;
		private string _buyerPhoneNumber;
		/// <summary>
		/// Nullable types let these columns hold SQL NULL. A new object leaves them null, while _id
		/// starts at 0 because an int cannot be null.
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
		private System.Nullable<decimal> _singningTotal;
		private System.Nullable<System.DateTime> _startTime;
		private string _status;
		private string _supplierName;
		private System.Nullable<int> _supplierWorkerCountAve;
		private System.Nullable<int> _supplierWorkerCountMax;
		private System.Nullable<System.DateTime> _updateDate;

		/// <summary>
		/// Sets nothing, so a fresh instance has ID 0 and every other column null until a caller or
		/// a query fills it.
		/// </summary>
		public GXTEQDebugging()
		{
		}
		
		/// <summary>
		/// AutoSync.Never, given on every column here, tells LINQ to SQL not to refresh the member
		/// from the database after an insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerLinkman", Name="buyerLinkman", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string BuyerLinkman
		{
			get
			{
				return this._buyerLinkman;
			}
			set
			{
				// String != compares text, not references. Assigning a different string instance
				// with the same characters raises no events, while null and an empty string count
				// as different values.
				if ((this._buyerLinkman != value))
				{
					// This must run before the field is written. A DataContext tracking the object
					// reacts to PropertyChanging by keeping the original values, so notifying
					// after the write would record the new value as the original.
					this.SendPropertyChanging();
					this._buyerLinkman = value;
					// The string must match the property name exactly, because PropertyChanged
					// listeners such as data bindings look the member up by it.
					this.SendPropertyChanged("BuyerLinkman");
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
		
		/// <summary>
		/// Nullable != is lifted: null against null is equal, and null against a date is not. Going
		/// from null to any date, or back to null, raises both events, but setting null twice
		/// raises nothing the second time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(1000)", AutoSync=AutoSync.Never)]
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
		/// The database assigns this key on insert because it is IsDbGenerated. With
		/// AutoSync.Never, the insert itself does not copy the generated value back into the
		/// object. CanBeNull=false matches the non-nullable int.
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
				// LINQ to SQL identifies tracked objects by this key, so changing ID on an object
				// a context already tracks alters the identity it relies on.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// These flag-like columns are typed as strings, not bool. The setter accepts any text and
		/// compares it as text, so "Y" and "y" are different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isHavrAccessory", Name="isHavrAccessory", DbType="varchar(8)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isOurCompanyProject", Name="isOurCompanyProject ", DbType="varchar(8)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDeviceResult", Name="projectDeviceResult", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectRangeAndContent", Name="projectRangeAndContent", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectScale", Name="projectScale", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// decimal(20,8) leaves 12 digits before the point (20 total minus 8 after it). The setter
		/// does no rounding or range check of its own.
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
		/// StartTime and EndTime are set independently, and nothing here checks that the start
		/// comes before the end.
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
		
		/// <summary>
		/// The average and maximum worker counts are separate setters, and no check relates one to
		/// the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplierWorkerCountAve", Name="supplierWorkerCountAve", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplierWorkerCountMax", Name="supplierWorkerCountMax", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Nothing in this class stamps CreateDate or UpdateDate. They change only when a caller or
		/// a loaded row sets them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(1000)", AutoSync=AutoSync.Never)]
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
		/// With no subscribers, setters still write their fields and simply notify nobody.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual so a derived class can extend the notification. It takes no
		/// property name and always passes the shared emptyChangingEventArgs.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Copying the delegate to a local first means a handler removed on another thread
			// between the null check and the call cannot cause a null dereference.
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
				// Unlike the changing event, each call allocates new arguments carrying the
				// property name, so listeners can tell which column changed.
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Created once for the type and shared by every instance and every setter, so raising
		/// PropertyChanging allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
	}
}
