namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    /// <summary>
    /// 开标结束状态
    /// </summary>
    public enum FinishStatus
    {
        /// <summary>
        /// 未开标
        /// </summary>
        UnOpen,
        /// <summary>
        /// Not signed in. Members have implicit ordinal values, so inserting one here renumbers
        /// every later member.
        /// </summary>
        UnSign,
        /// <summary>
        /// 未开始解密
        /// </summary>
        DecryptUnStart,
        /// <summary>
        /// 未解密
        /// </summary>
        UnDecrypt,
        /// <summary>
        /// 未确认
        /// </summary>
        UnConfirm,
        /// <summary>
        /// 等待开标结束
        /// </summary>
        WaitingFinish,
        /// <summary>
        /// 开标结束
        /// </summary>
        Finished
    }
}
