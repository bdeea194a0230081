namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// 显示类别
    /// </summary>
    public enum FactorShowTypeEnum
    {
        /// <summary>
        /// 显示模式
        /// </summary>
        ShowBound = 0,
        /// <summary>
        /// 位置和大小
        /// </summary>
        ShowFill = 1,
        /// <summary>
        /// 显示模式和位置和大小
        /// </summary>
        ShowFillAndBound = 2
    }
}
