#region using


#endregion

namespace WELRITEC.TableLibManager.Enums
{
    /// <summary>
    /// 内容对齐方式的枚举
    /// </summary>
    public enum AlignmentEnum
    {
        /// <summary>
        /// 左对齐
        /// </summary>
        alignmentLeft = 0,
        /// <summary>
        /// 中对齐
        /// </summary>
        alignmentCenter = 1,
        /// <summary>
        /// 右对齐
        /// </summary>
        alignmentRight = 2
    }
}
