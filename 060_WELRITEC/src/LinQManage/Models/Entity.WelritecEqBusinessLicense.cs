/*
 * Defines a data entity whose fields map one-to-one to columns of a database table through LINQ to
 * SQL attributes, and which doubles as an XML and JSON data transfer shape. Each mapped property's
 * setter first compares the incoming value with its backing field, and only on a difference raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property's own name.
 * Date and decimal columns are hidden from both serializers and exposed instead through string
 * companion properties that format on read and parse on write, routing every parsed value back
 * through the typed setter so notifications still fire.
 */
namespace LinQManage.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Every mapped column uses AutoSync.Never, and only ID is marked as key and database
    /// generated, so values written by the database are not copied back into an instance after a
    /// submit.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.welritec_eq_businessLicense")]
    public class WelritecEqBusinessLicense : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance is passed to every PropertyChanging raise, whichever setter
        /// triggered it, so no allocation happens per change and the argument does not identify the
        /// property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");

        /// <summary>
        /// Each backing field is named in a column's Storage setting, so LINQ to SQL fills it
        /// directly when loading a row, bypassing the setters and raising no change events.
        /// </summary>
        private string _businessScope;
        
        private System.Nullable<System.DateTime> _busnissTermEndtDate;
        
        private System.Nullable<System.DateTime> _busnissTermStartDate;
        
        private string _companyAddress;
        
        private string _companyName;
        
        private string _companyType;
        
        private System.Nullable<System.DateTime> _createDate;
        
        private System.Nullable<System.DateTime> _establishDate;
        
        /// <summary>
        /// Holds 0 from construction until a database-generated key is stored here, because the
        /// column is not synced back automatically.
        /// </summary>
        private int _id;
        
        private string _isInAreaEnterprises;
        
        private string _legalRepresentative;
        
        private System.Nullable<decimal> _registerCapital;
        
        private string _registerInstitution;
        
        private string _registerNumber;
        
        private System.Nullable<System.DateTime> _updateDate;

        /// <summary>
        /// Leaves every field at its default: all strings and nullable columns null, ID 0.
        /// </summary>
        public WelritecEqBusinessLicense()
        {
        }
        

        /// <summary>
        /// The varchar lengths in DbType are used by LINQ to SQL when it creates the table; the
        /// setter does not check string length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessScope", Name="businessScope", DbType="varchar(1000)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlElement("businessScope")]
        [JsonProperty("businessScope")]
        public string BusinessScope
        {
            get
            {
                return this._businessScope;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string, or null over
                // null, changes nothing and raises no events.
                if ((this._businessScope != value))
                {
                    // PropertyChanging is raised before the field is written so a listener such as
                    // the LINQ to SQL change tracker can capture the old state; moving it after
                    // the assignment would lose the original values.
                    this.SendPropertyChanging();
                    this._businessScope = value;
                    this.SendPropertyChanged("BusinessScope");
                }
            }
        }
        
        /// <summary>
        /// Stands in for BusnissTermEndtDate in XML and JSON output under the column's element
        /// name, since the typed property is ignored by both serializers; it has no column mapping
        /// and no field of its own.
        /// </summary>
        [XmlElement("busnissTermEndtDate")]
        [Newtonsoft.Json.JsonProperty("busnissTermEndtDate")]
        public string BusnissTermEndtDateStr
        {
            get
            {
                // Nullable ToString on a value uses the current culture's default date and time
                // format, so the same date can serialize differently on machines with different
                // cultures.
                if (this.BusnissTermEndtDate != null)
                    return this.BusnissTermEndtDate.ToString();
                else
                    return null;
            }
            set
            {
                // Null or empty input clears the date to null; any other text goes through
                // DateTime.Parse with the current culture, throws FormatException when unreadable,
                // and assigns through the typed setter so change events fire.
                this.BusnissTermEndtDate = string.IsNullOrEmpty(value) ? default(DateTime?) : DateTime.Parse(value);
            }

        }

        /// <summary>
        /// Mapped to the database but hidden from XML and JSON, which see only the string companion
        /// above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_busnissTermEndtDate", Name="busnissTermEndtDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> BusnissTermEndtDate
        {
            get
            {
                return this._busnissTermEndtDate;
            }
            set
            {
                // The lifted != on nullables treats null and null as equal and null against any
                // date as unequal, so clearing an already empty date raises nothing.
                if ((this._busnissTermEndtDate != value))
                {
                    this.SendPropertyChanging();
                    this._busnissTermEndtDate = value;
                    this.SendPropertyChanged("BusnissTermEndtDate");
                }
            }
        }

        /// <summary>
        /// Same string bridge as the end date: null out for no value, null or empty in to clear,
        /// and DateTime.Parse otherwise.
        /// </summary>
        [XmlElement("busnissTermStartDate")]
        [Newtonsoft.Json.JsonProperty("busnissTermStartDate")]
        public string BusnissTermStartDateStr
        {
            get
            {
                if (this.BusnissTermStartDate != null)
                    return this.BusnissTermStartDate.ToString();
                else
                    return null;
            }
            set
            {
                this.BusnissTermStartDate = string.IsNullOrEmpty(value) ? default(DateTime?) : DateTime.Parse(value);
            }

        }

        /// <summary>
        /// Typed start date used by LINQ to SQL; serializers read and write it only through
        /// BusnissTermStartDateStr.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_busnissTermStartDate", Name="busnissTermStartDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<System.DateTime> BusnissTermStartDate
        {
            get
            {
                return this._busnissTermStartDate;
            }
            set
            {
                if ((this._busnissTermStartDate != value))
                {
                    this.SendPropertyChanging();
                    this._busnissTermStartDate = value;
                    this.SendPropertyChanged("BusnissTermStartDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyAddress", Name="companyAddress", DbType="varchar(200)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlElement("companyAddress")]
        [Newtonsoft.Json.JsonProperty("companyAddress")]
        public string CompanyAddress
        {
            get
            {
                return this._companyAddress;
            }
            set
            {
                if ((this._companyAddress != value))
                {
                    this.SendPropertyChanging();
                    this._companyAddress = value;
                    this.SendPropertyChanged("CompanyAddress");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyName", Name="companyName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlElement("companyName")]
        [Newtonsoft.Json.JsonProperty("companyName")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyType", Name="companyType", DbType="varchar(50)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlElement("companyType")]
        [Newtonsoft.Json.JsonProperty("companyType")]
        public string CompanyType
        {
            get
            {
                return this._companyType;
            }
            set
            {
                if ((this._companyType != value))
                {
                    this.SendPropertyChanging();
                    this._companyType = value;
                    this.SendPropertyChanged("CompanyType");
                }
            }
        }

        /// <summary>
        /// String form of CreateDate for serialization; nothing in this class fills the date
        /// automatically, so it stays null unless a caller or a loaded row sets it.
        /// </summary>
        [XmlElement("createDate")]
        [Newtonsoft.Json.JsonProperty("createDate")]
        public string CreateDateStr
        {
            get
            {
                if (this.CreateDate != null)
                    return this.CreateDate.ToString();
                else
                    return null;
            }
            set
            {
                // Parsing failures surface as exceptions to whoever deserializes or assigns the
                // string, before the typed setter is reached.
                this.CreateDate = string.IsNullOrEmpty(value) ? default(DateTime?) : DateTime.Parse(value);
            }

        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createDate", Name="createDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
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
        /// String form of EstablishDate, following the same null and parse rules as the other date
        /// companions.
        /// </summary>
        [XmlElement("establishDate")]
        [Newtonsoft.Json.JsonProperty("establishDate")]
        public string EstablishDateStr
        {
            get
            {
                if (this.EstablishDate != null)
                    return this.EstablishDate.ToString();
                else
                    return null;
            }
            set
            {
                this.EstablishDate = string.IsNullOrEmpty(value) ? default(DateTime?) : DateTime.Parse(value);
            }

        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_establishDate", Name="establishDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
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
                    this.SendPropertyChanging();
                    this._establishDate = value;
                    this.SendPropertyChanged("EstablishDate");
                }
            }
        }

        /// <summary>
        /// ID is the only key column and is generated by the database on insert; with
        /// AutoSync.Never the generated value is not read back after a submit. CanBeNull=false fits
        /// a non-nullable int, which defaults to 0 before a key exists.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCode]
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
                // Unlike the nullable columns, an int comparison cannot see null, so resetting ID
                // to 0 on a new instance raises no events.
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isInAreaEnterprises", Name="isInAreaEnterprises", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlElement("isInAreaEnterprises")]
        [Newtonsoft.Json.JsonProperty("isInAreaEnterprises")]
        public string IsInAreaEnterprises
        {
            get
            {
                return this._isInAreaEnterprises;
            }
            set
            {
                if ((this._isInAreaEnterprises != value))
                {
                    this.SendPropertyChanging();
                    this._isInAreaEnterprises = value;
                    this.SendPropertyChanged("IsInAreaEnterprises");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_legalRepresentative", Name="legalRepresentative", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlElement("legalRepresentative")]
        [Newtonsoft.Json.JsonProperty("legalRepresentative")]
        public string LegalRepresentative
        {
            get
            {
                return this._legalRepresentative;
            }
            set
            {
                if ((this._legalRepresentative != value))
                {
                    this.SendPropertyChanging();
                    this._legalRepresentative = value;
                    this.SendPropertyChanged("LegalRepresentative");
                }
            }
        }

        /// <summary>
        /// String bridge for the decimal capital: a value is formatted with the current culture,
        /// for example 1500.5m giving "1500.5" under a culture whose decimal separator is a period.
        /// </summary>
        [XmlElement("registerCapital")]
        [Newtonsoft.Json.JsonProperty("registerCapital")]
        public string RegisterCapitalStr
        {
            get
            {
                if (this.RegisterCapital != null)
                    return this.RegisterCapital.ToString();
                else
                    return null;
            }
            set
            {
                // Null or empty clears the value; otherwise decimal.Parse uses the current
                // culture, throws FormatException on unreadable text and OverflowException outside
                // decimal's range, for example "12,5" in a period-separator culture parses as 125.
                this.RegisterCapital = string.IsNullOrEmpty(value) ? default(decimal?) : decimal.Parse(value);
            }

        }

        /// <summary>
        /// decimal(20,8) allows 20 digits with 8 after the point, leaving 12 before it; the setter
        /// does not check this range, and the database decides what happens to values outside it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_registerCapital", Name="registerCapital", DbType="decimal(20,8)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlIgnore]
        [JsonIgnore]
        public System.Nullable<decimal> RegisterCapital
        {
            get
            {
                return this._registerCapital;
            }
            set
            {
                // Lifted comparison again: null replacing null, or an equal amount such as 10m
                // replacing 10.00m, is treated as no change because decimal equality ignores
                // trailing zeros.
                if ((this._registerCapital != value))
                {
                    this.SendPropertyChanging();
                    this._registerCapital = value;
                    this.SendPropertyChanged("RegisterCapital");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_registerInstitution", Name="registerInstitution", DbType="varchar(100)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlElement("registerInstitution")]
        [Newtonsoft.Json.JsonProperty("registerInstitution")]
        public string RegisterInstitution
        {
            get
            {
                return this._registerInstitution;
            }
            set
            {
                if ((this._registerInstitution != value))
                {
                    this.SendPropertyChanging();
                    this._registerInstitution = value;
                    this.SendPropertyChanged("RegisterInstitution");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_registerNumber", Name="registerNumber", DbType="varchar(50)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [XmlElement("registerNumber")]
        [Newtonsoft.Json.JsonProperty("registerNumber")]
        public string RegisterNumber
        {
            get
            {
                return this._registerNumber;
            }
            set
            {
                if ((this._registerNumber != value))
                {
                    this.SendPropertyChanging();
                    this._registerNumber = value;
                    this.SendPropertyChanged("RegisterNumber");
                }
            }
        }

        /// <summary>
        /// String form of UpdateDate for serialization; like CreateDate it is not stamped by this
        /// class on change.
        /// </summary>
        [XmlElement("updateDate")]
        [Newtonsoft.Json.JsonProperty("updateDate")]
        public string UpdateDateStr
        {
            get
            {
                if (this.UpdateDate != null)
                    return this.UpdateDate.ToString();
                else
                    return null;
            }
            set
            {
                this.UpdateDate = string.IsNullOrEmpty(value) ? default(DateTime?) : DateTime.Parse(value);
            }

        }

        /// <summary>
        /// Hidden from serializers like the other typed dates, and only kept in step with the
        /// database through explicit assignment or a reload.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateDate", Name="updateDate", DbType="datetime(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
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

        /// <summary>
        /// Raised before any mapped property's value changes, always with the shared argument
        /// object, so subscribers cannot tell from it which property is changing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised after a mapped property changes, carrying the exact property name passed by its
        /// setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so a derived class can intercept or extend change notification; with no
        /// subscribers it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates a fresh argument per call because each carries its own name; the literal names
        /// in the setters must match the property names for bound listeners to react.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Handlers run synchronously on the setter's thread, so an exception thrown by a
                // handler propagates out of the property assignment after the field has already
                // been updated.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
