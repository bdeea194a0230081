namespace WELRITEC.Membership.Common
{
    /// <summary>
    /// 平台样式（登录窗口所选的平台）
    /// </summary>
    public enum PlatformTypes
    {
        /// <summary>
        /// 投标
        /// </summary>
        Tender,

        /// <summary>
        /// 采购
        /// </summary>
        Purchase
    }
}
