/*
 * Holds one goods line as an object that LINQ to SQL can load, track and save, with the same
 * field, notification and serializer layout as the achievements entity. Column names use
 * underscores, and the XML and JSON names copy them while the C# properties use Pascal case. The
 * amount and both dates are serialized only through string companions, which format with ToString
 * and parse with the current culture. Those companions write back through the typed setters so
 * that changes are tracked.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LinQManage.Models
{

    /// <summary>
    /// Goods lines map to table welritec_eq_achievements_goods in schema main. They use the same
    /// change-tracking and text-serialization pattern as GXTEQAchievements.
    /// </summary>
    [Table(Name = "main.welritec_eq_achievements_goods")]
    public class GXTEQAchievementsGoods : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region 属性变更通知
        /// <summary>
        /// Listeners run before the field changes, while the property still returns the old value.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the shared args with an empty property name; the null check skips the call when
        /// nobody has subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds fresh args each time because the name differs per property.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One instance serves every goods object, since its only content is the empty name.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        #endregion

        #region 私有属性

        /// <summary>
        /// Filled directly by LINQ to SQL through the Storage mapping, so loading a row raises no
        /// events.
        /// </summary>
        private System.Nullable<System.DateTime> _createDate;

        /// <summary>
        /// Nullable so that a NULL amount stays distinct from zero.
        /// </summary>
        private System.Nullable<decimal> _goodsAmount;

        private string _goodsName;

        private string _goodsUnit;

        /// <summary>
        /// Holds 0 until assigned; the database generates the value on insert.
        /// </summary>
        private int _id;

        private string _performanceID;

        private System.Nullable<System.DateTime> _updateDate;

        #endregion
        /// <summary>
        /// Parameterless constructor for LINQ to SQL materialization; every field keeps its
        /// default.
        /// </summary>
        public GXTEQAchievementsGoods()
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
                // The lifted nullable comparison treats null and null as equal, so re-assigning
                // the same value raises nothing.
                if ((this._createDate != value))
                {
                    this.SendPropertyChanging();
                    this._createDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        /// <summary>
        /// Exposes CreateDate as text under createDate, formatted with the current culture's
        /// general pattern.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("createDate")]
        [global::Newtonsoft.Json.JsonProperty("createDate")]
        public string CreateDateStr
        {
            get
            {
                if (this.CreateDate.HasValue)
                {
                    return this.CreateDate.ToString();
                }
                return null;
            }
            set
            {
                // Empty or null text stores null; other text must parse as a date under the
                // current culture or a FormatException is thrown.
                this.CreateDate = string.IsNullOrEmpty(value) ? (System.Nullable<System.DateTime>)null : System.DateTime.Parse(value);
            }
        }

        /// <summary>
        /// 数据库列 goods_amount
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_goodsAmount", Name = "goods_amount", DbType = "decimal(20,8)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::Newtonsoft.Json.JsonIgnore]
        public System.Nullable<decimal> GoodsAmount
        {
            get
            {
                return this._goodsAmount;
            }
            set
            {
                // Numeric equality: 3 and 3.00 count as equal, so the second assignment is skipped
                // and the field keeps the scale of the first value.
                if ((this._goodsAmount != value))
                {
                    this.SendPropertyChanging();
                    this._goodsAmount = value;
                    this.SendPropertyChanged("GoodsAmount");
                }
            }
        }

        /// <summary>
        /// The XML and JSON name goods_amount copies the column name, not the property name.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("goods_amount")]
        [global::Newtonsoft.Json.JsonProperty("goods_amount")]
        public string GoodsAmountStr
        {
            get
            {
                if (this.GoodsAmount.HasValue)
                {
                    // Keeps the decimal's scale and the current culture's separator, so 3.00
                    // prints as "3.00".
                    return this.GoodsAmount.ToString();
                }
                return null;
            }
            set
            {
                // decimal.Parse with the current culture accepts group separators, for example
                // "1,000.5" becomes 1000.5 under comma grouping; bad text throws.
                this.GoodsAmount = string.IsNullOrEmpty(value) ? (System.Nullable<decimal>)null : decimal.Parse(value);
            }
        }

        /// <summary>
        /// 数据库列 goods_name
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_goodsName", Name = "goods_name", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlElement("goods_name")]
        [global::Newtonsoft.Json.JsonProperty("goods_name")]
        public string GoodsName
        {
            get
            {
                return this._goodsName;
            }
            set
            {
                // Strings compare by value; the varchar(100) limit is left to the database.
                if ((this._goodsName != value))
                {
                    this.SendPropertyChanging();
                    this._goodsName = value;
                    this.SendPropertyChanged("GoodsName");
                }
            }
        }

        /// <summary>
        /// 数据库列 goods_unit
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_goodsUnit", Name = "goods_unit", DbType = "varchar(10)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlElement("goods_unit")]
        [global::Newtonsoft.Json.JsonProperty("goods_unit")]
        public string GoodsUnit
        {
            get
            {
                return this._goodsUnit;
            }
            set
            {
                // Any length passes this setter, though the column is varchar(10).
                if ((this._goodsUnit != value))
                {
                    this.SendPropertyChanging();
                    this._goodsUnit = value;
                    this.SendPropertyChanged("GoodsUnit");
                }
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
            get
            {
                return this._id;
            }
            set
            {
                // Primary key and database-generated; with AutoSync.Never SubmitChanges does not
                // copy the generated value back into this field.
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// 数据库列 performanceId
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_performanceID", Name = "performanceId", DbType = "varchar(32)", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Xml.Serialization.XmlElement("performanceId")]
        [global::Newtonsoft.Json.JsonProperty("performanceId")]
        public string PerformanceID
        {
            get
            {
                return this._performanceID;
            }
            set
            {
                // Stored as a string of up to 32 characters in the performanceId column; the
                // property raises events under the name PerformanceID.
                if ((this._performanceID != value))
                {
                    this.SendPropertyChanging();
                    this._performanceID = value;
                    this.SendPropertyChanged("PerformanceID");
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
                // Same compare, notify, assign, notify order as the other columns.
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
                // Parses like CreateDateStr and goes through UpdateDate so the change is tracked.
                this.UpdateDate = string.IsNullOrEmpty(value) ? (System.Nullable<System.DateTime>)null : System.DateTime.Parse(value);
            }
        }
        #endregion
    }
}
