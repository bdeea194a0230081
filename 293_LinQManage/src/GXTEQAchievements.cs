/*
 * Maps a row of the achievements table to an object with nullable date, decimal and text columns
 * and an integer key marked as database-generated. Every setter acts only on a real change, in a
 * fixed order: the partial Changing hook, the PropertyChanging event, the field write, the
 * PropertyChanged event with the property name, then the partial Changed hook. PropertyChanging
 * has to fire before the field changes so a tracking context can keep the old values. The partial
 * hooks do nothing unless another part of the class implements them.
 */
namespace LinQManage
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_achievements")]
	public partial class GXTEQAchievements : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Maps one row of main.welritec_eq_achievements. Change notifications let a DataContext track
		/// edits to objects attached to it. One shared empty-name args object serves every
		/// PropertyChanging event, so a set allocates nothing for it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Nullable DateTime lets a NULL column come back as null instead of a default date.
		/// </summary>
		private System.Nullable<System.DateTime> _createDate;
		
		private System.Nullable<System.DateTime> _endTime;
		
		private System.Nullable<System.DateTime> _establishDate;
		
		/// <summary>
		/// Backing field for the primary key. A new object holds 0 here until something assigns it.
		/// </summary>
		private int _id;
		
		private string _partner;
		
		private string _projectName;
		
		private string _purchaser;
		
		private string _purchaserPhone;
		
		private string _purchasingUnit;
		
		/// <summary>
		/// The field names keep the column spelling. The mapping finds fields through the Storage
		/// strings, so renaming a field means changing its Storage value too.
		/// </summary>
		private System.Nullable<System.DateTime> _singningDate;
		
		/// <summary>
		/// Backs a decimal(20,8) column, which allows up to 20 digits with 8 after the decimal
		/// point.
		/// </summary>
		private System.Nullable<decimal> _singningTotal;
		
		private string _status;

		private System.Nullable<System.DateTime> _updateDate;

		#region Extensibility Method Declarations
		/// <summary>
		/// Unimplemented partial methods are removed at compile time along with their calls. A
		/// Changing hook receives the new value while the field still holds the old one.
		/// </summary>
		partial void OnCreated();
		
		partial void OncreateDateChanged();
		
		partial void OncreateDateChanging(System.Nullable<System.DateTime> value);
		
		partial void OnendTimeChanged();
		
		partial void OnendTimeChanging(System.Nullable<System.DateTime> value);
		
		partial void OnestablishDateChanged();
		
		partial void OnestablishDateChanging(System.Nullable<System.DateTime> value);
		
		partial void OnIDChanged();
		
		partial void OnIDChanging(int value);
		
		partial void OnpartnerChanged();
		
		partial void OnpartnerChanging(string value);
		
		partial void OnprojectNameChanged();
		
		partial void OnprojectNameChanging(string value);
		
		partial void OnpurchaserChanged();
		
		partial void OnpurchaserChanging(string value);
		
		partial void OnpurchaserPhoneChanged();
		
		partial void OnpurchaserPhoneChanging(string value);
		
		partial void OnpurchasingUnitChanged();
		
		partial void OnpurchasingUnitChanging(string value);
		
		partial void OnsingningDateChanged();
		
		partial void OnsingningDateChanging(System.Nullable<System.DateTime> value);
		
		partial void OnsingningTotalChanged();
		
		partial void OnsingningTotalChanging(System.Nullable<decimal> value);
		
		partial void OnstatusChanged();
		
		partial void OnstatusChanging(string value);
		
		partial void OnupdateDateChanged();
		
		partial void OnupdateDateChanging(System.Nullable<System.DateTime> value);
		#endregion
		
		/// <summary>
		/// Only OnCreated runs here, so every column starts at its default: null for the nullable
		/// and string fields and 0 for ID.
		/// </summary>
		public GXTEQAchievements()
		{
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.Never tells the context not to re-read this column after an insert or update,
		/// so the object keeps the value that was set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> CreateDate
		{
			get
			{
				return this._createDate;
			}
			set
			{
				// For Nullable values, null equals null and null differs from any date. Assigning
				// the value already held therefore raises no events and calls no hooks.
				if ((this._createDate != value))
				{
                    this.OncreateDateChanging(value);
					// The order matters: a listener must see PropertyChanging while the old value
					// is still in the field.
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
					this.OncreateDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endTime", Name="endTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    this.OnendTimeChanging(value);
					this.SendPropertyChanging();
					this._endTime = value;
					this.SendPropertyChanged("EndTime");
					this.OnendTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_establishDate", Name="establishDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> EstablishDate
		{
			get
			{
				return this._establishDate;
			}
			set
			{
				if ((this._establishDate != value))
				{
                    this.OnestablishDateChanging(value);
					this.SendPropertyChanging();
					this._establishDate = value;
					this.SendPropertyChanged("EstablishDate");
					this.OnestablishDateChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false together with a plain int means the key never reads as null. The context
		/// uses this key to match the object to its row for updates and deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.Never, CanBeNull=false, DbType="INTEGER", IsDbGenerated=true, IsPrimaryKey=true, Name="id")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner", Name="partner", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Partner
		{
			get
			{
				return this._partner;
			}
			set
			{
				// The string != operator compares contents, so assigning an equal string from
				// another instance leaves the object unchanged and silent.
				if ((this._partner != value))
				{
					this.OnpartnerChanging(value);
					this.SendPropertyChanging();
					this._partner = value;
					this.SendPropertyChanged("Partner");
					this.OnpartnerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", Name="projectName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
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
					this.OnprojectNameChanging(value);
					this.SendPropertyChanging();
					this._projectName = value;
					this.SendPropertyChanged("ProjectName");
					this.OnprojectNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_purchaser", Name="purchaser", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Purchaser
		{
			get
			{
				return this._purchaser;
			}
			set
			{
				if ((this._purchaser != value))
				{
					this.OnpurchaserChanging(value);
					this.SendPropertyChanging();
					this._purchaser = value;
					this.SendPropertyChanged("Purchaser");
					this.OnpurchaserChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter does not check the value's length against the declared varchar size.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_purchaserPhone", Name="purchaserPhone", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string PurchaserPhone
		{
			get
			{
				return this._purchaserPhone;
			}
			set
			{
				if ((this._purchaserPhone != value))
				{
					this.OnpurchaserPhoneChanging(value);
					this.SendPropertyChanging();
					this._purchaserPhone = value;
					this.SendPropertyChanged("PurchaserPhone");
					this.OnpurchaserPhoneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_purchasingUnit", Name="purchasingUnit", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string PurchasingUnit
		{
			get
			{
				return this._purchasingUnit;
			}
			set
			{
				if ((this._purchasingUnit != value))
				{
					this.OnpurchasingUnitChanging(value);
					this.SendPropertyChanging();
					this._purchasingUnit = value;
					this.SendPropertyChanged("PurchasingUnit");
					this.OnpurchasingUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_singningDate", Name="singningDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> SingningDate
		{
			get
			{
				return this._singningDate;
			}
			set
			{
				if ((this._singningDate != value))
				{
                    this.OnsingningDateChanging(value);
					this.SendPropertyChanging();
					this._singningDate = value;
					this.SendPropertyChanged("SingningDate");
					this.OnsingningDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_singningTotal", Name="singningTotal", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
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
					this.OnsingningTotalChanging(value);
					this.SendPropertyChanging();
					this._singningTotal = value;
					this.SendPropertyChanged("SingningTotal");
					this.OnsingningTotalChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared as varchar(8); as with the other text columns, nothing here limits the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="varchar(8)", AutoSync=AutoSync.Never)]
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
					this.OnstatusChanging(value);
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("Status");
					this.OnstatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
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
                    this.OnupdateDateChanging(value);
					this.SendPropertyChanging();
					this._updateDate = value;
					this.SendPropertyChanged("UpdateDate");
					this.OnupdateDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised before a field changes, always with the shared empty-name arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a field changes, carrying the public property name, for example "Status".
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every property passes the same empty-name arguments, so a handler cannot tell from this
		/// event which property is about to change. The PropertyChanged event that follows names
		/// it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new arguments on each call because the property name differs from call to call.
		/// Nothing is raised when no handler is attached.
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
