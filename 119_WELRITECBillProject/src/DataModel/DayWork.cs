using System;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 零星工作项
    /// </summary>
    [Serializable]
    public class DayWork : BillBase
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        private string projectID;
        /// <summary>
        /// 序号
        /// </summary>
        private int sortNo;
        /// <summary>
        /// ID
        /// </summary>
        private string id;
        /// <summary>
        /// 编号
        /// </summary>
        private string dispNo;
        /// <summary>
        /// 名称
        /// </summary>
        private string name;
        /// <summary>
        /// 编码
        /// </summary>
        private string code;
        /// <summary>
        /// 单位
        /// </summary>
        private string unit;
        /// <summary>
        /// 工程量
        /// </summary>
        private double qyt;
        /// <summary>
        /// 单价
        /// </summary>
        private double? price;
        /// <summary>
        /// 合价
        /// </summary>
        private double? total;
        /// <summary>
        /// ID
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
        {
            // Guid and DAY_WORKS_ID share one field, and only DAY_WORKS_ID reaches XML. QTY is a
            // non-nullable double, so a missing quantity reads as 0 rather than null, while PRICE
            // and TOTAL can be null.
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 项目ID
        /// </summary>
        public string PROJECT_ID { get { return projectID; } set { projectID = value; } }
        /// <summary>
        /// 序号
        /// </summary>
        public int SORT_NO { get { return sortNo; } set { sortNo = value; } }
        /// <summary>
        /// ID
        /// </summary>
        public string DAY_WORKS_ID { get { return id; } set { id = value; } }
        /// <summary>
        /// 编号
        /// </summary>
        public string DISP_NO { get { return dispNo; } set { dispNo = value; } }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string WORKS_NAME { get { return name; } set { name = value; } }
        /// <summary>
        /// 编码
        /// </summary>
        public string ORD_CODE { get { return code; } set { code = value; } }
        /// <summary>
        /// 单位
        /// </summary>
        public string UNIT { get { return unit; } set { unit = value; } }
        /// <summary>
        /// 工程量
        /// </summary>
        public double QTY { get { return qyt; } set { qyt = value; } }
        /// <summary>
        /// 单价
        /// </summary>
        public double? PRICE { get { return price; } set { price = value; } }
        /// <summary>
        /// 合价
        /// </summary>
        public double? TOTAL { get { return total; } set { total = value; } }
    }
}
