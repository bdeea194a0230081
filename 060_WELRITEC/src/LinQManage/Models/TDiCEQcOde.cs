/*
 * Maps one row of main.t_dic_eqcode to an object that DbLinq can load and track, and that XML and
 * JSON serializers can write. Each column property follows one pattern: a real change raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property name, and an
 * equal value raises nothing. TypeCode links the row to a TEqQualificationType, and setting that
 * link updates the parent's TDiCEQcOde collection and TypeCode together. MainControl carries a
 * Windows Forms control alongside the row without being a column.
 */
using System;
using DbLinq.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using Newtonsoft.Json;


namespace LinQManage.Models
{
	[Table( Name = "main.t_dic_eqcode" )]
	public class TDiCEQcOde : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// These fields are named as Storage in the Column attributes, so the mapper fills them
		/// directly, bypassing the setters and their events.
		/// </summary>
		private string _attachmentFolder;
		private string _dataTableName;
		private string _frmClassName;
		private int _id;
		private string _modelClassName;
		private string _typeCode;
		private string _uploadfileType;
		private EntityRef<TEqQualificationType> _teqqUalificationType;


		public TDiCEQcOde()
		{
		}

		/// <summary>
		/// For controlling file upload
		/// </summary>
		[Column( Storage = "_attachmentFolder", Name = "attachmentFolder", DbType = "TEXT(100)", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlElement( "attachmentFolder" )]
		[JsonProperty( "attachmentFolder" )]
		public string AttachmentFolder
		{
			get
			{
				return this._attachmentFolder;
			}
			set
			{
				// An equal value returns early with no events.
				if ( this._attachmentFolder != value )
				{
					this.SendPropertyChanging();
					this._attachmentFolder = value;
					this.SendPropertyChanged( "AttachmentFolder" );
				}
			}
		}

		[Column( Storage = "_dataTableName", Name = "dataTableName", DbType = "TEXT(100)", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlElement( "dataTableName" )]
		[JsonProperty( "dataTableName" )]
		public string DataTableName
		{
			get
			{
				return this._dataTableName;
			}
			set
			{
				if ( this._dataTableName != value )
				{
					this.SendPropertyChanging();
					this._dataTableName = value;
					this.SendPropertyChanged( "DataTableName" );
				}
			}
		}

		[Column( Storage = "_frmClassName", Name = "frmClassName", DbType = "TEXT(100)", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlElement( "frmClassName" )]
		[JsonProperty( "frmClassName" )]
		public string FrmClassName
		{
			get
			{
				return this._frmClassName;
			}
			set
			{
				if ( this._frmClassName != value )
				{
					this.SendPropertyChanging();
					this._frmClassName = value;
					this.SendPropertyChanged( "FrmClassName" );
				}
			}
		}

		//*********************************************************************************
		[Column( Storage = "_id", Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false )]
		[XmlElement( "id" )]
		[JsonProperty( "id" )]
		public int ID
		{
			get
			{
				return this._id;
			}
			// ID is the primary key, marked as generated by the database and not nullable; a new
			// instance starts at 0.
			set
			{
				if ( this._id != value )
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged( "ID" );
				}
			}
		}

		[Column( Storage = "_modelClassName", Name = "modelClassName", DbType = "TEXT(100)", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlElement( "modelClassName" )]
		[JsonProperty( "modelClassName" )]
		public string ModelClassName
		{
			get
			{
				return this._modelClassName;
			}
			set
			{
				if ( this._modelClassName != value )
				{
					this.SendPropertyChanging();
					this._modelClassName = value;
					this.SendPropertyChanged( "ModelClassName" );
				}
			}
		}

		[Column( Storage = "_typeCode", Name = "typeCode", DbType = "TEXT(50)", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never, CanBeNull = false )]
		[XmlElement( "typeCode" )]
		[JsonProperty( "typeCode" )]
		public string TypeCode
		{
			get
			{
				return this._typeCode;
			}
			// Setting TypeCode here leaves the TEQQualificationType link as it is; only the
			// association setter below changes both.
			set
			{
				if ( this._typeCode != value )
				{
					this.SendPropertyChanging();
					this._typeCode = value;
					this.SendPropertyChanged( "TypeCode" );
				}
			}
		}

		/// <summary>
		/// For controlling file upload
		/// </summary>
		[Column( Storage = "_uploadfileType", Name = "uploadfileType", DbType = "TEXT(100)", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlElement( "uploadfileType" )]
		[JsonProperty( "uploadfileType" )]
		public string UploadfileType
		{
			get
			{
				return this._uploadfileType;
			}
			set
			{
				if ( this._uploadfileType != value )
				{
					this.SendPropertyChanging();
					this._uploadfileType = value;
					this.SendPropertyChanged( "UploadfileType" );
				}
			}
		}

		/// <summary>
		/// MainControl has no Column attribute, so the mapper does not store it. XmlIgnore keeps it
		/// out of XML, and as an auto-property it raises no change events.
		/// </summary>
		[XmlIgnore]
		public Control MainControl { get; set; }
		//*********************************************************************************
		[Association( Storage = "_teqqUalificationType", OtherKey = "TypeCode", ThisKey = "TypeCode", Name = "fk_t_dic_eqcode_0", IsForeignKey = true )]
		public TEqQualificationType TEQQualificationType
		{
			get
			{
				return this._teqqUalificationType.Entity;
			}
			// Moves this row from the old parent's TDiCEQcOde collection to the new one's. The
			// reference is cleared before Remove, so the old parent is no longer linked during
			// that call.
			set
			{
				if ( ( this._teqqUalificationType.Entity != value ) )
				{
					if ( ( this._teqqUalificationType.Entity != null ) )
					{
						TEqQualificationType previousTEQQualificationType = this._teqqUalificationType.Entity;
						this._teqqUalificationType.Entity = null;
						previousTEQQualificationType.TDiCEQcOde.Remove( this );
					}
					this._teqqUalificationType.Entity = value;
					if ( ( value != null ) )
					{
						value.TDiCEQcOde.Add( this );
						// The value is written to the field, so no TypeCode events fire; linking
						// to null sets TypeCode to null.
						this._typeCode = value.TypeCode;
					}
					else
					{
						this._typeCode = default( string );
					}
				}
			}
		}

		#region INotifyPropertyChanging Members

		public event PropertyChangingEventHandler PropertyChanging;
		protected virtual void SendPropertyChanging()
		{
			if ( ( this.PropertyChanging != null ) )
			{
				// Every change passes the same args object, whose property name is empty.
				this.PropertyChanging( this, emptyChangingEventArgs );
			}
		}
		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanged( String propertyName )
		{
			if ( ( this.PropertyChanged != null ) )
			{
				this.PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
			}
		}

		#endregion

		/// <summary>
		/// Created once and shared by all instances of this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs( "" );
	}


}
