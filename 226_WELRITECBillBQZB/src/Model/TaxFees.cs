namespace WELRITEC.Bill.BQZB.Model
{
    /// <summary>
    /// 税金
    /// </summary>
    public class TaxFees
    {
        #region 字段
                /// <summary>
        /// 工程费用ID
        /// </summary>
        private string _tax_fees_id;
        /// <summary>
        /// 编码
        /// </summary>
        private string _code;
        /// <summary>
        /// 名称
        /// </summary>
        private string _name;
        /// <summary>
        /// 类型
        /// </summary>
        private string _kind;
        /// <summary>
        /// 计算基础
        /// </summary>
        private string _cosr_base;
        /// <summary>
        /// 费率公式
        /// </summary>
        private string _formula;
        /// <summary>
        /// 费率公式名称
        /// </summary>
        private string _formula_remark;
        /// <summary>
        /// 计算基础值
        /// </summary>
        private double _qty;
        /// <summary>
        /// 费率
        /// </summary>
        private double _rate;
        /// <summary>
        /// 费用合计(元)
        /// </summary>
        private double _total;
        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
        /// <summary>
        /// 工程id
        /// </summary>
        private string _project_id;
        /// <summary>
        /// 父ID
        /// </summary>
        private string _parent_id;
        /// <summary>
        /// 顺序
        /// </summary>
        private int _sort_no;
        /// <summary>
        /// 多级序号
        /// </summary>
        private string _disp_no;
        /// <summary>
        /// This field has no comment and is exposed only through FORMULA_BASE.
        /// </summary>
        private string _formula_base;
        #endregion

        #region 属性

        /// <summary>
        /// 工程费用ID
        /// </summary>
        public string TAX_FEES_ID
        {
            // TaxFees is not marked Serializable, unlike the other models here, so it cannot go
            // through binary serialization with them.
            get { return _tax_fees_id; }
            set { _tax_fees_id = value; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        public string CODE
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string NAME
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public string KIND
        {
            get { return _kind; }
            set { _kind = value; }
        }

        /// <summary>
        /// 计算基础
        /// </summary>
        public string COSR_BASE
        {
            // COSR_BASE keeps its spelling because other code binds to the property by name, and
            // renaming it would break that binding.
            get { return _cosr_base; }
            set { _cosr_base = value; }
        }

        /// <summary>
        /// 费率公式
        /// </summary>
        public string FORMULA
        {
            get { return _formula; }
            set { _formula = value; }
        }

        /// <summary>
        /// 费率公式名称
        /// </summary>
        public string FORMULA_REMARK
        {
            get { return _formula_remark; }
            set { _formula_remark = value; }
        }

        /// <summary>
        /// 计算基础值
        /// </summary>
        public double QTY
        {
            // QTY is the value of the calculation base named in COSR_BASE.
            get { return _qty; }
            set { _qty = value; }
        }

        /// <summary>
        /// 费率
        /// </summary>
        public double RATE
        {
            // RATE is a non-nullable double here, unlike the nullable RATE in ProjectSummary, so
            // an unset rate reads as 0.
            get { return _rate; }
            set { _rate = value; }
        }

        /// <summary>
        /// 费用合计(元)
        /// </summary>
        public double TOTAL
        {
            // TOTAL is the fee total in yuan. It is stored, not computed from QTY and RATE, so it
            // has to be updated when either of them changes.
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 工程id
        /// </summary>
        public string PROJECT_ID
        {
            get { return _project_id; }
            set { _project_id = value; }
        }

        /// <summary>
        /// 父ID
        /// </summary>
        public string PARENT_ID
        {
            // PARENT_ID links rows into a hierarchy, and a row without a parent marks a top-level
            // item.
            get { return _parent_id; }
            set { _parent_id = value; }
        }

        /// <summary>
        /// 顺序
        /// </summary>
        public int SORT_NO
        {
            // SORT_NO orders rows that share a parent, while DISP_NO carries the multi-level
            // display number.
            get { return _sort_no; }
            set { _sort_no = value; }
        }

        /// <summary>
        /// 多级序号
        /// </summary>
        public string DISP_NO
        {
            get { return _disp_no; }
            set { _disp_no = value; }
        }

        /// <summary>
        /// FORMULA_BASE is a string that has no counterpart among the commented fields.
        /// </summary>
        public string FORMULA_BASE
        {
            get { return _formula_base; }
            set { _formula_base = value; }
        }
        #endregion
    }
}
