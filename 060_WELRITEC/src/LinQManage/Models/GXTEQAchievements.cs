/*
 * Holds one row of an achievements table as an object that LINQ to SQL can load, track and write
 * back, and that XmlSerializer and Json.NET can turn into text. Each column has a private field,
 * named in its Column attribute as storage, and a public property. That property's setter raises
 * PropertyChanging before the write and PropertyChanged after it, and only when the value differs.
 * Date and decimal columns are hidden from both serializers and exposed through string companions
 * instead. These format with ToString and parse back through the typed setters, so a deserialized
 * object raises the same notifications as one edited in code.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using Newtonsoft.Json;

namespace LinQManage.Models
{

    /// <summary>
    /// Maps to table welritec_eq_achievements in schema main. Implementing INotifyPropertyChanging
    /// lets the LINQ to SQL change tracker snapshot a row only when it is about to change, instead
    /// of keeping a copy of every loaded row.
    /// </summary>
    [Table(Name = "main.welritec_eq_achievements")]
    public class GXTEQAchievements : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region 属性变更通知
        /// <summary>
        /// Listeners run before the field is assigned, so they can still read the old value from
        /// the property.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Carries the public property's name, for example "CreateDate", not the column or field
        /// name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes the shared args whose property name is empty, so listeners learn that the object
        /// is about to change but not which property; with no subscribers the null check skips the
        /// call.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing notice, this builds a new args object on each call so it can carry
        /// the name the setter passes in.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// A single instance serves every object of this class because its content never varies, so
        /// no allocation is needed per change.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        #endregion

        #region 私有属性

        /// <summary>
        /// LINQ to SQL writes these fields directly when it loads a row, because each Column
        /// attribute names one as Storage, so filling an object from the database raises no change
        /// events.
        /// </summary>
        private System.Nullable<System.DateTime> _createDate;

        private System.Nullable<System.DateTime> _endTime;

        private System.Nullable<System.DateTime> _establishDate;

        /// <summary>
        /// Holds 0 until assigned; the column is marked as generated by the database on insert.
        /// </summary>
        private int _id;

        private string _partner;

        private string _projectName;

        private string _purchaser;

        private string _purchaserPhone;

        private string _purchasingUnit;

        private System.Nullable<System.DateTime> _singningDate;

        /// <summary>
        /// Nullable so that a NULL in the decimal(20,8) column stays distinct from zero.
        /// </summary>
        private System.Nullable<decimal> _singningTotal;

        private string _status;

        private System.Nullable<System.DateTime> _updateDate;

        #endregion
        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to create objects for loaded rows; every
        /// field keeps its default, so nullable columns and strings start null and ID starts at 0.
        /// </summary>
        public GXTEQAchievements()
        {
        }

        #region 属性列

        /// <summary>
        /// 数据库列 createDate
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_createDate", Name = "createDate", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::Newtonsoft.Json.JsonIgnore]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {
                // The comparison is lifted over nullables: null against null counts as equal and
                // null against a value as different, so assigning the current value, including
                // null again, raises neither event.
                if ((this._createDate != value))
                {
                    // The changing notice goes out while the field still holds the old value, then
                    // the field is written, then the changed notice follows; swapping these steps
                    // would let listeners see the new value too early.
                    this.SendPropertyChanging();
                    this._createDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        /// <summary>
        /// Serializers see this text instead of the DateTime property, under the name createDate;
        /// every read and write passes through CreateDate.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("createDate")]
        [global::Newtonsoft.Json.JsonProperty("createDate")]
        public string CreateDateStr
        {
            get
            {
                if (this.CreateDate.HasValue)
                {
                    // Formats with the current culture's general pattern, which has no fractional
                    // seconds, so a value that had them comes back without them after a round
                    // trip.
                    return this.CreateDate.ToString();
                }
                // With default settings Json.NET writes a JSON null and XmlSerializer leaves the
                // element out, so a missing date never appears as an empty string.
                return null;
            }
            set
            {
                // Null or empty text stores null; other text is parsed with the current culture
                // and throws FormatException if it is not a date, so text written under one
                // culture can fail or read differently under another. The assignment goes through
                // CreateDate, so both events fire.
                this.CreateDate = string.IsNullOrEmpty(value) ? (System.Nullable<System.DateTime>)null : System.DateTime.Parse(value);
            }
        }

        /// <summary>
        /// 数据库列 endTime
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_endTime", Name = "endTime", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::Newtonsoft.Json.JsonIgnore]
        public System.Nullable<System.DateTime> EndTime
        {
            get
            {
                return this._endTime;
            }
            set
            {
                // Same compare, notify, assign, notify sequence as CreateDate; the name passed to
                // SendPropertyChanged must match the property exactly for listeners that filter by
                // name.
                if ((this._endTime != value))
                {
                    this.SendPropertyChanging();
                    this._endTime = value;
                    this.SendPropertyChanged("EndTime");
                }
            }
        }

        [global::System.Xml.Serialization.XmlElement("endTime")]
        [global::Newtonsoft.Json.JsonProperty("endTime")]
        public string EndTimeStr
        {
            get
            {
                if (this.EndTime.HasValue)
                {
                    // Same culture-dependent formatting as CreateDateStr.
                    return this.EndTime.ToString();
                }
                return null;
            }
            set
            {
                // Empty text clears the value; text that is not a date throws before EndTime is
                // touched.
                this.EndTime = string.IsNullOrEmpty(value) ? (System.Nullable<System.DateTime>)null : System.DateTime.Parse(value);
            }
        }

        /// <summary>
        /// 数据库列 establishDate
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_establishDate", Name = "establishDate", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::Newtonsoft.Json.JsonIgnore]
        public System.Nullable<System.DateTime> EstablishDate
        {
            get
            {
                return this._establishDate;
            }
            set
            {
                // Equal values, including null to null, leave the field and events alone.
                if ((this._establishDate != value))
                {
                    this.SendPropertyChanging();
                    this._establishDate = value;
                    this.SendPropertyChanged("EstablishDate");
                }
            }
        }

        [global::System.Xml.Serialization.XmlElement("establishDate")]
        [global::Newtonsoft.Json.JsonProperty("establishDate")]
        public string EstablishDateStr
        {
            get
            {
                if (this.EstablishDate.HasValue)
                {
                    return this.EstablishDate.ToString();
                }
                return null;
            }
            set
            {
                // Parses like CreateDateStr, then goes through EstablishDate so the change is
                // tracked.
                this.EstablishDate = string.IsNullOrEmpty(value) ? (System.Nullable<System.DateTime>)null : System.DateTime.Parse(value);
            }
        }

        /// <summary>
        /// 数据库列 id
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlElement("id")]
        [global::Newtonsoft.Json.JsonProperty("id")]
        public int ID
        {
            // An int is never null, so the key is serialized directly as id, with no string
            // companion.
            get
            {
                return this._id;
            }
            // IsPrimaryKey makes this the identity LINQ to SQL uses to find the row on update and
            // delete, and IsDbGenerated leaves the value to the database on insert; with
            // AutoSync.Never SubmitChanges does not read the column back into this field.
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
        /// 数据库列 partner
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_partner", Name = "partner", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlElement("partner")]
        [global::Newtonsoft.Json.JsonProperty("partner")]
        public string Partner
        {
            get
            {
                return this._partner;
            }
            set
            {
                // Strings compare by value with !=, so assigning equal text held in another string
                // object raises no events; this setter accepts any length and leaves the
                // varchar(100) limit to the database.
                if ((this._partner != value))
                {
                    this.SendPropertyChanging();
                    this._partner = value;
                    this.SendPropertyChanged("Partner");
                }
            }
        }

        /// <summary>
        /// 数据库列 projectName
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_projectName", Name = "projectName", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlElement("projectName")]
        [global::Newtonsoft.Json.JsonProperty("projectName")]
        public string ProjectName
        {
            get
            {
                return this._projectName;
            }
            set
            {
                // Null and empty text are different values here, so switching between them raises
                // both events.
                if ((this._projectName != value))
                {
                    this.SendPropertyChanging();
                    this._projectName = value;
                    this.SendPropertyChanged("ProjectName");
                }
            }
        }

        /// <summary>
        /// 数据库列 purchaser
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_purchaser", Name = "purchaser", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlElement("purchaser")]
        [global::Newtonsoft.Json.JsonProperty("purchaser")]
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
                    this.SendPropertyChanging();
                    this._purchaser = value;
                    this.SendPropertyChanged("Purchaser");
                }
            }
        }

        /// <summary>
        /// 数据库列 purchaserPhone
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_purchaserPhone", Name = "purchaserPhone", DbType = "varchar(20)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlElement("purchaserPhone")]
        [global::Newtonsoft.Json.JsonProperty("purchaserPhone")]
        public string PurchaserPhone
        {
            get
            {
                return this._purchaserPhone;
            }
            set
            {
                // Kept as text, so leading zeros and symbols are stored exactly as given, within
                // varchar(20).
                if ((this._purchaserPhone != value))
                {
                    this.SendPropertyChanging();
                    this._purchaserPhone = value;
                    this.SendPropertyChanged("PurchaserPhone");
                }
            }
        }

        /// <summary>
        /// 数据库列 purchasingUnit
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_purchasingUnit", Name = "purchasingUnit", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlElement("purchasingUnit")]
        [global::Newtonsoft.Json.JsonProperty("purchasingUnit")]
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
                    this.SendPropertyChanging();
                    this._purchasingUnit = value;
                    this.SendPropertyChanged("PurchasingUnit");
                }
            }
        }

        /// <summary>
        /// 数据库列 singningDate
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_singningDate", Name = "singningDate", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::Newtonsoft.Json.JsonIgnore]
        public System.Nullable<System.DateTime> SingningDate
        {
            get
            {
                return this._singningDate;
            }
            set
            {
                // Same change sequence as the other columns, under the name SingningDate.
                if ((this._singningDate != value))
                {
                    this.SendPropertyChanging();
                    this._singningDate = value;
                    this.SendPropertyChanged("SingningDate");
                }
            }
        }

        [global::System.Xml.Serialization.XmlElement("singningDate")]
        [global::Newtonsoft.Json.JsonProperty("singningDate")]
        public string SingningDateStr
        {
            get
            {
                if (this.SingningDate.HasValue)
                {
                    // Same general-pattern formatting as CreateDateStr, without fractional
                    // seconds.
                    return this.SingningDate.ToString();
                }
                return null;
            }
            set
            {
                // Same parsing rules as CreateDateStr: empty means null, other text must parse
                // under the current culture.
                this.SingningDate = string.IsNullOrEmpty(value) ? (System.Nullable<System.DateTime>)null : System.DateTime.Parse(value);
            }
        }

        /// <summary>
        /// 数据库列 singningTotal
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_singningTotal", Name = "singningTotal", DbType = "decimal(20,8)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::Newtonsoft.Json.JsonIgnore]
        public System.Nullable<decimal> SingningTotal
        {
            get
            {
                return this._singningTotal;
            }
            set
            {
                // Decimal equality is numeric, so after storing 12.5 an assignment of 12.50 counts
                // as equal and raises nothing, and the field keeps the scale of the first value.
                if ((this._singningTotal != value))
                {
                    this.SendPropertyChanging();
                    this._singningTotal = value;
                    this.SendPropertyChanged("SingningTotal");
                }
            }
        }

        [global::System.Xml.Serialization.XmlElement("singningTotal")]
        [global::Newtonsoft.Json.JsonProperty("singningTotal")]
        public string SingningTotalStr
        {
            get
            {
                if (this.SingningTotal.HasValue)
                {
                    // Decimal text keeps the scale, so 12.50 prints as "12.50", using the current
                    // culture's decimal separator.
                    return this.SingningTotal.ToString();
                }
                return null;
            }
            set
            {
                // decimal.Parse uses the number style with the current culture, which allows a
                // thousands separator: "1,234.50" under a culture with comma grouping and point
                // decimals becomes 1234.50. Bad text throws FormatException, and a value beyond
                // the decimal range throws OverflowException.
                this.SingningTotal = string.IsNullOrEmpty(value) ? (System.Nullable<decimal>)null : decimal.Parse(value);
            }
        }

        /// <summary>
        /// 数据库列 status
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_status", Name = "status", DbType = "varchar(8)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlElement("status")]
        [global::Newtonsoft.Json.JsonProperty("status")]
        public string Status
        {
            get
            {
                return this._status;
            }
            set
            {
                // Compared and stored as given, with no trimming or case folding, so "A" and "a"
                // are different values.
                if ((this._status != value))
                {
                    this.SendPropertyChanging();
                    this._status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// 数据库列 updateDate
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_updateDate", Name = "updateDate", DbType = "datetime(20)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::Newtonsoft.Json.JsonIgnore]
        public System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                return this._updateDate;
            }
            set
            {
                // Setting this property raises the same notices as any other column; the class
                // assigns no value to it itself.
                if ((this._updateDate != value))
                {
                    this.SendPropertyChanging();
                    this._updateDate = value;
                    this.SendPropertyChanged("UpdateDate");
                }
            }
        }

        [global::System.Xml.Serialization.XmlElement("updateDate")]
        [global::Newtonsoft.Json.JsonProperty("updateDate")]
        public string UpdateDateStr
        {
            get
            {
                if (this.UpdateDate.HasValue)
                {
                    return this.UpdateDate.ToString();
                }
                return null;
            }
            set
            {
                // Goes through UpdateDate, so a deserialized value is tracked like one set in
                // code.
                this.UpdateDate = string.IsNullOrEmpty(value) ? (System.Nullable<System.DateTime>)null : System.DateTime.Parse(value);
            }
        }
        #endregion
    }
}
