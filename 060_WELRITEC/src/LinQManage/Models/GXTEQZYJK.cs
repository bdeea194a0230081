/*
 * Maps one row of the main.welritec_eq_zyjk table to an object that reports its own changes and
 * can be written to XML and JSON. Each mapped setter compares the new value with its field, and
 * only when they differ raises PropertyChanging, assigns the field, then raises PropertyChanged
 * with the property name. The two nullable date columns are hidden from both serializers. String
 * twins of those properties carry the dates instead, and their setters parse text back through the
 * same notifying setters. The creation and update stamps stay plain text.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace LinQManage.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_zyjk")]
	public class GXTEQZYJK : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Every PropertyChanging event is sent with this one shared instance, so listeners get an
		/// empty property name and cannot tell which property is about to change; only
		/// PropertyChanged carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private string _certificateName;

		private string _certificateNumber;

		private string _companyName;

		/// <summary>
		/// The creation and update stamps are varchar(20) text, not dates, so the database sorts
		/// and compares them as strings, and nothing here checks their format.
		/// </summary>
		private string _createDate;

		private int _id;

		private string _issueAuthority;

		private System.Nullable<System.DateTime> _issueDate;

		private System.Nullable<System.DateTime> _periodValidity;

		private string _updateDate;

		public GXTEQZYJK()
		{
		}

		/// <summary>
		/// AutoSync.Never tells the context not to read this column back after an insert or update;
		/// every column in this class has the same setting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateName", Name="certificateName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Xml.Serialization.XmlElement("certificateName")]
		[Newtonsoft.Json.JsonProperty("certificateName")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string CertificateName
		{
			get
			{
				return this._certificateName;
			}
			set
			{
				// String != compares content, so assigning an equal string, or null over null,
				// raises no events; every mapped setter has the same guard.
				if ((this._certificateName != value))
				{
					// PropertyChanging fires before the field is overwritten, so a listener can
					// still read the old value; PropertyChanged fires afterwards, when the new
					// value is visible.
					this.SendPropertyChanging();
					this._certificateName = value;
                    this.SendPropertyChanged("CertificateName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificateNumber", Name="certificateNumber", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Xml.Serialization.XmlElement("certificateNumber")]
		[Newtonsoft.Json.JsonProperty("certificateNumber")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Xml.Serialization.XmlElement("companyName")]
		[Newtonsoft.Json.JsonProperty("companyName")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Xml.Serialization.XmlElement("createDate")]
		[Newtonsoft.Json.JsonProperty("createDate")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string CreateDate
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
		/// The database generates this primary key, and the column is never null; a newly
		/// constructed object holds 0 until a value is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Xml.Serialization.XmlElement("id")]
		[Newtonsoft.Json.JsonProperty("id")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueAuthority", Name="issueAuthority", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Xml.Serialization.XmlElement("issueAuthority")]
		[Newtonsoft.Json.JsonProperty("issueAuthority")]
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

		/// <summary>
		/// Both serializers skip this typed property, and IssueDateStr writes the value under the
		/// name issueDate, so the serialized form is text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issueDate", Name="issueDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Xml.Serialization.XmlIgnore()]
		[Newtonsoft.Json.JsonIgnore]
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
		/// <summary>
		/// This property has no column attribute, so it maps to no column; it only converts to and
		/// from IssueDate.
		/// </summary>
		[global::System.Xml.Serialization.XmlElement("issueDate")]
		[Newtonsoft.Json.JsonProperty("issueDate")]
		public string IssueDateStr
		{
			get
			{
				// ToString formats the date with the current culture, so the text depends on the
				// machine's settings; a missing date gives null rather than an empty string.
				if (this.IssueDate.HasValue)
					return this.IssueDate.ToString();
				else
					return null;
			}
			set
			{
				System.DateTime? issueDate;
				// Null and empty text both clear the date; any other text goes through
				// DateTime.Parse, which also uses the current culture and throws FormatException
				// on text it cannot read, leaving IssueDate unchanged.
				if (string.IsNullOrEmpty(value))
				{
					issueDate = null;
				}
				else
					issueDate = DateTime.Parse(value);

				// Assigning through the property rather than the field keeps the equality guard
				// and both events in effect.
				this.IssueDate = issueDate;
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_periodValidity", Name="periodValidity", DbType="datetime(20)", AutoSync=AutoSync.Never)]
		[global::System.Xml.Serialization.XmlIgnore()]
		[Newtonsoft.Json.JsonIgnore]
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
		/// <summary>
		/// Works like IssueDateStr for PeriodValidity: text out in the culture's format, null or
		/// empty text clears the date, and other text is parsed, which may throw before anything
		/// changes.
		/// </summary>
		[global::System.Xml.Serialization.XmlElement("periodValidity")]
		[Newtonsoft.Json.JsonProperty("periodValidity")]
		public string PeriodValidityStr
		{
			get
			{
				if (this.PeriodValidity.HasValue)
					return this.PeriodValidity.ToString();
				else
					return null;
			}
			set
			{
				System.DateTime? periodValidity;
				if (string.IsNullOrEmpty(value))
				{
					periodValidity = null;
				}
				else
					periodValidity = DateTime.Parse(value);

				this.PeriodValidity = periodValidity;
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Xml.Serialization.XmlElement("updateDate")]
		[Newtonsoft.Json.JsonProperty("updateDate")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string UpdateDate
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

		protected virtual void SendPropertyChanging()
		{
			// The delegate is copied to a local before the null check, so a handler removed on
			// another thread between the check and the call cannot cause a null reference.
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
