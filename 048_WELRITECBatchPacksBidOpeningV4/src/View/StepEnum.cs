namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    /// <summary>
    /// Steps in run order, numbered from 1. The default value 0 names no step.
    /// </summary>
    public enum StepEnum
    {
        /// <summary>
        /// 签到环节
        /// </summary>
        SignStep = 1,
        /// <summary>
        /// 解密环节
        /// </summary>
        DecryptStep = 2,
        /// <summary>
        /// 确认环节
        /// </summary>
        ConfirmStep = 3,
        /// <summary>
        /// 结束
        /// </summary>
        FinishStep = 4,
    }
}
