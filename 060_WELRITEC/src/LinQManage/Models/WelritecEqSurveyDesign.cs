#pragma warning disable 1591
using System;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.ComponentModel;
namespace LinQManage.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_surveyDesign")]
	public partial class WelritecEqSurveyDesign : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Maps one row of main.welritec_eq_surveyDesign. One shared changing notice, identical for
		/// every property, serves all setters, since a tracker only needs to know the object is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		/// <summary>
		/// LINQ to SQL reads and writes these backing fields directly through each Storage name.
		/// Rows loaded from the table therefore fill them without running any setter, hook or
		/// event.
		/// </summary>
		private string _buyerName;
		
		private string _contractExecuteCondition;
		
		private string _cooperationWay;
		
		/// <summary>
		/// Nullable, so a NULL datetime column comes back as null and not as a default DateTime.
		/// </summary>
		private System.Nullable<System.DateTime> _createDate;
		
		private string _designRange;
		
		private string _designStage;
		
		private System.Nullable<System.DateTime> _endTime;
		
        /// <summary>
        /// Stays 0 until it is set, loaded or inserted, and 0 is not a key read from the table.
        /// </summary>
        private int _id;
		
		private string _projectName;
		
		private string _projectScaleAndType;
		
		private System.Nullable<System.DateTime> _startTime;
		
		private string _status;
		
		private string _supplierName;
		
		private System.Nullable<System.DateTime> _updateDate;

		/// <summary>
		/// Only runs the OnCreated hook. Until something is assigned or loaded, strings and dates
		/// are null and ID is 0.
		/// </summary>
		public WelritecEqSurveyDesign()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The DbType length describes the column to the database. The setter itself accepts a
		/// string of any length, and null as well.
		/// </summary>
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
				// String != compares contents, so assigning an equal string raises no events and
				// the object is not marked as edited. Null and the empty string count as different
				// values here.
				if ((this._buyerName != value))
				{
					// The hook gets the incoming value while the field still holds the old one. A
					// partial implementation can compare the two, or throw to stop the change
					// before any event is raised.
					this.OnBuyerNameChanging(value);
					// Raised before the store, so a listener such as a change tracker can capture
					// the original value first. Putting this after the assignment would show the
					// listener only the new value.
					this.SendPropertyChanging();
					this._buyerName = value;
					// Raised after the store, so a handler that reads BuyerName back sees the new
					// value.
					this.SendPropertyChanged("BuyerName");
					this.OnBuyerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contractExecuteCondition", Name="contractExecuteCondition", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ContractExecuteCondition
		{
			get
			{
				return this._contractExecuteCondition;
			}
			set
			{
				if ((this._contractExecuteCondition != value))
				{
					this.OnContractExecuteConditionChanging(value);
					this.SendPropertyChanging();
					this._contractExecuteCondition = value;
					this.SendPropertyChanged("ContractExecuteCondition");
					this.OnContractExecuteConditionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cooperationWay", Name="cooperationWay", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string CooperationWay
		{
			get
			{
				return this._cooperationWay;
			}
			set
			{
				if ((this._cooperationWay != value))
				{
					this.OnCooperationWayChanging(value);
					this.SendPropertyChanging();
					this._cooperationWay = value;
					this.SendPropertyChanged("CooperationWay");
					this.OnCooperationWayChanged();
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
				// Nullable<DateTime> uses lifted comparison: null against null is equal, and null
				// against a date is different. Clearing a set date to null therefore still raises
				// both events and both hooks.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_designRange", Name="designRange", DbType="varchar(500)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string DesignRange
		{
			get
			{
				return this._designRange;
			}
			set
			{
				if ((this._designRange != value))
				{
					this.OnDesignRangeChanging(value);
					this.SendPropertyChanging();
					this._designRange = value;
					this.SendPropertyChanged("DesignRange");
					this.OnDesignRangeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_designStage", Name="designStage", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string DesignStage
		{
			get
			{
				return this._designStage;
			}
			set
			{
				if ((this._designStage != value))
				{
					this.OnDesignStageChanging(value);
					this.SendPropertyChanging();
					this._designStage = value;
					this.SendPropertyChanged("DesignStage");
					this.OnDesignStageChanged();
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
					this.OnEndTimeChanging(value);
					this.SendPropertyChanging();
					this._endTime = value;
					this.SendPropertyChanged("EndTime");
					this.OnEndTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Database-assigned primary key. With AutoSync.OnInsert it is read back after insert, so
		/// ID holds the generated key on a freshly inserted object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				// Same guard as the other setters. Because the field defaults to 0, assigning 0 to
				// a new object changes nothing and raises nothing.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectScaleAndType", Name="projectScaleAndType", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ProjectScaleAndType
		{
			get
			{
				return this._projectScaleAndType;
			}
			set
			{
				if ((this._projectScaleAndType != value))
				{
					this.OnProjectScaleAndTypeChanging(value);
					this.SendPropertyChanging();
					this._projectScaleAndType = value;
					this.SendPropertyChanged("ProjectScaleAndType");
					this.OnProjectScaleAndTypeChanged();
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
					this.OnStartTimeChanging(value);
					this.SendPropertyChanging();
					this._startTime = value;
					this.SendPropertyChanged("StartTime");
					this.OnStartTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is declared 8 wide, but nothing in this class restricts which strings a
		/// caller may assign.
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
		/// A listener such as a DataContext can subscribe here. It then learns that some property
		/// is about to change before the old value is overwritten.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every handler receives the single shared args object. A handler therefore cannot read
		/// which property is changing from this notice, and must wait for PropertyChanged to learn
		/// the name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event field is null. This check skips the call so that no
			// NullReferenceException is thrown.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notice, this builds a new args object on each call carrying the
		/// exact property name, so a bound view can refresh just that member.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// These are partial method declarations. If no other part of this class implements a hook,
		/// the language removes the hook together with every call to it and the evaluation of its
		/// arguments, so an unused hook has no cost at runtime.
		/// </summary>
		partial void OnCreated();
		
		partial void OnBuyerNameChanging(string value);
		
		partial void OnBuyerNameChanged();
		
		partial void OnContractExecuteConditionChanging(string value);
		
		partial void OnContractExecuteConditionChanged();
		
		partial void OnCooperationWayChanging(string value);
		
		partial void OnCooperationWayChanged();
		
		partial void OnCreateDateChanging(System.Nullable<System.DateTime> value);
		
		partial void OnCreateDateChanged();
		
		partial void OnDesignRangeChanging(string value);
		
		partial void OnDesignRangeChanged();
		
		partial void OnDesignStageChanging(string value);
		
		partial void OnDesignStageChanged();
		
		partial void OnEndTimeChanging(System.Nullable<System.DateTime> value);
		
		partial void OnEndTimeChanged();
		
		/// <summary>
		/// Receives the proposed key while _id still holds the current one. This is the place for
		/// another part of the class to check or refuse a key change.
		/// </summary>
		partial void OnIDChanging(int value);
		
		partial void OnIDChanged();
		
		partial void OnProjectNameChanging(string value);
		
		partial void OnProjectNameChanged();
		
		partial void OnProjectScaleAndTypeChanging(string value);
		
		partial void OnProjectScaleAndTypeChanged();
		
		partial void OnStartTimeChanging(System.Nullable<System.DateTime> value);
		
		partial void OnStartTimeChanged();
		
		partial void OnStatusChanging(string value);
		
		partial void OnStatusChanged();
		
		partial void OnSupplierNameChanging(string value);
		
		partial void OnSupplierNameChanged();
		
		partial void OnUpdateDateChanging(System.Nullable<System.DateTime> value);
		
		partial void OnUpdateDateChanged();
	}
}
#pragma warning restore 1591
