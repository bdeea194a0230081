/*
 * Holds one value-added service row as a serializable object: a name, a number, a PROFIT string, a
 * rate, a total, an id, a sort order and free-form content. Like Provisional, it has no
 * constructor and no base class. Every property only reads or writes its own field, so instances
 * are filled one property at a time.
 */
using System;
using Comm.Library;
using ObjectListViewX;

namespace WELRITEC.Bill.RALVOBEX.Model {
    /// <summary>
    /// 增值服务
    /// </summary>
    [Serializable()]
    public class ServiceCost {

        #region 变量
        private string projectID;
        private string dispNo;
        private string name;
        /// <summary>
        /// Backs PROFIT despite its name. It is a string, so nothing here parses it or totals it as
        /// a number.
        /// </summary>
        private string projectTotal;
        /// <summary>
        /// RATE and TOTAL are stored independently, and nothing in this class derives TOTAL from
        /// RATE, so a caller that changes one must update the other itself.
        /// </summary>
        private double? rate;
        private double? total;
        private string id;
        private int sort;
        /// <summary>
        /// Backs CONTENT, which is kept as text separate from SERVICE_NAME; no length or null rule
        /// is enforced.
        /// </summary>
        private string content;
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
        public string SERVICE_NAME {
            get {
                return name;
            }
            set {
                name = value;
            }
        }


        /// <summary>
        /// 新增费用名称
        /// </summary>
        public string PROFIT {
            get {
                return projectTotal;
            }
            set {
                projectTotal = value;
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
        /// 增值服务标识
        /// </summary>
        public string SERVICE_COSTS_ID {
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
        /// 自定义说明
        /// </summary>
        public string CONTENT {
            get {
                return content;
            }
            set {
                content = value;
            }
        }
    }
}
