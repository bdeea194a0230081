namespace WELRITEC.BidFileBaseData.Model
{
    /// <summary>
    /// 无CA时盖章的限制（BidFileMakerSettingConfig.GetNoCASignLimitType：00/01/02，未配置为Normal）
    /// </summary>
    public enum NoCASignLimitType
    {
        /// <summary>
        /// 不提示，不限制
        /// </summary>
        NoRemindAndNoLimit = 0,
        /// <summary>
        /// 有提示，有限制
        /// </summary>
        RemindAndLimit = 1,
        /// <summary>
        /// 提示，不限制
        /// </summary>
        RemindAndNoLimit = 2,
        /// <summary>
        /// 默认以CheckMode为准
        /// </summary>
        Normal = 3,
        /// <summary>
        /// 签章步骤：不签章（278 隐藏签章按钮与签章状态；noCASignLimitType 的配置值不给出它）
        /// </summary>
        Empty = 4
    }
}
