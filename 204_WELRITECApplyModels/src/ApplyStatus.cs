namespace WELRITEC.ApplyModels
{
    /// <summary>
    /// Status codes are two-digit strings compared as text, so "1" does not equal Applyed.
    /// ApplyModel.ApplyStatus carries these values under the JSON key "signupStatus". UnKnown is a
    /// separate value from NotApply, so a check for no registration has to test both.
    /// </summary>
    public class ApplyStatus
    {
        /// <summary>
        /// 未知
        /// </summary>
        public const string UnKnown = "";

        /// <summary>
        /// 尚未报名
        /// </summary>
        public const string NotApply = "00";

        /// <summary>
        /// 完成报名
        /// </summary>
        public const string Applyed = "01";

        /// <summary>
        /// 报名审核中
        /// </summary>
        public const string ApplyUnderReview = "02";

        /// <summary>
        /// 报名审核通过完成报名
        /// </summary>
        public const string ApplyApproved = "03";

        /// <summary>
        /// 超出报名截止时间
        /// </summary>
        public const string OverApplyEndTime = "04";

        /// <summary>
        /// 尚未开始报名
        /// </summary>
        public const string NotStartApply = "05";

        /// <summary>
        /// 部分报名
        /// </summary>
        public const string PartApply = "06";

    }
}
