/*
 * Maps one row of a SQLite table to an entity through LINQ to SQL mapping attributes, with DbLinq
 * as the SQLite provider. Each mapped property setter raises PropertyChanging before storing a new
 * value and PropertyChanged after, so change tracking can record edits. Each nullable date column
 * has a paired string property: JSON and XML read and write the string, which converts to and from
 * the DateTime in the current culture and routes writes back through the mapped property so the
 * same notifications fire.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
using DbLinq.Sqlite;
using DbLinq.Vendor;
using System.Data;
using Newtonsoft.Json;

namespace LinQManage.Models
{
	/// <summary>
	/// Row of the main.welritec_eq_gjzljx table. The date columns are held as nullable DateTime and
	/// reach JSON and XML only through the matching ...Str string properties.
	/// </summary>
	[Table(Name="main.welritec_eq_gjzljx")]
	public class GXTEQGJZLJX : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is reused for every changing notification, so no allocation happens per
		/// set, and every PropertyChanging carries the same args whichever property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		public GXTEQGJZLJX()
		{
		}
		
		[JsonProperty("certificateName")]
		[global::System.Xml.Serialization.XmlElementAttribute("certificateName")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateName", Name="certificateName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		public string CertificateName
		{
			get
			{
				return this._certificateName;
			}
			set
			{
				// Every mapped setter follows this pattern: assigning the value already held
				// raises no events. PropertyChanging fires before the field is written, so its
				// handlers can still read the old value, and PropertyChanged fires after, with the
				// property name.
				if ((this._certificateName != value))
				{
					this.SendPropertyChanging();
					this._certificateName = value;
					this.SendPropertyChanged("CertificateName");
				}
			}
		}
		
		[JsonProperty("certificateNumber")]
		[global::System.Xml.Serialization.XmlElementAttribute("certificateNumber")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateNumber", Name="certificateNumber", DbType="varchar(50)", AutoSync=AutoSync.Never)]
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
		
		[JsonProperty("companyName")]
		[global::System.Xml.Serialization.XmlElementAttribute("companyName")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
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
        /// json 序列化
        /// </summary>
        [JsonProperty("createDate")]
        [System.Xml.Serialization.XmlElementAttribute("createDate")]
        public string CreateDateStr
        {
            // Returns null when there is no date; otherwise DateTime.ToString() formats it in the
            // current thread culture. The text therefore depends on the culture of the machine
            // that serializes it.
            get
            {
                return this._createDate == null ? null : this._createDate.ToString();
            }
            set
            {
                // A null or empty string clears the date to null. Any other text goes to
                // DateTime.Parse in the current culture, which throws FormatException if it cannot
                // be read. Writing through CreateDate, not the field, keeps the change
                // notifications.
                this.CreateDate = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);
            }
        }
		
		[JsonIgnore]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> CreateDate
		{
			get
			{
				return this._createDate;
			}
			set
			{
				// Lifted nullable comparison: two nulls count as equal, and null against a value
				// counts as different. So clearing an already empty date raises nothing.
				if ((this._createDate != value))
				{
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		[JsonProperty("id")]
		[global::System.Xml.Serialization.XmlElementAttribute("id")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[JsonProperty("issueAuthority")]
		[global::System.Xml.Serialization.XmlElementAttribute("issueAuthority")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueAuthority", Name="issueAuthority", DbType="varchar(100)", AutoSync=AutoSync.Never)]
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


        /// <summary>
        /// json 序列化
        /// </summary>
        [JsonProperty("issueDate")]
        [System.Xml.Serialization.XmlElementAttribute("issueDate")]
        public string IssueDateStr
        {
            get
            {
                // Same null handling and current-culture formatting as CreateDateStr, applied to
                // the issue date.
                return this._issueDate == null ? null : this._issueDate.ToString();
            }
            set
            {
                // Same conversion rule as the createDate setter: empty or null gives null, and
                // unreadable text makes DateTime.Parse throw.
                this.IssueDate = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);
            }
        }
		[JsonIgnore]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueDate", Name="issueDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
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

        /// <summary>
        /// json 序列化
        /// </summary>
        [JsonProperty("updateDate")]
        [System.Xml.Serialization.XmlElementAttribute("updateDate")]
        public string UpdateDateStr
        {
            get
            {
                return this._updateDate == null ? null : this._updateDate.ToString();
            }
            set
            {
                // Same rule again for the update date, assigning through UpdateDate so its
                // notifications fire.
                this.UpdateDate = string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.Parse(value);
            }
        }
		
		[JsonIgnore]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only when something has subscribed. The shared args carry no property
		/// name, so a listener only learns that some change is coming.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this allocates fresh args each time so the listener gets the
		/// name of the changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The column attributes name these fields as Storage, so the mapping reads and writes them
		/// directly. Values loaded from the database bypass the setters and raise no notifications.
		/// </summary>
		private string _certificateName;
		
		private string _certificateNumber;
		
		private string _companyName;
		
		private System.Nullable<System.DateTime> _createDate;
		
		private int _id;
		
		private string _issueAuthority;
		
		private System.Nullable<System.DateTime> _issueDate;
		
		private System.Nullable<System.DateTime> _updateDate;
	}
}
