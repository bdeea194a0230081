namespace WELRITEC.Membership
{
    /// <summary>
    /// 扫码人（保存在扫码人列表文件中，按SignUserId区分）
    /// </summary>
    public class ScanUserInfo
    {
        /// <summary>
        /// 扫码人标识
        /// </summary>
        public string SignUserId { get; set; }

        /// <summary>
        /// 扫码人姓名（签章步骤的扫码签字菜单显示）
        /// </summary>
        public string PersonName { get; set; }
    }
}
