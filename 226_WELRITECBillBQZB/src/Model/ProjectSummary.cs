using System;

namespace WELRITEC.Bill.BQZB.Model
{
    /// <summary>
    /// 汇总类
    /// </summary>
   [Serializable]
   public class ProjectSummary:BillBase
    {
        #region 字段
        /// <summary>
        /// 工程ID
        /// </summary>
        private string projectID;

        /// <summary>
        /// 序号
        /// </summary>
        private int sort_NO;

        /// <summary>
        /// 汇总名称
        /// </summary>
        private string summary_Name;

        /// <summary>
        /// 汇总来源
        /// </summary>
        private double total;

        /// <summary>
        /// 汇总ID
        /// </summary>
        private string summId;
        /// <summary>
        /// 多级序号
        /// </summary>
        private string disp_no;
        /// <summary>
        /// 费率公式
        /// </summary>
        private string formula;

        /// <summary>
        /// 费率公式名称
        /// </summary>
        private string formula_remark;

        /// <summary>
        /// 费率
        /// </summary>
        private double? rate;

        /// <summary>
        /// 人工费合计
        /// </summary>
        private double? artificial;

        /// <summary>
        /// 材料费合计
        /// </summary>
        private double? material;

        /// <summary>
        /// 主材设备费合计
        /// </summary>
        private double? mechanical;

        /// <summary>
        /// 暂估价
        /// </summary>
        private double? zgj;

        /// <summary>
        /// 机械合计
        /// </summary>
        private double? jxse;
        #endregion

        #region 属性
        /// <summary>
        /// 工程ID
        /// </summary>
        public string PROJECT_ID
        {
            // The constructor with arguments never sets this, so rows built that way keep a null
            // project ID until it is assigned here.
            get { return projectID; }
            set { projectID = value; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int SORT_NO
        {
            get { return sort_NO; }
            set { sort_NO = value; }
        }
        /// <summary>
        /// 汇总名称
        /// </summary>
        public string SUMMARY_NAME
        {
            get { return summary_Name; }
            set { summary_Name = value; }
        }
        /// <summary>
        /// 汇总来源
        /// </summary>
        public double TOTAL
        {
            // TOTAL is a plain double, so a missing amount reads as 0, unlike the nullable cost
            // columns below.
            get { return total; }
            set { total = value; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public string PROJECT_SUMMARY_ID
        {
            // This property is backed by summId, and the constructor argument _summid lands here.
            get { return summId; }
            set { summId = value; }
        }
        /// <summary>
        /// 多级序号
        /// </summary>
        public string DISP_NO
        {
            get { return disp_no; }
            set { disp_no = value; }
        }
        /// <summary>
        /// 费率公式
        /// </summary>
        public string FORMULA
        {
            get { return formula; }
            set { formula = value; }
        }
        /// <summary>
        /// 费率公式名称
        /// </summary>
        public string FORMULA_REMARK
        {
            get { return formula_remark; }
            set { formula_remark = value; }
        }
        /// <summary>
        /// 费率
        /// </summary>
        public double? RATE
        {
            get { return rate; }
            set { rate = value; }
        }
        /// <summary>
        /// 费率
        /// </summary>
        public string RATEStr
        {
            // This property is read-only and derived from RATE, so edits must go through RATE.
            get 
            {
                // Zero and null both display as blank, so a grid bound to this column cannot tell
                // an unset rate from a rate of exactly 0.
                if (rate == 0 || rate == null)
                {
                    return string.Empty;
                }
                // Concatenating with an empty string formats the double with the current culture,
                // so 0.5 may show as "0,5" on some systems.
                return rate + ""; 
            }
        }

        /// <summary>
        /// 人工费合计
        /// </summary>
        public double? ARTIFICIAL_TOTAL
        {
            // The cost totals are nullable so that an absent value stays distinct from 0, and
            // callers must handle null before doing arithmetic.
            get { return artificial; }
            set { artificial = value; }
        }
        /// <summary>
        /// 材料费合计
        /// </summary>
        public double? MATERIAL_TOTAL
        {
            get { return material; }
            set { material = value; }
        }
        /// <summary>
        /// 主材设备费合计
        /// </summary>
        public double? MECHANICAL_TOTAL
        {
            // Despite the member name, the field comment gives this as the main material and
            // equipment total, and JXSE holds the machinery total.
            get { return mechanical; }
            set { mechanical = value; }
        }

        /// <summary>
        /// 暂估价
        /// </summary>
        public double? ZGJ
        {
            get { return zgj; }
            set { zgj = value; }
        }

        /// <summary>
        /// 机械合计
        /// </summary>
        public double? JXSE
        {
            get { return jxse; }
            set { jxse = value; }
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// The parameterless constructor leaves every field at its default so that serializers and
        /// data binding can create the object and fill it property by property.
        /// </summary>
        public ProjectSummary() { }
        /// <summary>
        /// 构造方法初始化
        /// </summary>
        /// <param name="_sortNo">序号</param>
        /// <param name="_summName">统计名称</param>
        /// <param name="_total">汇总</param>
        /// <param name="_summid">编号</param>
        /// <param name="_disp">多级序号</param>
        /// <param name="_formula">费率公式</param>
        /// <param name="formula_remark">费率公式名称</param>
        /// <param name="_rate">费率</param>
        /// <param name="_artificial">人工费合计</param>
        /// <param name="_material">材料费合计</param>
        /// <param name="_mechanical">主材设备费合计</param>
        /// <param name="zgj">暂估价</param>
        /// <param name="jxse">机械费合计</param>
        public ProjectSummary(int _sortNo, string _summName, double _total, 
            string _summid, string _disp, string _formula, string formula_remark,
            double? _rate, double? _artificial, double? _material, 
            double? _mechanical,double? zgj,double? jxse)
        {
            #region 字段赋值
            // Each value passes through its property setter, so any logic later added to a setter
            // also applies during construction.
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
            #endregion
        }

        #endregion
    }
}
