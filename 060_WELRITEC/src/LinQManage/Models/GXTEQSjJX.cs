/*
 * Maps one row of a certificate table to an object that serialises the same way to the database,
 * XML and JSON. Each mapped property's setter checks for a real change, raises PropertyChanging,
 * writes its backing field and then raises PropertyChanged with the property's name. The three
 * nullable timestamps are kept out of XML and JSON. In their place, string companions carry the
 * same element names and convert with DateTime.ToString and DateTime.Parse.
 */
using System;
using System.ComponentModel;
using System.Data;
using DbLinq.Sqlite;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace LinQManage.Models
{
	/// <summary>
	/// Maps to table welritec_eq_sjjx in the SQLite "main" schema. The change events let a tracking
	/// DataContext see edits. This record has no certificate number or validity column.
	/// </summary>
	[Table(Name="main.welritec_eq_sjjx")]
	public class GXTEQSjJX : INotifyPropertyChanging, INotifyPropertyChanged
    {
		#region 外链表

		#endregion

		#region 字段
		
		/// <summary>
		/// The Column attributes' Storage values name these fields, so the mapper reads and writes
		/// them directly; renaming a field without updating its Storage string breaks the mapping.
		/// </summary>
		private string _certificateName;
		
		private string _companyName;
		
		private System.Nullable<System.DateTime> _createDate;
		
		private int _id;
		
		private string _issueAuthority;
		
		private System.Nullable<System.DateTime> _issueDate;
		
		private System.Nullable<System.DateTime> _updateDate;

		
		#endregion
    	
		public GXTEQSjJX()
		{
		}
		
		[Column(Storage="_certificateName", Name="certificateName", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		[XmlElement("certificateName")]
		[JsonProperty("certificateName")]
		public string CertificateName
		{
			get
			{
				return this._certificateName;
			}
			set
			{
				// Assigning the value already held raises no events, so the change tracker records
				// nothing for that assignment.
				if ((this._certificateName != value))
				{
					// PropertyChanging fires before the field is overwritten, so a listener can
					// still capture the old value.
					this.SendPropertyChanging();
					this._certificateName = value;
                    this.SendPropertyChanged("CertificateName");
				}
			}
		}

		[Column(Storage = "_companyName", Name = "companyName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		[XmlElement("companyName")]
		[JsonProperty("companyName")]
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
		/// This property has no Column attribute, so it is never stored in the database. It only
		/// gives XML and JSON a "createDate" element in place of the ignored DateTime property.
		/// </summary>
		[XmlElement("createDate")]
		[JsonProperty("createDate")]	
		public String CreateDateStr
		{
			get
			{
				if (this.CreateDate.HasValue)
					return this.CreateDate.ToString();
				return null;
			}
			set
			{
				// Null or "" clears the date. Any other text that DateTime.Parse rejects throws a
				// FormatException, and CreateDate keeps its previous value.
				this.CreateDate = string.IsNullOrEmpty(value)?(Nullable<DateTime>)null : DateTime.Parse(value);
			}
		}	
		
		
		[Column(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		[XmlIgnore]
		[JsonIgnore]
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
		/// The database assigns the key on insert. AutoSync.OnInsert tells the mapper to copy
		/// the generated value back into ID afterwards.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		[XmlElement("id")]
		[JsonProperty("id")]
		public int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				// Setting the same key again raises no events. The mapper uses this setter path
				// after an insert, when it copies the generated key back.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
					
				}
			}
		}

		[Column(Storage="_issueAuthority", Name="issueAuthority", DbType="varchar(8)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		[XmlElement("issueAuthority")]
		[JsonProperty("issueAuthority")]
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
		/// This follows the same pattern as CreateDateStr: it has no database column and converts
		/// in both directions under the current culture.
		/// </summary>
		[XmlElement("issueDate")]
		[JsonProperty("issueDate")]
		public String IssueDateStr
		{
			get
			{
				if (this.IssueDate.HasValue)
					return this.IssueDate.ToString();
				return null;
			}
			set
			{
				// Null or "" stores null; text that cannot be parsed throws and leaves IssueDate
				// unchanged.
				this.IssueDate = string.IsNullOrEmpty(value) ? (Nullable<DateTime>)null : DateTime.Parse(value);
			}
		}
		
		[Column(Storage="_issueDate", Name="issueDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		[XmlIgnore]
		[JsonIgnore]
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
		/// This gives XML and JSON an "updateDate" element; the database reads and writes
		/// UpdateDate directly.
		/// </summary>
		[XmlElement("updateDate")]
		[JsonProperty("updateDate")]
		public String UpdateDateStr
		{
			get
			{
				if (this.UpdateDate.HasValue)
					return this.UpdateDate.ToString();
				return null;
			}
			set
			{
				this.UpdateDate = string.IsNullOrEmpty(value) ? (Nullable<DateTime>)null : DateTime.Parse(value);
			}
		}
		
		[Column(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		[XmlIgnore]
		[JsonIgnore]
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
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every call passes the same shared arguments with an empty property name. Listeners
		/// therefore learn only that some property is about to change, not which one.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
				this.PropertyChanging(this, GXTEQSjJX.emptyChangingEventArgs);
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this allocates new arguments on each call, because it has
		/// to carry the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}


        
        /// <summary>
        /// This static instance is shared by every object and every SendPropertyChanging call.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs("");
	}
	
	
}
