namespace WELRITEC.Signatures.Common
{
    /// <summary>
    /// 签章状态（签章步骤中文件列表的状态列）
    /// </summary>
    public enum SignedStatus
    {
        /// <summary>
        /// 已签
        /// </summary>
        Signed = 0x01,
        /// <summary>
        /// 未签
        /// </summary>
        UnSigned = 0x02,
    }
}
