/*
 * Maps one row of the main.t_config_table table to an object that DbLinq can load and track, and
 * that XML and JSON serializers can write and read. Each column property raises PropertyChanging
 * before a real change and PropertyChanged after it, and raises nothing when the new value equals
 * the old one. Nullable number and boolean columns reach both serializers only as text, through
 * paired Str properties that convert through the typed properties, so change events still fire.
 * TypeCode is both a column and the key of the link to a TEqQualificationType row, and setting
 * that link rewrites TypeCode and the parent's collection.
 */
using System;
using DbLinq.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;


namespace LinQManage.Models
{
	[Table( Name = "main.t_config_table" )]
	public class TConFigTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// The Column attributes name these fields as Storage, so the mapper fills them directly
		/// when it loads a row, without running the setters or raising change events.
		/// </summary>
		private string _aspectName;
		private int? _displayIndex;
		private string _headerText;
		private int? _headerTextAlign;
		private int _id;
		private bool? _isFillFreeSpace;
		private int? _minimumWidth;
		private int? _textAlign;
		private string _typeCode;
		private int? _width;
		/// <summary>
		/// Holds the linked TEqQualificationType row, which TEQQualificationType reads and writes
		/// through Entity.
		/// </summary>
		private EntityRef<TEqQualificationType> _teqqUalificationType;

		public TConFigTable()
		{
		}

