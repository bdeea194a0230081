namespace WELRITEC.BidFileMaker.Common
{
    /// <summary>
    /// 提交报价相关常量
    /// </summary>
    public static class SubmitPriceConst
    {
        /// <summary>
        /// 横向类型table标签的id属性
        /// </summary>
        public const string HORIZONTAL_TABLE = "gxebdItem_price_Horizontal_Table";

        /// <summary>
        /// 纵向类型table标签的id属性
        /// </summary>
        public const string VERTICAL_TABLE = "gxebdItem_price_Vertical_Table";
    }
}
