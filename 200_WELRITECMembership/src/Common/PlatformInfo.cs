/*
 * Stores one static platform style value that any code can read or set without an instance.
 */
namespace WELRITEC.Membership.Common
{
    public class PlatformInfo
    {
        #region 平台样式
        /// <summary>
        /// 平台样式 PlatformType
        /// </summary>
        public static PlatformTypes PlatformType { get; set; }

        #endregion
    }
}
