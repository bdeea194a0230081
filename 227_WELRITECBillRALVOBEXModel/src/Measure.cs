/*
 * Holds one row of the 措施项目表 as plain fields behind properties, on top of BillBase, with an empty
 * constructor and a 19-argument one. The argument constructor fills every property here except
 * CSHZMLB, KIND and PROJECT_ID, which stay null until set. Amounts such as RFEE, CFEE, JFEE,
 * MANAGER_FEE, PRICE and TOTAL are stored independently and nothing here derives one from another,
 * so callers keep them consistent. [Serializable] makes runtime serialization copy the private
 * fields by name.
 */
using System;

namespace WELRITEC.Bill.RALVOBEX.Model
{
    /// <summary>
    /// 措施项目表model
    /// </summary>
    [Serializable]
    public class Measure : BillBase
    {
        /// <summary>
        /// 措施项目类别
        /// </summary>
        private string cshzmlb;
        /// <summary>
        /// CSHZMLB and PROJECT_ATTR carry the same descriptive comment but are separate fields; the
        /// argument constructor fills only PROJECT_ATTR, so CSHZMLB reads null after that
        /// constructor.
        /// </summary>
        public string CSHZMLB
        {
            get
            {
                return cshzmlb;
            }
            set
            {
                cshzmlb = value;
            }
        }
        /// <summary>
        /// 项目标识
        /// </summary>
        private string kind;
        public string KIND
        {
            get
            {
                return kind;
            }
            set
            {
                kind = value;
            }
        }
        /// <summary>
        /// 工程主键
        /// </summary>
        private string projectID;
        public string PROJECT_ID
        {
            get
            {
                return projectID;
            }
            set
            {
                projectID = value;
            }
        }
        /// <summary>
        /// 措施项目表主键
        /// </summary>
        private string measureId;
        public string MEASURE_TABLE_ID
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
        /// 排序
        /// </summary>
        private int sortNo;
        /// <summary>
        /// SORT_NO is an int and reads 0 when never assigned.
        /// </summary>
        public int SORT_NO
        {
            get
            {
                return sortNo;
            }
            set
            {
                sortNo = value;
            }
        }
        /// <summary>
        /// 名称
        /// </summary>
        private string name;
        public string MEASURE_NAME
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        /// <summary>
        /// 合计
        /// </summary>
        private double? total;
        public double? TOTAL
        {
            get
            {
                return total;
            }
            set
            {
                total = value;
            }
        }
        /// <summary>
        /// 编码
        /// </summary>
        private string disp_no;
        public string DISP_NO
        {
            get
            {
                return disp_no;
            }
            set
            {
                disp_no = value;
            }
        }
        /// <summary>
        /// 子项编码
        /// </summary>
        private string code;
        /// <summary>
        /// MEASURE_CODE is backed by the field code and DISP_NO by disp_no; both are plain text
        /// with no format check here.
        /// </summary>
        public string MEASURE_CODE
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        /// <summary>
        /// 单位
        /// </summary>
        private string unit;
        public string UNIT
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }
        /// <summary>
        /// 数量
        /// </summary>
        private double? quantity;
        /// <summary>
        /// QUANTITY here is nullable, so an unset quantity stays null rather than 0.
        /// </summary>
        public double? QUANTITY
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
            }
        }
        /// <summary>
        /// 单价
        /// </summary>
        private double? price;
        public double? PRICE
        {
            get
            {
                return price;
            }
            set
            {
                price = value;
            }
        }
        /// <summary>
        /// 人工费
        /// </summary>
        private double? rfee;
        public double? RFEE
        {
            get
            {
                return rfee;
            }
            set
            {
                rfee = value;
            }
        }
        /// <summary>
        /// 材料费
        /// </summary>
        private double? cfee;
        public double? CFEE
        {
            get
            {
                return cfee;
            }
            set
            {
                cfee = value;
            }
        }
        /// <summary>
        /// 机械费
        /// </summary>
        private double? jfee;
        public double? JFEE
        {
            get
            {
                return jfee;
            }
            set
            {
                jfee = value;
            }
        }
        /// <summary>
        /// 管理费
        /// </summary>
        private double? manager;
        public double? MANAGER_FEE
        {
            get
            {
                return manager;
            }
            set
            {
                manager = value;
            }
        }
        /// <summary>
        /// 人工费单价
        /// </summary>
        private double? rfee_price;
        /// <summary>
        /// RFEE_PRICE is stored apart from RFEE and QUANTITY; nothing ties them, so QUANTITY 3 and
        /// RFEE_PRICE 10 leave RFEE at whatever was assigned, not 30.
        /// </summary>
        public double? RFEE_PRICE
        {
            get
            {
                return rfee_price;
            }
            set
            {
                rfee_price = value;
            }
        }
        /// <summary>
        /// 公式
        /// </summary>
        private double? formula;
        /// <summary>
        /// FORMULA is a nullable double here, so it accepts only a number or null; JSJC is the
        /// string field of the pair.
        /// </summary>
        public double? FORMULA
        {
            get
            {
                return formula;
            }
            set
            {
                formula = value;
            }
        }
        /// <summary>
        /// 费率
        /// </summary>
        private double? rate;
        public double? RATE
        {
            get
            {
                return rate;
            }
            set
            {
                rate = value;
            }
        }
        /// <summary>
        /// 措施项目类别
        /// </summary>
        private string project_attr;
        public string PROJECT_ATTR
        {
            get
            {
                return project_attr;
            }
            set
            {
                project_attr = value;
            }
        }
        /// <summary>
        /// 公式
        /// </summary>
        private string jsjc;
        /// <summary>
        /// JSJC is free text and is never evaluated in this class.
        /// </summary>
        public string JSJC
        {
            get
            {
                return jsjc;
            }
            set
            {
                jsjc = value;
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string remark;
        public string REMARK
        {
            get
            {
                return remark;
            }
            set
            {
                remark = value;
            }
        }

        /// <summary>
        /// Needed because the argument constructor below removes the implicit parameterless one; it
        /// leaves every field at its default.
        /// </summary>
        public Measure()
        {

        }

        /// <summary>
        /// Arguments are positional, and nine nullable doubles run in a row from _quantity to
        /// _rate, so swapping two of them (say _rfee and _cfee) compiles and silently stores values
        /// in the wrong fees; _attr sits sixth in the list but is assigned near the end.
        /// </summary>
        public Measure(string _id, int sort_No, string _name, double? _total, string _disp, string _attr,
            string _code, string _unit, double? _quantity, double? _price, double? _rfee, double? _cfee,
            double? _jfee, double? _manager, double? _rfee_price, double? _formula, double? _rate, string _jsjc, string _remark)
        {
            // Values go through the property setters, and since each assignment is independent the
            // order inside the body does not matter.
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
            MANAGER_FEE = _manager;
            RFEE_PRICE = _rfee_price;
            FORMULA = _formula;
            RATE = _rate;
            PROJECT_ATTR = _attr;
            JSJC = _jsjc;
            REMARK = _remark;
        }
    }
}
