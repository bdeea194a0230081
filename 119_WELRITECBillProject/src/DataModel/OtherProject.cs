/*
 * Holds one row of the other-items table: section ID, sort order, name, amount, a provisional
 * amount, tax-inclusive amount, ID, display number, remark, unit, item count and unit control
 * price. Values are stored as given, and no amount is derived from another. EXTRA_TABLE_ID and
 * Guid share one field. The full constructor fills nine properties, and the shorter one takes unit
 * before remark and chains with null for TOTAl_WITH_TAX and JLDJ.
 */
using System;
using WELRITEC.BaseModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 其他项目
    /// </summary>
    [Serializable]
    public class OtherProject : BillBase
    {
        private string projectID;
        /// <summary>
        /// 标段ID
        /// </summary>
        public string PROJECT_ID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        private int sortId;
        /// <summary>
        /// 序号
        /// </summary>
        public int SORT_NO
        {
            get { return sortId; }
            set { sortId = value; }
        }

        private string ex_name;
        /// <summary>
        /// 名称
        /// </summary>
        public string EXTRA_NAME
        {
            get { return ex_name; }
            set { ex_name = value; }
        }
  
        private double? total;
        /// <summary>
        /// 金额
        /// </summary>
        public double? TOTAL
        {
            get { return total; }
            set { total = value; }
        }
        /// <summary>
        /// 专业工程暂估价
        /// </summary>
        public double? JLDJ
        {
            get;
            set;
        }

        /// <summary>
        /// Kept apart from TOTAL; no tax rate is applied here to derive it.
        /// </summary>
        private double? total_with_tax;
        /// <summary>
        /// 含税金额
        /// </summary>
        public double? TOTAl_WITH_TAX
        {
            // The name is spelled TOTAl_WITH_TAX, and XML serialization uses it as the element
            // name, so renaming it changes the serialized form.
            get { return total_with_tax; }
            set { total_with_tax = value; }
        }

        /// <summary>
        /// Shared by EXTRA_TABLE_ID and Guid; only EXTRA_TABLE_ID is written by XML serialization.
        /// </summary>
        private string ex_id;
        /// <summary>
        /// ID
        /// </summary>
        public string EXTRA_TABLE_ID
        {
            get { return ex_id; }
            set { ex_id = value; }
        }

        /// <summary>
        /// Guid
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
        {
            get
            {
                return ex_id;
            }
            set
            {
                ex_id = value;
            }
        }
        private string disp_no;
        /// <summary>
        /// 序号
        /// </summary>
        public string DISP_NO
        {
            get { return disp_no; }
            set { disp_no = value; }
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
        /// 计量单位
        /// </summary>
        public string UNIT
        {
            get;
            set;
        }
        /// <summary>
        /// 项目数量
        /// </summary>
        public int? PROJECT_AMOUNT
        {
            get;
            set;
        }
        /// <summary>
        /// 单方控制价
        /// </summary>
        public double? SINGLE_AMOUNT
        {
            // Not multiplied by PROJECT_AMOUNT: 3 items at 100 each leave TOTAL unchanged.
            get;
            set;
        }

        public OtherProject()
        { }
        /// <summary>
        /// Unit is the last parameter and remark comes before it, the reverse of the shorter
        /// constructor. PROJECT_ID, PROJECT_AMOUNT and SINGLE_AMOUNT are not set.
        /// </summary>
        public OtherProject
            (
             int _sort_id,
             string _name,
             string _id,
             double? _totals,
             string _disp,
             double? _total_with_tax,
             double? _jldj,
             string _remark,
             string _unit
            )
        {
            SORT_NO = _sort_id;
            EXTRA_NAME = _name;
            EXTRA_TABLE_ID = _id;
            TOTAL = _totals;
            DISP_NO = _disp;
            TOTAl_WITH_TAX = _total_with_tax;
            JLDJ = _jldj;
            REMARK = _remark;
            UNIT = _unit;
        }

        /// <summary>
        /// 构造函数（不含含税合价、金额单价）
        /// </summary>
        public OtherProject(int _sort_id, string _name, string _id,
            double? _totals, string _disp, string _unit, string _remark)
            : this(_sort_id, _name, _id, _totals, _disp, null, null, _remark, _unit)
        {
        }
    }
}
