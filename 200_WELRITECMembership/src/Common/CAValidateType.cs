namespace WELRITEC.Membership.Common
{
    /// <summary>
    /// 验证方式
    /// </summary>
    public class CAValidateType 
    {
        /// <summary>
        /// 扫码验证
        /// </summary>
        public const string Scan = "00";
        /// <summary>
        /// CA验证
        /// </summary>
        public const string CA = "01";
        /// <summary>
        /// 全部验证
        /// </summary>
        public const string All = "02";
        /// <summary>
        /// 不验证
        /// </summary>
        public const string NoValidate = "03";
        /// <summary>
        /// 未知类型
        /// </summary>
        public const string Unknow = "04";

    }
}
