/*
 * Maps four database tables to entity classes through System.Data.Linq mapping attributes, with a
 * DbLinq EntityRef linking each row to a TEqQualificationType parent. Each class keeps column
 * values in private fields. Every column setter acts only when the new value differs: it raises
 * PropertyChanging before storing and PropertyChanged after, so a change-tracking context can
 * capture the entity before the edit. Each class's TEQQualificationType setter keeps both sides of
 * the link in step: it leaves the old parent's child collection, joins the new parent's
 * collection, and copies the parent's TypeCode into the local key field without raising events.
 * TDiCEQcOde also carries a MainControl property with no column mapping.
 */
#pragma warning disable 1591

namespace LinQManage
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Row of main.t_config_selectForm; its four text columns are declared CanBeNull=false and its
	/// ID is a database-generated primary key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.t_config_selectForm")]
	public class TConfigSelectForm : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so handlers cannot tell which property is about to change, and no new args object
		/// is allocated per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _controlType;
		
		private string _displayIndex;
		
		private int _id;
		
		private string _labText;
		
		private string _typeCode;
		
		/// <summary>
		/// The association's Storage names this field, so the mapping reads and writes the related
		/// parent through it rather than through the property.
		/// </summary>
		private global::DbLinq.Data.Linq.EntityRef<TEqQualificationType> _teqqUalificationType = default(global::DbLinq.Data.Linq.EntityRef<TEqQualificationType>);
		
		public TConfigSelectForm()
		{
		}

		/// <summary>
		/// Storage refers to the backing field by string, so renaming _controlType without updating
		/// Storage breaks the column mapping; AutoSync.Never means the value is not re-read from
		/// the database after insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_controlType", Name="controlType", DbType="TEXT(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ControlType
		{
			get
			{
				return this._controlType;
			}
			set
			{
				// Assigning an equal value raises no events and leaves the entity unmarked; string
				// != compares contents, so a new string with the same text counts as unchanged.
				if ((this._controlType != value))
				{
					// Order matters: PropertyChanging fires while the old value is still in the
					// field, and PropertyChanged fires only after the new value is stored.
					this.SendPropertyChanging();
					this._controlType = value;
					this.SendPropertyChanged("ControlType");
				}
			}
		}
		

		
		/// <summary>
		/// In this table DisplayIndex is TEXT held as a string, unlike the INTEGER column of the
		/// same name in TConFigTable, so ordering by it compares text: "10" sorts before "9".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_displayIndex", Name="displayIndex", DbType="TEXT(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DisplayIndex
		{
			get
			{
				return this._displayIndex;
			}
			set
			{
				if ((this._displayIndex != value))
				{
					this.SendPropertyChanging();
					this._displayIndex = value;
					this.SendPropertyChanged("DisplayIndex");
				}
			}
		}

		
		/// <summary>
		/// The database assigns this key on insert (IsDbGenerated); the setter still raises change
		/// events like any other column.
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
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_labText", Name="labText", DbType="TEXT(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LabText
		{
			get
			{
				return this._labText;
			}
			set
			{
				if ((this._labText != value))
				{
					this.SendPropertyChanging();
					this._labText = value;
					this.SendPropertyChanged("LabText");
				}
			}
		}
		
		/// <summary>
		/// TypeCode is both a plain column and the ThisKey of the association; setting it here
		/// changes only the field and leaves the TEQQualificationType reference as it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeCode", Name="typeCode", DbType="TEXT(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TypeCode
		{
			get
			{
				return this._typeCode;
			}
			set
			{
				if ((this._typeCode != value))
				{
					this.SendPropertyChanging();
					this._typeCode = value;
					this.SendPropertyChanged("TypeCode");
				}
			}
		}
		
		/// <summary>
		/// Rows join the parent on equal TypeCode on both sides, and IsForeignKey marks this class
		/// as the child end of fk_t_config_selectForm_0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_teqqUalificationType", OtherKey="TypeCode", ThisKey="TypeCode", Name="fk_t_config_selectForm_0", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public TEqQualificationType TEQQualificationType
		{
			get
			{
				return this._teqqUalificationType.Entity;
			}
			set
			{
				TEqQualificationType previousValue = this._teqqUalificationType.Entity;
				// Casting both sides to object forces a reference comparison, bypassing any ==
				// overload; reassigning the same parent instance does nothing.
				if (((object)previousValue != (object)value))
				{
					if ((previousValue != null))
					{
						// The reference is cleared before Remove runs, so if Remove calls back
						// into this setter with null, the setter sees the current entity already
						// null and returns without acting.
						this._teqqUalificationType.Entity = null;
						previousValue.TConFigSelectForm.Remove(this);
					}
					this._teqqUalificationType.Entity = value;
					if ((value != null))
					{
						value.TConFigSelectForm.Add(this);
						// Writes the key field directly, bypassing the TypeCode setter, so no
						// change events fire. For example, moving a row from a parent with
						// TypeCode "B" to one with "A" removes it from B's list, adds it to A's
						// list, and sets _typeCode to "A".
						this._typeCode = value.TypeCode;
					}
					else
					{
						// Detaching the parent by assigning null also clears the key field to
						// null.
						this._typeCode = default(string);
					}
				}
			}
		}

		/// <summary>
		/// Raised by SendPropertyChanging before any column field changes; the association setter
		/// never raises it.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when there are no subscribers; otherwise it passes the shared empty-name
		/// args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new args object per call, so handlers receive the exact property name passed by
		/// the setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

    /// <summary>
    /// Row of main.t_config_table; apart from ID, every column may be null, and the numeric
    /// settings are held as Nullable values.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.t_config_table")]
	public class TConFigTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _aspectName;
		
		/// <summary>
		/// Nullable&lt;int&gt; fields compare with lifted !=: null against null counts as equal,
		/// but null against 0 differs, so setting Width from null to 0 raises both events.
		/// </summary>
		private System.Nullable<int> _displayIndex;
		
		private string _headerText;
		
		private System.Nullable<int> _headerTextAlign;
		
		private int _id;
		
		/// <summary>
		/// Three states: true, false, or null when the column holds no value.
		/// </summary>
		private System.Nullable<bool> _isFillFreeSpace;
		
		private System.Nullable<int> _minimumWidth;
		
		private System.Nullable<int> _textAlign;
		
		private string _typeCode;
		
		private System.Nullable<int> _width;
		
		/// <summary>
		/// Backing store named by the association's Storage; the TEQQualificationType setter
		/// changes it together with _typeCode.
		/// </summary>
		private global::DbLinq.Data.Linq.EntityRef<TEqQualificationType> _teqqUalificationType = default(global::DbLinq.Data.Linq.EntityRef<TEqQualificationType>);
		
		public TConFigTable()
		{
		}
		
		/// <summary>
		/// No CanBeNull=false here, so a null AspectName is accepted by the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aspectName", Name="aspectName", DbType="TEXT(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string AspectName
		{
			get
			{
				return this._aspectName;
			}
			set
			{
				if ((this._aspectName != value))
				{
					this.SendPropertyChanging();
					this._aspectName = value;
					this.SendPropertyChanged("AspectName");
				}
			}
		}
		
		/// <summary>
		/// Stored as INTEGER, so ordering by this property is numeric, unlike the text DisplayIndex
		/// of TConfigSelectForm.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_displayIndex", Name="displayIndex", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> DisplayIndex
		{
			get
			{
				return this._displayIndex;
			}
			set
			{
				if ((this._displayIndex != value))
				{
					this.SendPropertyChanging();
					this._displayIndex = value;
					this.SendPropertyChanged("DisplayIndex");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_headerText", Name="headerText", DbType="TEXT(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string HeaderText
		{
			get
			{
				return this._headerText;
			}
			set
			{
				if ((this._headerText != value))
				{
					this.SendPropertyChanging();
					this._headerText = value;
					this.SendPropertyChanged("HeaderText");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_headerTextAlign", Name="headerTextAlign", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> HeaderTextAlign
		{
			get
			{
				return this._headerTextAlign;
			}
			set
			{
				if ((this._headerTextAlign != value))
				{
					this.SendPropertyChanging();
					this._headerTextAlign = value;
					this.SendPropertyChanged("HeaderTextAlign");
				}
			}
		}
		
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
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isFillFreeSpace", Name="isFillFreeSpace", DbType="BOOLEAN", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> IsFillFreeSpace
		{
			get
			{
				return this._isFillFreeSpace;
			}
			set
			{
				if ((this._isFillFreeSpace != value))
				{
					this.SendPropertyChanging();
					this._isFillFreeSpace = value;
					this.SendPropertyChanged("IsFillFreeSpace");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_minimumWidth", Name="minimumWidth", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> MinimumWidth
		{
			get
			{
				return this._minimumWidth;
			}
			set
			{
				if ((this._minimumWidth != value))
				{
					this.SendPropertyChanging();
					this._minimumWidth = value;
					this.SendPropertyChanged("MinimumWidth");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_textAlign", Name="textAlign", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> TextAlign
		{
			get
			{
				return this._textAlign;
			}
			set
			{
				if ((this._textAlign != value))
				{
					this.SendPropertyChanging();
					this._textAlign = value;
					this.SendPropertyChanged("TextAlign");
				}
			}
		}
		
		/// <summary>
		/// Same column is the ThisKey of fk_t_config_table_0; editing it directly does not move the
		/// row between parents' TConFigTable collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeCode", Name="typeCode", DbType="TEXT(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TypeCode
		{
			get
			{
				return this._typeCode;
			}
			set
			{
				if ((this._typeCode != value))
				{
					this.SendPropertyChanging();
					this._typeCode = value;
					this.SendPropertyChanged("TypeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_width", Name="width", DbType="INTEGER", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> Width
		{
			get
			{
				return this._width;
			}
			set
			{
				if ((this._width != value))
				{
					this.SendPropertyChanging();
					this._width = value;
					this.SendPropertyChanged("Width");
				}
			}
		}
		
		/// <summary>
		/// Joins on equal TypeCode; this class is the foreign-key side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_teqqUalificationType", OtherKey="TypeCode", ThisKey="TypeCode", Name="fk_t_config_table_0", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public TEqQualificationType TEQQualificationType
		{
			get
			{
				return this._teqqUalificationType.Entity;
			}
			set
			{
				TEqQualificationType previousValue = this._teqqUalificationType.Entity;
				// A reference comparison, so a different parent instance with the same TypeCode
				// still counts as a change and re-links the row.
				if (((object)previousValue != (object)value))
				{
					if ((previousValue != null))
					{
						this._teqqUalificationType.Entity = null;
						// The entity is cleared first, so a callback from Remove into this setter
						// finds nothing left to detach.
						previousValue.TConFigTable.Remove(this);
					}
					this._teqqUalificationType.Entity = value;
					if ((value != null))
					{
						value.TConFigTable.Add(this);
						// Copies the parent's key straight into the field with no change events
						// for TypeCode.
						this._typeCode = value.TypeCode;
					}
					else
					{
						// Assigning null leaves both the reference and the key field null.
						this._typeCode = default(string);
					}
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same pattern as the other classes: skipped when nobody subscribes, shared empty-name
		/// args otherwise.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

    /// <summary>
    /// Row of main.t_dic_eqcode, holding text settings per TypeCode plus the unmapped MainControl.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.t_dic_eqcode")]
	public class TDiCEQcOde : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
			
		private string _attachmentFolder;
		
		private string _dataTableName;
		
		private string _frmClassName;
		
		private int _id;
		
		private string _modelClassName;
		/// <summary>
		/// 主显示控件实列
		/// </summary>
        public System.Windows.Forms.Control MainControl { get; set; }
		
		/// <summary>
		/// TypeCode is the only text column here marked CanBeNull=false.
		/// </summary>
		private string _typeCode;
		
		private string _uploadfileType;
		
		/// <summary>
		/// Backing store for the parent link; it changes only through the TEQQualificationType
		/// setter.
		/// </summary>
		private global::DbLinq.Data.Linq.EntityRef<TEqQualificationType> _teqqUalificationType = default(global::DbLinq.Data.Linq.EntityRef<TEqQualificationType>);
		
		public TDiCEQcOde()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_attachmentFolder", Name="attachmentFolder", DbType="TEXT(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string AttachmentFolder
		{
			get
			{
				return this._attachmentFolder;
			}
			set
			{
				if ((this._attachmentFolder != value))
				{
					this.SendPropertyChanging();
					this._attachmentFolder = value;
					this.SendPropertyChanged("AttachmentFolder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataTableName", Name="dataTableName", DbType="TEXT(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DataTableName
		{
			get
			{
				return this._dataTableName;
			}
			set
			{
				if ((this._dataTableName != value))
				{
					this.SendPropertyChanging();
					this._dataTableName = value;
					this.SendPropertyChanged("DataTableName");
				}
			}
		}
		
		/// <summary>
		/// Lengths in DbType, TEXT(100) here, describe the column; the setter itself does not limit
		/// string length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_frmClassName", Name="frmClassName", DbType="TEXT(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string FrmClassName
		{
			get
			{
				return this._frmClassName;
			}
			set
			{
				if ((this._frmClassName != value))
				{
					this.SendPropertyChanging();
					this._frmClassName = value;
					this.SendPropertyChanged("FrmClassName");
				}
			}
		}
		
		/// <summary>
		/// Database-generated primary key; it is the only key column on this table.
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
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_modelClassName", Name="modelClassName", DbType="TEXT(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ModelClassName
		{
			get
			{
				return this._modelClassName;
			}
			set
			{
				if ((this._modelClassName != value))
				{
					this.SendPropertyChanging();
					this._modelClassName = value;
					this.SendPropertyChanged("ModelClassName");
				}
			}
		}
			
		/// <summary>
		/// Also the ThisKey of fk_t_dic_eqcode_0; a direct edit does not update the parent
		/// reference or its TDiCEQcOde collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeCode", Name="typeCode", DbType="TEXT(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TypeCode
		{
			get
			{
				return this._typeCode;
			}
			set
			{
				if ((this._typeCode != value))
				{
					this.SendPropertyChanging();
					this._typeCode = value;
					this.SendPropertyChanged("TypeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_uploadfileType", Name="uploadfileType", DbType="TEXT(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string UploadfileType
		{
			get
			{
				return this._uploadfileType;
			}
			set
			{
				if ((this._uploadfileType != value))
				{
					this.SendPropertyChanging();
					this._uploadfileType = value;
					this.SendPropertyChanged("UploadfileType");
				}
			}
		}
  
		/// <summary>
		/// Joins on TypeCode; the parent exposes the matching child collection as TDiCEQcOde.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_teqqUalificationType", OtherKey="TypeCode", ThisKey="TypeCode", Name="fk_t_dic_eqcode_0", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public TEqQualificationType TEQQualificationType
		{
			get
			{
				return this._teqqUalificationType.Entity;
			}
			set
			{
				TEqQualificationType previousValue = this._teqqUalificationType.Entity;
				// Reference comparison, so assigning the current parent again is a no-op and
				// raises nothing.
				if (((object)previousValue != (object)value))
				{
					if ((previousValue != null))
					{
						this._teqqUalificationType.Entity = null;
						// Runs after the reference is cleared, so a callback from Remove into this
						// setter finds nothing left to detach.
						previousValue.TDiCEQcOde.Remove(this);
					}
					this._teqqUalificationType.Entity = value;
					if ((value != null))
					{
						value.TDiCEQcOde.Add(this);
						// Direct field write with no events; the key now equals the new parent's
						// TypeCode.
						this._typeCode = value.TypeCode;
					}
					else
					{
						// A null parent clears the key field too.
						this._typeCode = default(string);
					}
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises with the shared empty-name args, and only when a handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Allocates a PropertyChangedEventArgs carrying the given property name on every raise.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Row of main.t_eq_attachment describing one file; both id and typeCode are marked
	/// IsPrimaryKey, so the mapped key is composite.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.t_eq_attachment")]
	public class TEQAttachment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared across all instances of this class and used for every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _downloadUrl;
		
		private string _fileFxtension;
		
		private string _fileName;
		
		private System.Nullable<System.DateTime> _fileUpdateTime;
		
		private string _fullFilename;
		
		private int _id;
		
		private string _qualificationID;
		
		private string _typeCode;
		
		private global::DbLinq.Data.Linq.EntityRef<TEqQualificationType> _teqqUalificationType = default(global::DbLinq.Data.Linq.EntityRef<TEqQualificationType>);
		
		public TEQAttachment()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_downloadUrl", Name="downloadUrl", DbType="TEXT(300)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DownloadUrl
		{
			get
			{
				return this._downloadUrl;
			}
			set
			{
				if ((this._downloadUrl != value))
				{
					this.SendPropertyChanging();
					this._downloadUrl = value;
					this.SendPropertyChanged("DownloadUrl");
				}
			}
		}
		
		/// <summary>
		/// The property, field and column share the spelling FileFxtension, and Storage refers to
		/// the field by string, so all three must change together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileFxtension", Name="fileFxtension", DbType="TEXT(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string FileFxtension
		{
			get
			{
				return this._fileFxtension;
			}
			set
			{
				if ((this._fileFxtension != value))
				{
					this.SendPropertyChanging();
					this._fileFxtension = value;
					this.SendPropertyChanged("FileFxtension");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileName", Name="fileName", DbType="TEXT(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string FileName
		{
			get
			{
				return this._fileName;
			}
			set
			{
				if ((this._fileName != value))
				{
					this.SendPropertyChanging();
					this._fileName = value;
					this.SendPropertyChanged("FileName");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; an unset time is null, and setting null to null raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileUpdateTime", Name="fileUpdateTime", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> FileUpdateTime
		{
			get
			{
				return this._fileUpdateTime;
			}
			set
			{
				if ((this._fileUpdateTime != value))
				{
					this.SendPropertyChanging();
					this._fileUpdateTime = value;
					this.SendPropertyChanged("FileUpdateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fullFilename", Name="fullFilename", DbType="TEXT(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string FullFilename
		{
			get
			{
				return this._fullFilename;
			}
			set
			{
				if ((this._fullFilename != value))
				{
					this.SendPropertyChanging();
					this._fullFilename = value;
					this.SendPropertyChanged("FullFilename");
				}
			}
		}
		
		/// <summary>
		/// Generated by the database on insert and part of the composite key with TypeCode.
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
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// Column name qualification_id differs from the property name, so queries on
		/// QualificationID are translated to that column through this attribute.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qualificationID", Name="qualification_id", DbType="TEXT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string QualificationID
		{
			get
			{
				return this._qualificationID;
			}
			set
			{
				if ((this._qualificationID != value))
				{
					this.SendPropertyChanging();
					this._qualificationID = value;
					this.SendPropertyChanged("QualificationID");
				}
			}
		}
		
		/// <summary>
		/// Part of the primary key as well as the foreign key; the association setter rewrites this
		/// key field directly, so re-parenting a tracked row changes its key without any change
		/// event.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeCode", Name="typeCode", DbType="TEXT(50)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TypeCode
		{
			get
			{
				return this._typeCode;
			}
			set
			{
				if ((this._typeCode != value))
				{
					this.SendPropertyChanging();
					this._typeCode = value;
					this.SendPropertyChanged("TypeCode");
				}
			}
		}
		
		/// <summary>
		/// Joins on TypeCode; the parent lists these rows in its TEQAttachment collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_teqqUalificationType", OtherKey="TypeCode", ThisKey="TypeCode", Name="fk_t_eq_attachment_0", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public TEqQualificationType TEQQualificationType
		{
			get
			{
				return this._teqqUalificationType.Entity;
			}
			set
			{
				TEqQualificationType previousValue = this._teqqUalificationType.Entity;
				// Only a different instance, or a switch to or from null, passes this test.
				if (((object)previousValue != (object)value))
				{
					if ((previousValue != null))
					{
						this._teqqUalificationType.Entity = null;
						// Runs after the reference is cleared, so the parent's collection can be
						// changed without this setter detaching again.
						previousValue.TEQAttachment.Remove(this);
					}
					this._teqqUalificationType.Entity = value;
					if ((value != null))
					{
						value.TEQAttachment.Add(this);
						// The key field follows the new parent's TypeCode with no PropertyChanging
						// or PropertyChanged raised.
						this._typeCode = value.TypeCode;
					}
					else
					{
						// Removing the parent sets this key part to null.
						this._typeCode = default(string);
					}
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every column setter before its field is written.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every column setter after its field is written, with the property's own name.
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
