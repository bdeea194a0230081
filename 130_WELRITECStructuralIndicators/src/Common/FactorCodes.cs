namespace WELRITEC.StructuralIndicators.Common
{
    /// <summary>
    /// 是/否（指标的 Objective 等两位编码："01" 是，"00" 否）
    /// </summary>
    public enum Yes_No
    {
        No = 0,
        Yes = 1
    }

    /// <summary>
    /// 评分指标类型（Factor.EvalBidType 的两位编码，即 cbxScoreFactorType 的序号）
    /// </summary>
    public enum EvalBidType
    {
        /// <summary>
        /// 商务（显示企业资质选择）
        /// </summary>
        Enterprise = 1
    }
}
