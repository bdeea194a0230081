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
        /// 签章步骤的叫法：没有限制选项（同 Normal）
        /// </summary>
        Empty = Normal
    }
}
