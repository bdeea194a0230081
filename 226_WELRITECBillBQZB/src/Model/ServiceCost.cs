using System;

namespace WELRITEC.Bill.BQZB.Model
{
    /// <summary>
    /// 服务成本
    /// </summary>
    [Serializable]
    public class ServiceCost
    {
        #region 字段
        /// <summary>
        /// 工程ID
        /// </summary>
        private string projectID;

        /// <summary>
        /// 多级序号
        /// </summary>
        private string dispNo;

        /// <summary>
        /// 增值服务名称
        /// </summary>
        private string name;

        /// <summary>
        /// 工程总造价
        /// </summary>
        private string projectTotal; 

        /// <summary>
        /// 服务费用取费比例
        /// </summary>
        private double? rate; 

        /// <summary>
        /// 其中:税金
        /// </summary>
        private double? total;

        /// <summary>
        /// 信息ID
        /// </summary>
        private string id;

        /// <summary>
        /// 编号
        /// </summary>
        private int sort;
        #endregion

        #region 属性
        /// <summary>
        /// 工程ID
        /// </summary>
        public string PROJECT_ID
        {
            get { return projectID; }
            set { projectID = value; }
        }
        /// <summary>
        /// 多级序号
        /// </summary>
        public string DISP_NO
        {
            get { return dispNo; }
            set { dispNo = value; }
        }
        /// <summary>
        /// 增值服务名称
        /// </summary>
        public string SERVICE_NAME 
        { 
            // SERVICE_NAME is the name of the value-added service.
            get{ return name;}
            set { name = value; }
        }
        /// <summary>
        /// 工程总造价
        /// </summary>
        public string PROFIT
        {
            // PROFIT holds the total project cost as a string, despite its name, so it must be
            // parsed before use in any calculation.
            get { return projectTotal; }
            set { projectTotal = value; }
        }
        /// <summary>
        /// 服务费用取费比例
        /// </summary>
        public double? RATE
        {
            // The fee rate is nullable, and null means no rate was given, which is not the same as
            // a rate of 0.
            get { return rate; }
            set { rate = value; }
        }
        /// <summary>
        /// 其中:税金
        /// </summary>
        public double? TOTAL
        {
            // Per its comment this holds the tax portion, not the full service fee.
            get { return total; }
            set { total = value; }
        }
        /// <summary>
        /// 信息ID 
        /// </summary>
        public string SERVICE_COSTS_ID
        {
            // The row identifier is a string, while SORT_NO is the numeric order.
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public int SORT_NO
        {
            get { return sort; }
            set { sort = value; }
        }

        #endregion
    }
}
