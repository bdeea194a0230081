/*
 * Holds one row of the fee summary table: section ID, sort order, name, total, ID, display number,
 * formula, remark, rate, labour, material and machinery totals, a combined total, input tax and
 * further amounts. Every value is stored as given; only RATEStr is computed, as display text for
 * RATE. PROJECT_SUMMARY_ID and Guid share one field. The full constructor fills fifteen
 * properties, and two shorter ones chain to it, one passing null for JXSE and Zlje, the other null
 * for Zlje and REMARK.
 */
using System;
using WELRITEC.BaseModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 费用汇总单元格模型数据
    /// </summary>
    [Serializable]
    public class ProjectSummary : BillBase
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

        private int sort_NO;
        /// <summary>
        /// 序号
        /// </summary>
        public int SORT_NO
        {
            get { return sort_NO; }
            set { sort_NO = value; }
        }

        private string summary_Name;
        /// <summary>
        /// 工程名称
        /// </summary>
        public string SUMMARY_NAME
        {
            get { return summary_Name; }
            set { summary_Name = value; }
        }
        /// <summary>
        /// 总价
        /// </summary>
        private double total;
        /// <summary>
        /// A plain double, unlike the nullable amounts elsewhere, so a missing total reads as 0.
        /// </summary>
        public double TOTAL
        {
            get { return total; }
            set { total = value; }
        }

        /// <summary>
        /// Shared by PROJECT_SUMMARY_ID and Guid, so setting either sets both.
        /// </summary>
        private string summId;
        /// <summary>
        /// ID
        /// </summary>
        public string PROJECT_SUMMARY_ID
        {
            get { return summId; }
            set { summId = value; }
        }

        /// <summary>
        /// Guid
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
        {
            get
            {
                return summId;
            }
            set
            {
                summId = value;
            }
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

        private string formula;

        /// <summary>
        /// 公式
        /// </summary>
        public string FORMULA
        {
            get { return formula; }
            set { formula = value; }
        }

        private string formula_remark;

        /// <summary>
        /// 备注
        /// </summary>
        public string FORMULA_REMARK
        {
            get { return formula_remark; }
            set { formula_remark = value; }
        }

        private double? rate;

        /// <summary>
        /// 费率
        /// </summary>
        public double? RATE
        {
            get { return rate; }
            set { rate = value; }
        }

        /// <summary>
        /// Get-only, so XML serialization does not write it. A rate of 0.0 gives an empty string. A
        /// null rate fails the comparison, and its ToString also gives an empty string. A rate of
        /// 0.09 gives its ToString text in the current culture, such as 0.09.
        /// </summary>
        public string RATEStr
        {
            get { return (rate == 0.0 ? string.Empty : rate.ToString()) ?? ""; }
        }

        private double? artificial;

        /// <summary>
        /// 人工费
        /// </summary>
        public double? ARTIFICIAL_TOTAL
        {
            get { return artificial; }
            set { artificial = value; }
        }

        private double? material;
        /// <summary>
        /// 材料费
        /// </summary>
        public double? MATERIAL_TOTAL
        {
            get { return material; }
            set { material = value; }
        }

        private double? mechanical;
        /// <summary>
        /// 机械费
        /// </summary>
        public double? MECHANICAL_TOTAL
        {
            get { return mechanical; }
            set { mechanical = value; }
        }
        /// <summary>
        /// Stored only: ARTIFICIAL_TOTAL 10, MATERIAL_TOTAL 20 and MECHANICAL_TOTAL 5 do not set
        /// ZGJ to 35.
        /// </summary>
        private double? zgj;
        /// <summary>
        /// 人材机合计
        /// </summary>
        public double? ZGJ
        {
            get { return zgj; }
            set { zgj = value; }
        }

        /// <summary>
        /// 进项税额
        /// </summary>
        private double? jxse;

        public double? JXSE
        {
            get { return jxse; }
            set { jxse = value; }
        }

        /// <summary>
        /// 材料费
        /// </summary>
        public double? Zlje
        {
            // Of the constructors, only the full one can give Zlje a value other than null.
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK
        {
            get;
            set;
        }

        public ProjectSummary()
        {

        }

        /// <summary>
        /// PROJECT_ID is not a parameter and stays null. formula_remark is the seventh parameter
        /// and is assigned later, but the setters are independent, so the order has no effect.
        /// </summary>
        public ProjectSummary
            (
            int _sortNo,
            string _summName,
            double _total,
            string _summid,
            string _disp,
            string _formula,
            string formula_remark,
            double? _rate,
            double? _artificial,
            double? _material,
            double? _mechanical,
            double? zgj,
            double? jxse,
            double? zlje,
            string remark
            )
        {
            SORT_NO = _sortNo;
            SUMMARY_NAME = _summName;
            TOTAL = _total;
            PROJECT_SUMMARY_ID = _summid;
            DISP_NO = _disp;
            FORMULA = _formula;
            RATE = _rate;
            ARTIFICIAL_TOTAL = _artificial;
            MATERIAL_TOTAL = _material;
            MECHANICAL_TOTAL = _mechanical;
            FORMULA_REMARK = formula_remark;
            ZGJ = zgj;
            JXSE = jxse;
            Zlje = zlje;
            REMARK = remark;
        }

        /// <summary>
        /// 构造函数（不含进项税额、暂列金额）
        /// </summary>
        public ProjectSummary(int _sortNo, string _summName, double _total, string _summid,
            string _disp, string _formula, string formula_remark, double? _rate,
            double? _artificial, double? _material, double? _mechanical, double? _zgj, string _remark)
            : this(_sortNo, _summName, _total, _summid, _disp, _formula, formula_remark, _rate, _artificial, _material, _mechanical, _zgj, null, null, _remark)
        {
        }

        /// <summary>
        /// 构造函数（含进项税额，不含暂列金额、备注）
        /// </summary>
        public ProjectSummary(int _sortNo, string _summName, double _total, string _summid,
            string _disp, string _formula, string formula_remark, double? _rate,
            double? _artificial, double? _material, double? _mechanical, double? zgj, double? jxse)
            : this(_sortNo, _summName, _total, _summid, _disp, _formula, formula_remark, _rate, _artificial, _material, _mechanical, zgj, jxse, null, null)
        {
        }
    }
}
