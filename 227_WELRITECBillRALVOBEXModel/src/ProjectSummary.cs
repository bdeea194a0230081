/*
 * Represents one line of the fee calculation program as a serializable object derived from
 * BillBase: a name, a formula, a rate and a total, plus artificial, material, mechanical and ZGJ
 * amounts. Every settable property passes its field through unchanged. The only derived value is
 * RATEStr, a read-only display string built from RATE. The long constructor assigns every column
 * except PROJECT_ID, so PROJECT_ID must be set afterwards.
 */
using System;
using Comm.Library;
using ObjectListViewX;

namespace WELRITEC.Bill.RALVOBEX.Model {
    /// <summary>
    /// 费用计算程序
    /// </summary>
    [Serializable()]
    public class ProjectSummary : BillBase {
        #region 变量
        private string projectID;
        private int sort_NO;
        private string summary_Name;
        /// <summary>
        /// Unlike the other amounts, the total is a non-nullable double, so an unset row reads 0
        /// rather than null.
        /// </summary>
        private double total;
        private string summId;
        private string disp_no;
        private string formula;
        private string formula_remark;
        /// <summary>
        /// Nullable, so RATE itself can tell a missing rate from a zero rate, although RATEStr
        /// shows both the same way.
        /// </summary>
        private double? rate;
        /// <summary>
        /// The four component amounts are stored independently of TOTAL; nothing here sums them or
        /// checks them against it.
        /// </summary>
        private double? artificial;
        private double? material;
        private double? mechanical;
        private double? zgj;
        private string remark;

        #endregion 变量
        #region 定义数据表中的属性

        /// <summary>
        /// 项目标识
        /// </summary>
        public string PROJECT_ID {
            get {
                return projectID;
            }
            set {
                projectID = value;
            }
        }

        /// <summary>
        /// 排序码
        /// </summary>
        public int SORT_NO {
            get {
                return sort_NO;
            }
            set {
                sort_NO = value;
            }
        }

        /// <summary>
        /// 费用名称
        /// </summary>
        public string SUMMARY_NAME {
            get {
                return summary_Name;
            }
            set {
                summary_Name = value;
            }
        }

        /// <summary>
        /// 合计
        /// </summary>
        public double TOTAL {
            get {
                return total;
            }
            set {
                total = value;
            }
        }

        /// <summary>
        /// 汇总表标识
        /// </summary>
        public string PROJECT_SUMMARY_ID {
            get {
                return summId;
            }
            set {
                summId = value;
            }
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string DISP_NO {
            get {
                return disp_no;
            }
            set {
                disp_no = value;
            }
        }

        /// <summary>
        /// 计算公式
        /// </summary>
        public string FORMULA {
            get {
                return formula;
            }
            set {
                formula = value;
            }
        }

        /// <summary>
        /// 计算公式备注
        /// </summary>
        public string FORMULA_REMARK {
            get {
                return formula_remark;
            }
            set {
                formula_remark = value;
            }
        }

        /// <summary>
        /// 费率
        /// </summary>
        public double? RATE {
            get {
                return rate;
            }
            set {
                rate = value;
            }
        }

        /// <summary>
        /// Read-only, with no field of its own; it reformats RATE on every read and nothing is ever
        /// stored back.
        /// </summary>
        public string RATEStr {
            get {
                // Both branches give an empty string for 0 and for null, because concatenating a
                // null double? with "" yields "". Any other value is formatted with the current
                // culture: 0.15 becomes "0.15" where the decimal separator is a period, -2 becomes
                // "-2", and NaN becomes "NaN".
                if (rate == 0 && rate != null) {
                    return string.Empty;
                } else {
                    return rate + "";
                }
            }
        }

        /// <summary>
        /// 人工费
        /// </summary>
        public double? ARTIFICIAL_TOTAL {
            get {
                return artificial;
            }
            set {
                artificial = value;
            }
        }

        /// <summary>
        /// 材料费
        /// </summary>
        public double? MATERIAL_TOTAL {
            get {
                return material;
            }
            set {
                material = value;
            }
        }

        /// <summary>
        /// 机械费
        /// </summary>
        public double? MECHANICAL_TOTAL {
            get {
                return mechanical;
            }
            set {
                mechanical = value;
            }
        }

        /// <summary>
        /// 暂估价
        /// </summary>
        public double? ZGJ {
            get {
                return zgj;
            }
            set {
                zgj = value;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK {
            get {
                return remark;
            }
            set {
                remark = value;
            }
        }

        #endregion 定义数据表中的属性

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProjectSummary() {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProjectSummary(int _sortNo, string _summName, double _total, string _summid,
            string _disp, string _formula, string formula_remark, double? _rate,
            double? _artificial, double? _material, double? _mechanical, double? _zgj, string _remark) {
            // Assignment goes by name, not by parameter position, so reordering these lines
            // changes nothing. Note that formula_remark is the seventh parameter but is assigned
            // near the end to FORMULA_REMARK, while _rate, which comes after it, is assigned
            // earlier.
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
            ZGJ = _zgj;
            REMARK = _remark;
        }
        #endregion 构造函数
    }
}
