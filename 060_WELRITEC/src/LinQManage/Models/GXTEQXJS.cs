/*
 * Maps one row of the welritec_eq_xjs table to an object that LINQ to SQL can track and that XML
 * and JSON serializers can read and write. Each stored property's setter does nothing when the new
 * value equals the old one. Otherwise it raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property's name, which is how a DataContext sees the object as edited.
 * The date columns reach serializers only through string wrappers. These format with
 * DateTime.ToString and read back with DateTime.Parse, and every write through them goes via the
 * DateTime setter and its events.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace LinQManage.Models
{
	/// <summary>
	/// Maps to the welritec_eq_xjs table. The four DateTime columns are hidden from XML and JSON,
	/// which see only the paired string properties. Those string properties have no Column
	/// attribute, so they are never stored.
	/// </summary>
	[Table(Name="main.welritec_eq_xjs")]
	public class GXTEQXJS : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Each backing field is named in its Column's Storage, so LINQ to SQL reads and writes the
		/// field directly when loading or saving rows, without running the setters or raising their
		/// events.
		/// </summary>
		private string _certificateName;
		
		private string _certificateNumber;
		
		private string _companyName;
		
		private Nullable<System.DateTime> _createDate;
		
		private int _id;
		
		private string _issueAuthority;
		
		private Nullable<System.DateTime> _issueDate;
		
		private Nullable<System.DateTime> _periodValidity;
		
		private Nullable<System.DateTime> _updateDate;
		
		public GXTEQXJS()
		{
		}
		
		[Column(Storage="_certificateName", Name="certificateName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
				// The != on strings compares contents, so assigning an equal string raises no
				// events and leaves the row unmodified.
				if ((this._certificateName != value))
				{
					// PropertyChanging fires before the field is overwritten, so a change tracker
					// listening for it can still capture the original value.
					this.SendPropertyChanging();
					this._certificateName = value;
					this.SendPropertyChanged("CertificateName");
				}
			}
		}
        
		[Column(Storage="_certificateNumber", Name="certificateNumber", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
        [XmlElement("certificateNumber")]
        [JsonProperty("certificateNumber")]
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
		
		[Column(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
        /// Reading gives null when there is no date and otherwise the current culture's general
        /// format, which has no fractional seconds, so 12:30:45.678 comes back from a round trip as
        /// 12:30:45.
        /// </summary>
        [XmlElement("createDate")]
        [JsonProperty("createDate")]
        public string CreateDateStr {
            get
            {
                if (this.CreateDate == null)
                    return null;

                return this.CreateDate.ToString();
            }
            set
            {
                // Null or empty text clears the date. Other text goes through DateTime.Parse in
                // the current culture and throws FormatException if unreadable, leaving CreateDate
                // as it was. Change events are raised as CreateDate, never CreateDateStr.
                this.CreateDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
            }
        }

		[Column(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
        [XmlIgnore]
        [JsonIgnore]
        public Nullable<System.DateTime> CreateDate
		{
			get
			{
				return this._createDate;
			}
			set
			{
				// Nullable comparison treats null against null as equal and null against a date as
				// different, so clearing an already empty date raises nothing.
				if ((this._createDate != value))
				{
					this.SendPropertyChanging();
					this._createDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		/// <summary>
		/// The database assigns the key, and AutoSync.OnInsert makes LINQ to SQL copy it back into
		/// ID after the insert.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[Column(Storage="_issueAuthority", Name="issueAuthority", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
        [XmlElement("issueDate")]
        [JsonProperty("issueDate")]
        public string IssueDateStr
        {
            get
            {
                if (this.IssueDate == null)
                    return null;

                return this.IssueDate.ToString();
            }
            set
            {
                this.IssueDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
            }
        }

		[Column(Storage="_issueDate", Name="issueDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
        [XmlIgnore]
        [JsonIgnore]
        public Nullable<System.DateTime> IssueDate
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
        /// Formatting and parsing both use the current culture, so text produced here reads back as
        /// the same date only if the culture is unchanged between writing and reading.
        /// </summary>
        [XmlElement("periodValidity")]
        [JsonProperty("periodValidity")]
        public string PeriodValidityStr
        {
            get
            {
                if (this.PeriodValidity == null)
                    return null;

                return this.PeriodValidity.ToString();
            }
            set
            {
                this.PeriodValidity = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
            }
        }

		[Column(Storage="_periodValidity", Name="periodValidity", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
        [XmlIgnore]
        [JsonIgnore]
        public Nullable<System.DateTime> PeriodValidity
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
		
        [XmlElement("updateDate")]
        [JsonProperty("updateDate")]
        public string UpdateDateStr
        {
            get
            {
                if (this.UpdateDate == null)
                    return null;

                return this.UpdateDate.ToString();
            }
            set
            {
                this.UpdateDate = string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value);
            }
        }

		[Column(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
        [XmlIgnore]
        [JsonIgnore]
        public Nullable<System.DateTime> UpdateDate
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
		/// Raised with the shared empty-name arguments, so handlers learn that something is about
		/// to change but not which property.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event is null and nothing is raised; the method is virtual,
			// so a subclass can replace or extend the notification.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A fresh argument object carries the name each setter passes, which is the C#
				// property name, not the column or serialized name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// A single static instance with an empty property name is reused by every PropertyChanging
		/// call on every object, so raising that event allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
	}
}
#pragma warning restore 1591
