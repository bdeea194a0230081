/*
 * Holds one row of the measure fee table: identifiers, name, code, unit, quantity, price, a split
 * into labour, material and machinery fees, management fee, formula amount, rate, calculation
 * base, adjustments and remark. All values are stored as given, and TOTAL is never summed from the
 * fee parts or from QUANTITY and PRICE. MEASURE_TABLE_ID and Guid share one field, and Guid and
 * SheetName are skipped by XML serialization. The full constructor fills twenty-two properties,
 * and the shorter one chains to it with null for ZGJ, RATE_ADJUST and TOTAL_ADJUST.
 */
using System;
using WELRITEC.BaseModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 措施费构成模型信息
    /// </summary>
    [Serializable]
    public class Measure : BillBase
    {
        /// <summary>
        /// CSHZMLB and KIND are plain strings that no constructor sets.
        /// </summary>
        private string cshzmlb;
        public string CSHZMLB
        {
            get { return cshzmlb; }
            set { cshzmlb = value; }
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
        /// Shared by MEASURE_TABLE_ID and Guid, so a change made through either is seen by both.
        /// </summary>
        private string measureId;
        /// <summary>
        /// 单位编号表ID
        /// </summary>
        public string MEASURE_TABLE_ID
        {
            get { return measureId; }
            set { measureId = value; }
        }

        /// <summary>
        /// Guid
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
        {
            get
            {
                return measureId;
            }
            set
            {
                measureId = value;
            }
        }

        /// <summary>
        /// An int sort key defaulting to 0, kept apart from the string DISP_NO.
        /// </summary>
        private int sortNo;
        /// <summary>
        /// 序号
        /// </summary>
        public int SORT_NO
        {
            get { return sortNo; }
            set { sortNo = value; }
        }
        private string name;
        /// <summary>
        /// 措施项目
        /// </summary>
        public string MEASURE_NAME
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// For example, RFEE 10, CFEE 20 and JFEE 5 leave TOTAL null unless 35 or another amount is
        /// assigned.
        /// </summary>
        private double? total;
        /// <summary>
        /// 金额
        /// </summary>
        public double? TOTAL
        {
            get { return total; }
            set { total = value; }
        }

        private string disp_no;
        /// <summary>
        /// 序号字段
        /// </summary>
        public string DISP_NO
        {
            get { return disp_no; }
            set { disp_no = value; }
        }
        /// <summary>
        /// 编码
        /// </summary>
        private string code;
        public string MEASURE_CODE
        {
            get { return code; }
            set { code = value; }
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
        /// 数量
        /// </summary>
        private double? quantity;
        public double? QUANTITY
        {
            get { return quantity;}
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
        /// <summary>
        /// 人工费
        /// </summary>
        private double? rfee;
        /// <summary>
        /// RFEE, CFEE and JFEE are independent nullable amounts; nothing here treats a null part as
        /// 0.
        /// </summary>
        public double? RFEE
        {
            get { return rfee; }
            set { rfee = value; }
        }
        /// <summary>
        /// 材料费
        /// </summary>
        private double? cfee;
        public double? CFEE
        {
            get { return cfee; }
            set { cfee = value; }
        }
        /// <summary>
        /// 机械使用费
        /// </summary>
        private double? jfee;
        public double? JFEE
        {
            get { return jfee; }
            set { jfee = value; }
        }
        /// <summary>
        /// 暂估价
        /// </summary>
        public double? ZGJ
        {
            // Set by the full constructor; the shorter constructor passes null here.
            get;
            set;
        }
        /// <summary>
        /// 管理费
        /// </summary>
        private double? manager;
        public double? MANAGER_FEE
        {
            get { return manager; }
            set { manager = value; }
        }

        /// <summary>
        /// 不计价人工及机械
        /// </summary>
        private double? rfee_price;
        public double? RFEE_PRICE
        {
            get { return rfee_price; }
            set { rfee_price = value; }
        }

        /// <summary>
        /// 公式数据(费用）
        /// </summary>
        private double? formula;
        /// <summary>
        /// Unlike the string FORMULA of other row models, this one holds a numeric amount, not
        /// expression text.
        /// </summary>
        public double? FORMULA
        {
            get { return formula; }
            set { formula = value; }
        }

        /// <summary>
        /// 费率数据
        /// </summary>
        private double? rate;
        public double? RATE
        {
            get { return rate; }
            set { rate = value; }
        }

        /// <summary>
        /// 工程特征
        /// </summary>
        private string project_attr;
        public string PROJECT_ATTR
        {
            get { return project_attr; }
            set { project_attr = value; }
        }
        /// <summary>
        /// 计算基础
        /// </summary>
        private string jsjc;
        /// <summary>
        /// A text base for the fee, stored without parsing; RATE is not applied to it here.
        /// </summary>
        public string JSJC
        {
            get { return jsjc; }
            set { jsjc = value; }
        }

        /// <summary>
        /// 费率调整
        /// </summary>
        private double? rate_adjust;
        /// <summary>
        /// Neither adjustment changes RATE or TOTAL; both are separate stored values.
        /// </summary>
        public double? RATE_ADJUST
        {
            get { return rate_adjust; }
            set { rate_adjust = value; }
        }
        /// <summary>
        /// 合价调整
        /// </summary>
        private double? total_adjust;
        public double? TOTAL_ADJUST
        {
            get { return total_adjust; }
            set { total_adjust = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        private string remark;
        public string REMARK
        {
            get { return remark; }
            set { remark = value; }
        }
        /// <summary>
        /// 数据出处
        /// </summary>
        public int? DAtASOURCE
        {
            // The property name is spelled DAtASOURCE, and XML serialization uses that spelling as
            // the element name, so renaming it changes the serialized form.
            get;
            set;
        }
        /// <summary>
        /// 导入对应的SHEET名称
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string SheetName
        {
            // Skipped by XML serialization, so it is null after loading from XML and exists only
            // in memory.
            get;
            set;
        }

        /// <summary>
        /// Needed for XML deserialization; every property starts at null or 0.
        /// </summary>
        public Measure()
        {

        }

        /// <summary>
        /// Parameter order differs from assignment order: _attr comes sixth yet fills PROJECT_ATTR,
        /// so positional callers must follow the parameter list. PROJECT_ID, CSHZMLB, KIND,
        /// DAtASOURCE and SheetName are not set.
        /// </summary>
        public Measure
            (
            string _id,
            int sort_No,
            string _name,
            double? _total,
            string _disp,
            string _attr,
            string _code,
            string _unit,
            double? _quantity,
            double? _price,
            double? _rfee,
            double? _cfee,
            double? _jfee,
            double? _zgj,
            double? _manager,
            double? _rfee_price,
            double? _formula,
            double? _rate,
            string _jsjc,
            double? _rate_adjust,
            double? _total_adjust,
            string _remark
            )
        {
            // Assigning MEASURE_TABLE_ID also sets Guid, since both read one field.
            MEASURE_TABLE_ID = _id;
            SORT_NO = sort_No;
            MEASURE_NAME = _name;
            TOTAL = _total;
            DISP_NO = _disp;
            MEASURE_CODE = _code;
            UNIT = _unit;
            QUANTITY = _quantity;
            PRICE = _price;
            RFEE = _rfee;
            CFEE = _cfee;
            JFEE = _jfee;
            ZGJ = _zgj;
            MANAGER_FEE = _manager;
            RFEE_PRICE = _rfee_price;
            FORMULA = _formula;
            RATE = _rate;
            PROJECT_ATTR = _attr;
            JSJC = _jsjc;
            RATE_ADJUST = _rate_adjust;
            TOTAL_ADJUST = _total_adjust;
            REMARK = _remark;
        }

        /// <summary>
        /// 构造函数（不含暂估价、调整费率和调整金额）
        /// </summary>
        public Measure(string _id, int sort_No, string _name, double? _total, string _disp, string _attr,
            string _code, string _unit, double? _quantity, double? _price, double? _rfee, double? _cfee,
            double? _jfee, double? _manager, double? _rfee_price, double? _formula, double? _rate, string _jsjc, string _remark)
            : this(_id, sort_No, _name, _total, _disp, _attr, _code, _unit, _quantity, _price, _rfee, _cfee, _jfee, null, _manager, _rfee_price, _formula, _rate, _jsjc, null, null, _remark)
        {
        }
    }
}
