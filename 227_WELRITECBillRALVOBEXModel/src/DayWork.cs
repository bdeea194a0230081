/*
 * Holds one row of the 日工表 as plain fields behind get/set properties, with no logic of its own, so
 * whatever a caller assigns is read back unchanged. The [Serializable] attribute lets runtime
 * serialization copy the private fields by name, so renaming a field changes the serialized form
 * even if the property keeps its name.
 */
using System;

namespace WELRITEC.Bill.RALVOBEX.Model
{
    /// <summary>
    /// 日工表model
    /// </summary>
    [Serializable]
    public class DayWork
    {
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
        /// 排序
        /// </summary>
        private int sortNo;
        /// <summary>
        /// SORT_NO is a plain int, so a row whose order is never set reads as 0 and ties with any
        /// other unset row.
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
        /// 日工主键
        /// </summary>
        private string id;
        /// <summary>
        /// DAY_WORKS_ID is backed by the field id, while PROJECT_ID holds the separate 工程主键; both
        /// are set independently and nothing here links them.
        /// </summary>
        public string DAY_WORKS_ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        /// <summary>
        /// 编码
        /// </summary>
        private string dispNo;
        public string DISP_NO
        {
            get
            {
                return dispNo;
            }
            set
            {
                dispNo = value;
            }
        }
        /// <summary>
        /// 名称
        /// </summary>
        private string name;
        public string WORKS_NAME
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
        /// 子项编码
        /// </summary>
        private string code;
        public string ORD_CODE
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
        private double qyt;
        /// <summary>
        /// QTY is a non-nullable double, unlike PRICE and TOTAL, so a missing quantity cannot be
        /// told apart from a real 0; it reads as 0 until assigned.
        /// </summary>
        public double QTY
        {
            get
            {
                return qyt;
            }
            set
            {
                qyt = value;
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
        /// 合计
        /// </summary>
        private double? total;
        /// <summary>
        /// TOTAL is stored exactly as assigned and is not derived from QTY and PRICE, so for
        /// example QTY 2 and PRICE 50 still leave TOTAL null until a caller writes it.
        /// </summary>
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
    }
}
