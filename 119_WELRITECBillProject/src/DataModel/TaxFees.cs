/*
 * Holds one tax fee item: ID, code, name, kind, calculation base, formula text, formula remark,
 * quantity, rate, total, remark, section ID, parent ID, sort order, display number and formula
 * body. TAX_FEES_ID and Guid share one field. QTY, RATE and TOTAL are plain doubles, so unset
 * values read as 0 rather than null. Unlike most row models here, the class is not marked
 * Serializable, though Guid still carries the XML ignore attribute.
 */
using System;
using WELRITEC.BaseModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 税金相关模型
    /// </summary>
    public class TaxFees:BillBase
    {
        /// <summary>
        /// Shared by TAX_FEES_ID and Guid, so both always return the same value.
        /// </summary>
        private string _tax_fees_id;
        /// <summary>
        /// ID
        /// </summary>

        public string TAX_FEES_ID
        {
            get { return _tax_fees_id; }
            set { _tax_fees_id = value; }
        }
        /// <summary>
        /// Guid
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
        {
            get
            {
                return _tax_fees_id;
            }
            set
            {
                _tax_fees_id = value;
            }
        }

        private string _code;
        /// <summary>
        /// 编号
        /// </summary>
        public string CODE
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _name;
        /// <summary>
        /// 名称
        /// </summary>
        public string NAME
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _kind;
        /// <summary>
        /// 类型
        /// </summary>
        public string KIND
        {
            get { return _kind; }
            set { _kind = value; }
        }

        /// <summary>
        /// COSR_BASE, FORMULA, FORMULA_REMARK and FORMULA_BASE are all text; none of them is parsed
        /// or evaluated here.
        /// </summary>
        private string _cosr_base;
        /// <summary>
        /// 计算基数
        /// </summary>
        public string COSR_BASE
        {
            get { return _cosr_base; }
            set { _cosr_base = value; }
        }

        private string _formula;
        /// <summary>
        /// 计算公式
        /// </summary>
        public string FORMULA
        {
            get { return _formula; }
            set { _formula = value; }
        }

        private string _formula_remark;
        /// <summary>
        /// 计算公式说明
        /// </summary>
        public string FORMULA_REMARK
        {
            get { return _formula_remark; }
            set { _formula_remark = value; }
        }
        /// <summary>
        /// Non-nullable, so a missing quantity cannot be told apart from 0.
        /// </summary>
        private double _qty;
        /// <summary>
        /// 数量
        /// </summary>
        public double QTY
        {
            get { return _qty; }
            set { _qty = value; }
        }

        private double _rate;
        /// <summary>
        /// 费率
        /// </summary>
        public double RATE
        {
            get { return _rate; }
            set { _rate = value; }
        }

        /// <summary>
        /// Not derived: QTY 2 and RATE 0.09 leave TOTAL at 0 until a value is assigned.
        /// </summary>
        private double _total;
        /// <summary>
        /// 合价
        /// </summary>
        public double TOTAL
        {
            get { return _total; }
            set { _total = value; }
        }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK
        {
            get { return _remark; }
            set { _remark = value; }
        }

        private string _project_id;
        /// <summary>
        /// 标段id
        /// </summary>
        public string PROJECT_ID
        {
            get { return _project_id; }
            set { _project_id = value; }
        }
        /// <summary>
        /// A string link to another item; nothing here checks it or prevents cycles.
        /// </summary>
        private string _parent_id;
        /// <summary>
        /// 子类
        /// </summary>
        public string PARENT_ID
        {
            get { return _parent_id; }
            set { _parent_id = value; }
        }
        /// <summary>
        /// An int sort key defaulting to 0, separate from the string DISP_NO.
        /// </summary>
        private int _sort_no;
        /// <summary>
        /// 排序编号
        /// </summary>
        public int SORT_NO
        {
            get { return _sort_no; }
            set { _sort_no = value; }
        }

        private string _disp_no;
        /// <summary>
        /// 序号
        /// </summary>
        public string DISP_NO
        {
            get { return _disp_no; }
            set { _disp_no = value; }
        }

        private string _formula_base;
        /// <summary>
        /// 公式主体
        /// </summary>
        public string FORMULA_BASE
        {
            get { return _formula_base; }
            set { _formula_base = value; }
        }
    }
}
