/*
 * Holds one row of the other-project-fee summary as a serializable object derived from BillBase.
 * Each property reads or writes its own private field with no checks or conversion, so values come
 * back exactly as assigned. The parameterized constructor fills every column except PROJECT_ID
 * through the property setters, so callers must set PROJECT_ID separately.
 */
using System;
using Comm.Library;
using ObjectListViewX;

namespace WELRITEC.Bill.RALVOBEX.Model {
    /// <summary>
    /// 其他项目费-概算汇总表
    /// </summary>
    [Serializable()]
    public class OtherProject : BillBase {
        private string projectID;
        private int sortId;
        private string ex_name;
        /// <summary>
        /// Nullable, so a row with no total can be told apart from a total of zero; the constructor
        /// passes its argument through unchanged, including null.
        /// </summary>
        private double? total;
        private string ex_id;
        private string disp_no;
        private string unit;
        private string remark;

        public string PROJECT_ID {
            get {
                return projectID;
            }
            set {
                projectID = value;
            }
        }

        /// <summary>
        /// 排序号
        /// </summary>
        public int SORT_NO {
            get {
                return sortId;
            }
            set {
                sortId = value;
            }
        }

        /// <summary>
        /// 附加费类别名称
        /// </summary>
        public string EXTRA_NAME {
            get {
                return ex_name;
            }
            set {
                ex_name = value;
            }
        }

        /// <summary>
        /// 其他项目费合计
        /// </summary>
        public double? TOTAL {
            get {
                return total;
            }
            set {
                total = value;
            }
        }

        /// <summary>
        /// 其他项目表标识
        /// </summary>
        public string EXTRA_TABLE_ID {
            get {
                return ex_id;
            }
            set {
                ex_id = value;
            }
        }

        /// <summary>
        /// 编制依据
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
        /// 单位
        /// </summary>
        public string UNIT {
            get {
                return unit;
            }
            set {
                unit = value;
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

        /// <summary>
        /// Leaves every string null, SORT_NO at 0 and TOTAL null until they are set.
        /// </summary>
        public OtherProject() {
        }

        /// <summary>
        /// Arguments map by position, so _id goes to EXTRA_TABLE_ID and _disp to DISP_NO. Their
        /// order differs from the property order above, so a swapped string argument compiles but
        /// lands in the wrong column.
        /// </summary>
        public OtherProject(int _sort_id, string _name, string _id,
            double? _totals, string _disp, string _unit, string _remark) {
            SORT_NO = _sort_id;
            EXTRA_NAME = _name;
            EXTRA_TABLE_ID = _id;
            TOTAL = _totals;
            DISP_NO = _disp;
            UNIT = _unit;
            REMARK = _remark;
        }
    }
}
