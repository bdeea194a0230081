/*
 * Maps rows of the main.welritec_eq_sjzz table to an entity that DbLinq can track and that XML and
 * Json.NET can serialize. Every mapped property setter runs the same steps: compare the old and
 * new value, raise PropertyChanging, store the field, then raise PropertyChanged with the
 * property's name. The string date properties convert text to and from their DateTime? partners
 * and write through those partners' setters, so edits made through either form raise the same
 * notifications. The ID is the primary key, and the database generates it.
 */
namespace LinQManage.Models
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using DbLinq.Data.Linq;
    using DbLinq.Vendor;


	/// <summary>
	/// Entity for the main.welritec_eq_sjzz table. Each date is stored twice: a DateTime? property
	/// mapped to the column and hidden from XML and JSON, and a string twin with no column that
	/// serializers read and write.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_sjzz")]
	public class GXTEQSjZZ : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Leaves every field at its default: the strings and dates are null and ID is 0 until a
		/// value is assigned or loaded.
		/// </summary>
		public GXTEQSjZZ()
		{
		}
		
		private string _awardLevel;
		
		private string _certificateName;
		
		private string _certificateNumber;
		
		private string _companyName;
		
		private System.Nullable<System.DateTime> _createDate;
		
		private int _id;
		
		private string _issueAuthority;
		
		private System.Nullable<System.DateTime> _issueDate;
		
		private System.Nullable<System.DateTime> _periodValidity;
		
		private System.Nullable<System.DateTime> _updateDate;
		
		/// <summary>
		/// The setter does not enforce the varchar(20) length, so longer text is accepted on the
		/// object. AutoSync.Never means the value is not reread from the database after an insert
		/// or update.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute("awardLevel")]
		[global::Newtonsoft.Json.JsonPropertyAttribute("awardLevel")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_awardLevel", Name="awardLevel", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string AwardLevel
		{
			get
			{
				return this._awardLevel;
			}
			set
			{
                // String inequality compares content, not references, so assigning equal text or
                // null over null raises no events and leaves the entity unchanged.
                if ((this._awardLevel != value))
                {
                    // Raised before the field is overwritten, so a listener can still read the old
                    // value; PropertyChanged follows only after the new value is stored.
                    this.SendPropertyChanging();
                    this._awardLevel = value;
                    this.SendPropertyChanged("AwardLevel");
				}
			}
		}
		
		[global::System.Xml.Serialization.XmlElementAttribute("certificateName")]
		[global::Newtonsoft.Json.JsonPropertyAttribute("certificateName")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateName", Name="certificateName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string CertificateName
		{
			get
			{
				return this._certificateName;
			}
			set
			{
                // Same value comparison as the other string setters: only real content changes
                // notify.
                if ((this._certificateName != value))
                {
                    this.SendPropertyChanging();
                    this._certificateName = value;
                    this.SendPropertyChanged("CertificateName");
				}
			}
		}
		
		[global::System.Xml.Serialization.XmlElementAttribute("certificateNumber")]
		[global::Newtonsoft.Json.JsonPropertyAttribute("certificateNumber")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateNumber", Name="certificateNumber", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string CertificateNumber
		{
			get
			{
				return this._certificateNumber;
			}
			set
			{
                if ((this._certificateNumber != value))
                {
                    this.SendPropertyChanging();
                    this._certificateNumber = value;
                    this.SendPropertyChanged("CertificateNumber");
				}
			}
		}
		
		[global::System.Xml.Serialization.XmlElementAttribute("companyName")]
		[global::Newtonsoft.Json.JsonPropertyAttribute("companyName")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string CompanyName
		{
			get
			{
				return this._companyName;
			}
			set
			{
                if ((this._companyName != value))
                {
                    this.SendPropertyChanging();
                    this._companyName = value;
                    this.SendPropertyChanged("CompanyName");
				}
			}
		}
		
		/// <summary>
		/// Has no column mapping, so only the serializers see it under the createDate name, while
		/// the database reads and writes CreateDate.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute("createDate")]
		[global::Newtonsoft.Json.JsonPropertyAttribute("createDate")]
		public string CreateDateStr
		{
			get
			{
                // Nullable ToString here returns the DateTime text in the current thread culture's
                // general date and time pattern, not a fixed format. That same culture governs
                // DateTime.Parse in the setter.
                if (this.CreateDate.HasValue)
                {
                    return this.CreateDate.ToString();
                }
                else
                {
                    return null;
                }

			}
			set
			{
				// Null and the empty string both clear the date. Any other text goes to
				// DateTime.Parse, which throws FormatException on unreadable input, including
				// whitespace-only text such as " ". Assigning through CreateDate rather than the
				// field keeps the change check and notifications.
				this.CreateDate = ((value == null) 
							|| (value == "")) ? (DateTime?)null : DateTime.Parse(value);
			}
		}		
		
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::Newtonsoft.Json.JsonIgnore()]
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
				// Nullable inequality treats null against null as equal and otherwise compares
				// DateTime values, which compare ticks only and ignore Kind. So a Local and a Utc
				// value with the same ticks count as unchanged.
				if ((this._createDate != value))
				{
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		/// <summary>
		/// Marked IsPrimaryKey and IsDbGenerated with CanBeNull false, so a new entity keeps 0 here
		/// until the database supplies the key. The setter still notifies if code assigns it
		/// directly.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute("id")]
		[global::Newtonsoft.Json.JsonPropertyAttribute("id")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", AutoSync=AutoSync.Never, DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false)]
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
		
		[global::System.Xml.Serialization.XmlElementAttribute("issueAuthority")]
		[global::Newtonsoft.Json.JsonPropertyAttribute("issueAuthority")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueAuthority", Name="issueAuthority", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IssueAuthority
		{
			get
			{
				return this._issueAuthority;
			}
			set
			{
                if ((this._issueAuthority != value))
                {
                    this.SendPropertyChanging();
                    this._issueAuthority = value;
                    this.SendPropertyChanged("IssueAuthority");
				}
			}
		}
		
		[global::System.Xml.Serialization.XmlElementAttribute("issueDate")]
		[global::Newtonsoft.Json.JsonPropertyAttribute("issueDate")]
		public string IssueDateStr
		{
			get
			{

                // Same culture-dependent text as CreateDateStr; returns null when no issue date is
                // set.
                if (this.IssueDate.HasValue)
                {
                    return this.IssueDate.ToString();
                }
                else
                {
                    return null;
                }
            }
			set
			{
				// Null or empty text clears IssueDate; other text must parse or the assignment
				// throws before IssueDate changes.
				this.IssueDate = ((value == null) 
							|| (value == "")) ? (DateTime?)null : DateTime.Parse(value);
			}
		}		
		
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::Newtonsoft.Json.JsonIgnore()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueDate", Name="issueDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> IssueDate
		{
			get
			{
				return this._issueDate;
			}
			set
			{
				if ((this._issueDate != value))
				{
					this.SendPropertyChanging();
					this._issueDate = value;
					this.SendPropertyChanged("IssueDate");
				}
			}
		}
		
		[global::System.Xml.Serialization.XmlElementAttribute("periodValidity")]
		[global::Newtonsoft.Json.JsonPropertyAttribute("periodValidity")]
		public string PeriodValidityStr
		{
			get
			{

                // Returns null for a missing validity date rather than an empty string, so the
                // serialized value is null instead of "".
                if (this.PeriodValidity.HasValue)
                {
                    return this.PeriodValidity.ToString();
                }
                else
                {
                    return null;
                }
            }
			set
			{
				// Parsing failure throws and leaves PeriodValidity untouched, because the property
				// is assigned only after Parse returns.
				this.PeriodValidity = ((value == null) 
							|| (value == "")) ? (DateTime?)null : DateTime.Parse(value);
			}
		}		
		
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::Newtonsoft.Json.JsonIgnore()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_periodValidity", Name="periodValidity", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> PeriodValidity
		{
			get
			{
				return this._periodValidity;
			}
			set
			{
				if ((this._periodValidity != value))
				{
					this.SendPropertyChanging();
					this._periodValidity = value;
					this.SendPropertyChanged("PeriodValidity");
				}
			}
		}
		
		[global::System.Xml.Serialization.XmlElementAttribute("updateDate")]
		[global::Newtonsoft.Json.JsonPropertyAttribute("updateDate")]
		public string UpdateDateStr
		{
			get
			{
                // Follows the same pattern as the other date text getters; the output depends on
                // the current culture.
                if (this.UpdateDate.HasValue)
                {
                    return this.UpdateDate.ToString();
                }
                else
                {
                    return null;
                }
            }
			set
			{
				// Setting UpdateDateStr to "" and to null have the same effect: UpdateDate becomes
				// null and notifies only if it was set.
				this.UpdateDate = ((value == null) 
							|| (value == "")) ? (DateTime?)null : DateTime.Parse(value);
			}
		}		
		
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::Newtonsoft.Json.JsonIgnore()]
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
        /// Raised by SendPropertyChanging from every mapped setter, always with an empty property
        /// name.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached. Otherwise it passes the shared static args,
        /// whose empty name does not identify which property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new args on each call so handlers learn the exact property name, for example
        /// "IssueDate" after IssueDateStr is set.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Static things
        /// <summary>
        /// A single instance is shared by all entities and all calls, so a pending change allocates
        /// nothing. It holds only the empty name.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs =
            new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        #endregion
    }

}
