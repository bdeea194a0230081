namespace WELRITEC.BidFileMaker.Model
{
    /// <summary>
    /// 工程量清单的类型
    /// </summary>
    public enum TableType
    {
        /// <summary>
        /// 横版报价单
        /// </summary>
        Horizontal = 0,

        /// <summary>
        /// 纵版报价单
        /// </summary>
        Vertical = 1,

        /// <summary>
        /// 其他
        /// </summary>
        Other = 2,
    }
}
