/*
 * Holds one row of the material budget table as stored values: identifiers, code, name,
 * specification, unit, quantity, prices, total, delivery and origin details, settlement price and
 * difference. No value is computed from another, so TOTAL and DIFF_MONEY hold whatever the caller
 * assigns. MATERIAL_SUMMARY_ID and Guid share one field, and only MATERIAL_SUMMARY_ID is written
 * by XML serialization. The full constructor fills seventeen properties through their setters, and
 * the shorter one chains to it with null for PRODUCTION_PLACE, MANUFACTOR and SETTLE_PRICE.
 */
using System;
using WELRITEC.BaseModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 材料预算单元格模型数据
    /// </summary>
    [Serializable]
    public class Material : BillBase
    {
        private string provider;
        /// <summary>
        /// 供应商
        /// </summary>
        public string PROVIDER
        {
            get { return provider; }
            set { provider = value; }
        }
        /// <summary>
        /// The setter takes any string; nothing here limits DATA_TYPE to the values its summary
        /// lists.
        /// </summary>
        private string type;
        /// <summary>
        /// 暂估价(0表示否，1表示是）
        /// </summary>
        public string DATA_TYPE
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Backs IS_ZGJ, which is stored apart from DATA_TYPE, so setting one never changes the
        /// other.
        /// </summary>
        private string iszgj;
        public string IS_ZGJ
        {
            get { return iszgj; }
            set { iszgj = value; }
        }

        private string kind;
        public string KIND
        {
            get { return kind; }
            set { kind = value; }
        }

        private string projectID;
        /// <summary>
        /// 标段ID
        /// </summary>
        public string PROJECT_ID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        /// <summary>
        /// SORT_NO is an int that defaults to 0, while DISP_NO is a separate string that stays null
        /// until set.
        /// </summary>
        private int sortId;
        /// <summary>
        /// 序号
        /// </summary>
        public int SORT_NO
        {
            get { return sortId; }
            set { sortId = value; }
        }

        /// <summary>
        /// Shared by MATERIAL_SUMMARY_ID and Guid, so both always return the same value.
        /// </summary>
        private string id;
        /// <summary>
        /// 材料ID
        /// </summary>
        public string MATERIAL_SUMMARY_ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Guid
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        /// <summary>
        /// 编码
        /// </summary>
        private string code;
        public string MATERIAL_CODE
        {
            get { return code; }
            set { code = value; }
        }
        /// <summary>
        /// 材料名称
        /// </summary>
        private string name;
        public string MATERIAL_NAME
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        private string specification;
        public string SPECIFICATION
        {
            get { return specification; }
            set { specification = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        private string unit;
        public string UNIT
        {
            get { return unit; }
            set { unit = value; }
        }
        /// <summary>
        /// 合价
        /// </summary>
        private double? total;
        /// <summary>
        /// Not derived from QUANTITY and PRICE: setting QUANTITY to 2 and PRICE to 3 leaves TOTAL
        /// null until 6 or another value is assigned.
        /// </summary>
        public double? TOTAL
        {
            get { return total;}
            set { total = value; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        private string disp_no;
        public string DISP_NO
        {
            get { return disp_no; }
            set { disp_no = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        private double? quantity;
        public double? QUANTITY
        {
            get { return quantity; }
            set { quantity = value; }
        }
        /// <summary>
        /// 单价
        /// </summary>
        private double? price;
        public double? PRICE
        {
            get { return price; }
            set { price = value; }
        }

        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// ZLDJ and SDSJ are strings, unlike PRICE and SETTLE_PRICE, so any numeric use needs
        /// parsing by the caller.
        /// </summary>
        private string zldj;
        /// <summary>
        /// 装料单价
        /// </summary>
        public string ZLDJ
        {
            get { return zldj; }
            set { zldj = value; }
        }
        private string sdsj;
        /// <summary>
        /// 试点价
        /// </summary>
        public string SDSJ
        {
            get { return sdsj; }
            set { sdsj = value; }
        }

        private string place;
        /// <summary>
        /// 交货地点
        /// </summary>
        public string DELIVERY_PLACE
        {
            get { return place; }
            set { place = value; }
        }

        private string production_place;
        /// <summary>
        /// 厂家
        /// </summary>
        public string PRODUCTION_PLACE
        {
            // The full constructor fills this from its _production_place argument, and MANUFACTOR
            // from _manufactor.
            get { return production_place; }
            set { production_place = value; }
        }

        private string manufactor;
        /// <summary>
        /// 产地
        /// </summary>
        public string MANUFACTOR
        {
            get { return manufactor; }
            set { manufactor = value; }
        }
        private double? settle_price;
        /// <summary>
        /// 裁决价
        /// </summary>
        public double? SETTLE_PRICE
        {
            get { return settle_price; }
            set { settle_price = value; }
        }
        /// <summary>
        /// 差额
        /// </summary>
        public double? DIFF_MONEY
        {
            // Stored only; it is not computed from SETTLE_PRICE and PRICE, and no constructor sets
            // it.
            get;
            set;
        }
        /// <summary>
        /// 数据来源类型，1效验合格数据；2材料材料导入
        /// </summary>
        public int? DATASOURCE
        {
            // Nullable, so null means no source was recorded; neither constructor assigns it.
            get;
            set;
        }
        /// <summary>
        /// 是否作废
        /// </summary>
        public int? ISJUDGE
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves every property at its default of null or 0; XML deserialization needs this public
        /// parameterless constructor.
        /// </summary>
        public Material()
        {

        }
        /// <summary>
        /// PROVIDER, DATA_TYPE, IS_ZGJ, KIND, PROJECT_ID, DIFF_MONEY, DATASOURCE and ISJUDGE are
        /// not parameters and stay at their defaults.
        /// </summary>
        public Material
            (
            int _sort_id,
            string _id,
            string _code,
            string _name,
            string _specifications,
            string _units,
            double? _totals,
            string _disp,
            double? _quantity,
            double? _price,
            string _remark,
            string _zldj,
            string _sdsj,
            string _place,
            string _production_place,
            string _manufactor,
            double? settle_price
            )
        {
            SORT_NO = _sort_id;
            // Writing through MATERIAL_SUMMARY_ID also sets Guid, since both use one field.
            MATERIAL_SUMMARY_ID = _id;
            MATERIAL_CODE = _code;
            MATERIAL_NAME = _name;
            SPECIFICATION = _specifications;
            UNIT = _units;
            TOTAL = _totals;
            DISP_NO = _disp;
            QUANTITY = _quantity;
            PRICE = _price;
            REMARK = _remark;
            ZLDJ = _zldj;
            SDSJ = _sdsj;
            DELIVERY_PLACE = _place;
            PRODUCTION_PLACE = _production_place;
            MANUFACTOR = _manufactor;
            SETTLE_PRICE = settle_price;
        }

        /// <summary>
        /// 构造函数（不含产地、厂家和结算价）
        /// </summary>
        public Material(int _sort_id, string _id, string _code, string _name, string _specifications,
            string _units, double? _totals, string _disp, double? _quantity, double? _price,
            string _remark, string _zldj, string _sdsj, string _place)
            : this(_sort_id, _id, _code, _name, _specifications, _units, _totals, _disp, _quantity, _price, _remark, _zldj, _sdsj, _place, null, null, null)
        {
        }
    }
}
