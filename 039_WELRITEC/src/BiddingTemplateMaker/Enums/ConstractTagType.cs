namespace WELRITEC.BiddingTemplateMaker.Enums
{
    /// <summary>
    /// 合同条款的标签类型
    /// </summary>
    public enum ConstractTagType
    {
        /// <summary>
        /// 通用合同条款
        /// </summary>
        General,
        /// <summary>
        /// 专用合同条款
        /// </summary>
        Special,
        /// <summary>
        /// 附属合同条款
        /// </summary>
        Additional

    }
}
