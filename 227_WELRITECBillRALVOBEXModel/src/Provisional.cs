/*
 * Holds one reserve-fee row as a serializable object: a name, a number, a unit, a remark, a sort
 * order, an id and a nullable total. It declares no base class and no constructor, so a new
 * instance starts with null strings, SORT_NO at 0 and TOTAL null, and is filled one property at a
 * time. Each accessor only reads or writes its private field.
 */
using System;
using Comm.Library;
using ObjectListViewX;

namespace WELRITEC.Bill.RALVOBEX.Model {
    /// <summary>
    /// 预备费
    /// </summary>
    [Serializable()]
    public class Provisional {
        #region 变量
        private string projectID;
        private string dispNo;
        private string name;
        /// <summary>
        /// Nullable, so an absent amount stays null rather than becoming 0; code that sums these
        /// rows must handle null itself.
        /// </summary>
        private double? total;
        /// <summary>
        /// Backs PROVISIONAL_SUMS_ID; the string is stored as given, with no check on its format or
        /// uniqueness.
        /// </summary>
        private string id;
        /// <summary>
        /// A plain int with no uniqueness or range check; duplicate and negative values are stored
        /// as given.
        /// </summary>
        private int sort;
        private string remark;
        private string unit;
        #endregion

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
        /// 编号
        /// </summary>
        public string DISP_NO {
            get {
                return dispNo;
            }

            set {
                dispNo = value;
            }
        }

        /// <summary>
        /// 费用名称
        /// </summary>
        public string PROVISIONAL_NAME {
            get {
                return name;
            }

            set {
                name = value;
            }
        }

        /// <summary>
        /// 合计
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
        /// 预备费标识
        /// </summary>
        public string PROVISIONAL_SUMS_ID {
            get {
                return id;
            }

            set {
                id = value;
            }
        }

        /// <summary>
        /// 排序号
        /// </summary>
        public int SORT_NO {
            get {
                return sort;
            }

            set {
                sort = value;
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
    }
}