		//*********************************************************************************
		[Column( Storage = "_aspectName", Name = "aspectName", DbType = "TEXT(50)", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlElement( "aspectName" )]
		[JsonProperty( "aspectName" )]
		public string AspectName
		{
			get
			{
				return this._aspectName;
			}
			set
			{
				// An equal value returns early, so assigning the same text again raises neither
				// event.
				if ( this._aspectName != value )
				{
					this.SendPropertyChanging();
					this._aspectName = value;
					this.SendPropertyChanged( "AspectName" );
				}
			}
		}

		/// <summary>
		/// DisplayIndex as text for XML and JSON, which both ignore the typed property; the getter
		/// returns null when no value is set.
		/// </summary>
		[XmlElement( "displayIndex" )]
		[JsonProperty( "displayIndex" )]
		public string DisplayIndexStr
		{
			get
			{
				if ( DisplayIndex.HasValue )
				{
					return DisplayIndex.ToString();
				}
				else
				{
					return null;
				}
			}
			set
			{
				// Null or empty text clears the value, and anything else goes through int.Parse.
				// For example, "12" gives 12, while "abc" or a number beyond Int32 throws and
				// leaves DisplayIndex unchanged. The setter assigns DisplayIndex, so the change
				// events carry the name "DisplayIndex", not "DisplayIndexStr".
				DisplayIndex = ( string.IsNullOrEmpty( value ) ? ( int? ) null : int.Parse( value ) );
			}
		}
		/// <summary>
		/// This typed value is the one mapped to the column; the ignore attributes keep it out of
		/// XML and JSON, so only DisplayIndexStr carries it there.
		/// </summary>
		[Column( Storage = "_displayIndex", Name = "displayIndex", DbType = "INTEGER", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlIgnore]
		[JsonIgnore]
		public int? DisplayIndex
		{
			get
			{
				return this._displayIndex;
			}
			set
			{
				if ( this._displayIndex != value )
				{
					this.SendPropertyChanging();
					this._displayIndex = value;
					this.SendPropertyChanged( "DisplayIndex" );
				}
			}
		}

		//*********************************************************************************
		[Column( Storage = "_headerText", Name = "headerText", DbType = "TEXT(50)", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlElement( "headerText" )]
		[JsonProperty( "headerText" )]
		public string HeaderText
		{
			get
			{
				return this._headerText;
			}
			set
			{
				if ( this._headerText != value )
				{
					this.SendPropertyChanging();
					this._headerText = value;
					this.SendPropertyChanged( "HeaderText" );
				}
			}
		}

		[XmlElement( "headerTextAlign" )]
		[JsonProperty( "headerTextAlign" )]
		public string HeaderTextAlignStr
		{
			get
			{
				if ( HeaderTextAlign.HasValue )
				{
					return HeaderTextAlign.ToString();
				}
				else
				{
					return null;
				}
			}
			set
			{
				HeaderTextAlign = ( string.IsNullOrEmpty( value ) ? ( int? ) null : int.Parse( value ) );
			}
		}
		[Column( Storage = "_headerTextAlign", Name = "headerTextAlign", DbType = "INTEGER", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlIgnore]
		[JsonIgnore]
		public int? HeaderTextAlign
		{
			get
			{
				return this._headerTextAlign;
			}
			set
			{
				if ( this._headerTextAlign != value )
				{
					this.SendPropertyChanging();
					this._headerTextAlign = value;
					this.SendPropertyChanged( "HeaderTextAlign" );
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
			// ID is the primary key and is marked as generated by the database; CanBeNull is
			// false, so it is a plain int that starts at 0 on a new instance.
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

		[XmlElement( "isFillFreeSpace" )]
		[JsonProperty( "isFillFreeSpace" )]
		public string IsFillFreeSpaceStr
		{
			get
			{
				if ( IsFillFreeSpace.HasValue )
				{
					return IsFillFreeSpace.ToString();
				}
				else
				{
					return null;
				}
			}
			set
			{
				// bool.Parse ignores case and surrounding white space, so "true" and " False "
				// parse, while "1" or "yes" throws.
				IsFillFreeSpace = ( string.IsNullOrEmpty( value ) ? ( bool? ) null : bool.Parse( value ) );
			}
		}
		[Column( Storage = "_isFillFreeSpace", Name = "isFillFreeSpace", DbType = "BOOLEAN", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlIgnore]
		[JsonIgnore]
		public bool? IsFillFreeSpace
		{
			get
			{
				return this._isFillFreeSpace;
			}
			set
			{
				if ( this._isFillFreeSpace != value )
				{
					this.SendPropertyChanging();
					this._isFillFreeSpace = value;
					this.SendPropertyChanged( "IsFillFreeSpace" );
				}
			}
		}

		[XmlElement( "minimumWidth" )]
		[JsonProperty( "minimumWidth" )]
		public string MinimumWidthStr
		{
			get
			{
				if ( MinimumWidth.HasValue )
				{
					return MinimumWidth.ToString();
				}
				else
				{
					return null;
				}
			}
			set
			{
				MinimumWidth = ( string.IsNullOrEmpty( value ) ? ( int? ) null : int.Parse( value ) );
			}
		}
		[Column( Storage = "_minimumWidth", Name = "minimumWidth", DbType = "INTEGER", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlIgnore]
		[JsonIgnore]
		public int? MinimumWidth
		{
			get
			{
				return this._minimumWidth;
			}
			set
			{
				if ( this._minimumWidth != value )
				{
					this.SendPropertyChanging();
					this._minimumWidth = value;
					this.SendPropertyChanged( "MinimumWidth" );
				}
			}
		}

		[XmlElement( "textAlign" )]
		[JsonProperty( "textAlign" )]
		public string TextAlignStr
		{
			get
			{
				if ( TextAlign.HasValue )
				{
					return TextAlign.ToString();
				}
				else
				{
					return null;
				}
			}
			set
			{
				TextAlign = ( string.IsNullOrEmpty( value ) ? ( int? ) null : int.Parse( value ) );
			}
		}
		[Column( Storage = "_textAlign", Name = "textAlign", DbType = "INTEGER", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlIgnore]
		[JsonIgnore]
		public int? TextAlign
		{
			get
			{
				return this._textAlign;
			}
			set
			{
				if ( this._textAlign != value )
				{
					this.SendPropertyChanging();
					this._textAlign = value;
					this.SendPropertyChanged( "TextAlign" );
				}
			}
		}

		[Column( Storage = "_typeCode", Name = "typeCode", DbType = "TEXT(50)", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlElement( "typeCode" )]
		[JsonProperty( "typeCode" )]
		public string TypeCode
		{
			get
			{
				return this._typeCode;
			}
			set
			{
				// Setting TypeCode here does not touch TEQQualificationType. The association
				// setter below writes _typeCode directly and raises no TypeCode events.
				if ( this._typeCode != value )
				{
					this.SendPropertyChanging();
					this._typeCode = value;
					this.SendPropertyChanged( "TypeCode" );
				}
			}
		}

		[XmlElement( "width" )]
		[JsonProperty( "width" )]
		public string WidthStr
		{
			get
			{
				if ( Width.HasValue )
				{
					return Width.ToString();
				}
				else
				{
					return null;
				}
			}
			set
			{
				Width = ( string.IsNullOrEmpty( value ) ? ( int? ) null : int.Parse( value ) );
			}
		}
		[Column( Storage = "_width", Name = "width", DbType = "INTEGER", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never )]
		[XmlIgnore]
		[JsonIgnore]
		public int? Width
		{
			get
			{
				return this._width;
			}
			set
			{
				if ( this._width != value )
				{
					this.SendPropertyChanging();
					this._width = value;
					this.SendPropertyChanged( "Width" );
				}
			}
		}

		//*********************************************************************************
		[Association( Storage = "_teqqUalificationType", OtherKey = "TypeCode", ThisKey = "TypeCode", Name = "fk_t_config_table_0", IsForeignKey = true )]
		public TEqQualificationType TEQQualificationType
		{
			get
			{
				return this._teqqUalificationType.Entity;
			}
			// Keeps both sides of the link in step: the old parent drops this row from its
			// TConFigTable collection, the new parent adds it, and TypeCode is copied from the new
			// parent.
			set
			{
				// Assigning the parent that is already linked does nothing, so neither collection
				// is touched.
				if ( ( this._teqqUalificationType.Entity != value ) )
				{
					if ( ( this._teqqUalificationType.Entity != null ) )
					{
						TEqQualificationType previousTEQQualificationType = this._teqqUalificationType.Entity;
						// The reference is cleared before Remove is called on the old parent's
						// collection, so during that call this row no longer points at the old
						// parent.
						this._teqqUalificationType.Entity = null;
						previousTEQQualificationType.TConFigTable.Remove( this );
					}
					this._teqqUalificationType.Entity = value;
					if ( ( value != null ) )
					{
						value.TConFigTable.Add( this );
						// The value is copied into the field, not through TypeCode, so no change
						// event is raised for the key. For example, linking to a parent whose
						// TypeCode is "A" makes this row's TypeCode "A".
						this._typeCode = value.TypeCode;
					}
					else
					{
						// Unlinking sets TypeCode to null.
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
				// One shared args object with an empty property name is passed for every property,
				// so PropertyChanging handlers cannot tell which property is about to change.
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
				// A new args object carries the name each setter passes, for example "Width".
				this.PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
			}
		}

		#endregion

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs( "" );
	}
}
