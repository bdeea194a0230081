using System;

namespace WELRITEC.Bill.BQZB.Model
{
    /// <summary>
    /// 暂列金额汇总
    /// </summary>
    [Serializable]
    public class Provisional
    {
        #region 字段

        /// <summary>
        /// 工程编号
        /// </summary>
        private string projectID;

        /// <summary>
        /// 多级序号
        /// </summary>
        private string dispNo;
        
        /// <summary>
        /// 费用名称
        /// </summary>
        private string name;

        /// <summary>
        /// 单位
        /// </summary>
        private string unit;

        /// <summary>
        /// 金额
        /// </summary>
        private double? total;

        /// <summary>
        /// 信息编号
        /// </summary>
        private string id;

        /// <summary>
        /// 序号
        /// </summary>
        private int sort;

        /// <summary>
        /// 备注
        /// </summary>
        private string remark;
        #endregion

        #region 属性

        /// <summary>
        /// 工程编号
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
            // The multi-level number is a string, so sorting it as text orders "10" before "2".
            get { return dispNo; }
            set { dispNo = value; }
        }
        /// <summary>
        /// 费用名称
        /// </summary>
        public string PROVISIONAL_NAME
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string UNIT
        {
            get { return unit; }
            set { unit = value; }
        }
        /// <summary>
        /// 金额
        /// </summary>
        public double? TOTAL
        {
            // The amount is nullable, so an empty amount stays null rather than becoming 0.
            get { return total; }
            set { total = value; }
        }
        /// <summary>
        /// 信息编号
        /// </summary>
        public string PROVISIONAL_SUMS_ID
        {
            // This is the row's own identifier, separate from PROJECT_ID, which links the row to
            // its project.
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int SORT_NO
        {
            // SORT_NO is an int that defaults to 0, while DISP_NO holds the multi-level number as
            // text.
            get { return sort; }
            set { sort = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK
        {
            get { return remark; }
            set { remark = value; }
        }
        #endregion
    }
}
