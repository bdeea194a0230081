#region using


#endregion

namespace WELRITEC.TableLibManager.Enums
{
    /// <summary>
    /// 公告类型枚举
    /// </summary>
    public enum TenderTypeEnum
    {
        /// <summary>
        /// 资格预审填报招标公告
        /// </summary>
        Fill = 0,
        /// <summary>
        /// 资格预审招标公告
        /// </summary>
        Drop = 1
    }
}
