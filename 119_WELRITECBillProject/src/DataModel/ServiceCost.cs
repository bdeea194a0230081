/*
 * Holds one row of the other-expenses table: section ID, display number, name, a PROFIT string,
 * rate, total, ID, sort order and calculation text. Values are stored as given, and TOTAL is not
 * derived from RATE or PROFIT. SERVICE_COSTS_ID and Guid share one field, and only
 * SERVICE_COSTS_ID is written by XML serialization.
 */
using System;
using WELRITEC.BaseModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 概算其他费用单元格模型数据
    /// </summary>
    [Serializable]
    public class ServiceCost : BillBase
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

        private string dispNo;
        /// <summary>
        /// 序号
        /// </summary>
        public string DISP_NO
        {
            get { return dispNo; }
            set { dispNo = value; }
        }

        private string name;
        /// <summary>
        /// 名称
        /// </summary>
        public string SERVICE_NAME
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Backs PROFIT as a string, so any numeric use requires parsing by the caller.
        /// </summary>
        private string projectTotal;
        /// <summary>
        /// 序号
        /// </summary>
        public string PROFIT
        {
            get { return projectTotal; }
            set { projectTotal = value; }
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
        /// For example, RATE 0.05 with PROFIT "1000" leaves TOTAL null unless 50 or another amount
        /// is assigned.
        /// </summary>
        private double? total;
        /// <summary>
        /// 合价
        /// </summary>
        public double? TOTAL
        {
            get { return total;}
            set { total = value; }
        }

        /// <summary>
        /// Shared by SERVICE_COSTS_ID and Guid, so setting either sets both.
        /// </summary>
        private string id;
        /// <summary>
        /// 序号
        /// </summary>
        public string SERVICE_COSTS_ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Guid
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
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

        private int sort;
        /// <summary>
        /// 排序
        /// </summary>
        public int SORT_NO
        {
            get { return sort; }
            set { sort = value; }
        }
        /// <summary>
        /// Text only; nothing here evaluates it.
        /// </summary>
        private string content;
        /// <summary>
        /// 服务计算式
        /// </summary>
        public string CONTENT
        {
            get { return content; }
            set { content = value; }
        }

        public ServiceCost()
        {

        }
    }
}
