namespace WELRITEC.GeneralFileMaker.Common
{
    /// <summary>
    /// PDF控件的显示视图（IPdf.ShowView 的取值）
    /// </summary>
    public class ShowViewEnum
    {
        /// <summary>
        /// 不显示导航栏
        /// </summary>
        public const int NO_NAVIGATE = 0;

        /// <summary>
        /// 设计模式（启用批注工具，0x0080）
        /// </summary>
        public const int PDFDesignMode = 0x0080;
    }
}
