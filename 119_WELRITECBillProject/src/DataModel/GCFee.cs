namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 单位工程费信息
    /// </summary>
    public class GCFee
    {
        /// <summary>
        /// 合计
        /// </summary>
        public double Total { get; set; }
        /// <summary>
        /// 总供价
        /// </summary>
        public double ZGJ { get; set; }
        /// <summary>
        /// 企业管理费和利润
        /// </summary>
        public double FBFX { get; set; }
        /// <summary>
        /// 措施费
        /// </summary>
        public double Cuoshi { get; set; }
        /// <summary>
        /// 总计量措施费金额
        /// </summary>
        public double TotalMeasure { get; set; }
        /// <summary>
        /// 单价措施费金额
        /// </summary>
        public double SingleMeasure { get; set; }
        /// <summary>
        /// 其他项目费
        /// </summary>
        public double Qtxmtotal { get; set; }
        /// <summary>
        /// 安全施工费
        /// </summary>
        public double Safee { get; set; }
        /// <summary>
        /// 规费
        /// </summary>
        public double Gfee { get; set; }
        /// <summary>
        /// 税金
        /// </summary>
        public double Shuijintotal { get; set; }
        /// <summary>
        /// 设备费
        /// </summary>
        public double Shebeifeitotal { get; set; }
        /// <summary>
        /// 进项税额
        /// </summary>
        public double JXSE { get; set; }
        /// <summary>
        /// 专项基金
        /// </summary>
        public double Zlje { get; set; }
    }
}
