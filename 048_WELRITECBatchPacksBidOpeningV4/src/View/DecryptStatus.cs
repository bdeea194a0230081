namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    /// <summary>
    /// 解密状态
    /// </summary>
    public enum DecryptStatus
    {
        /// <summary>
        /// 未开标
        /// </summary>
        UnOpen,
        /// <summary>
        /// 未开始解密
        /// </summary>
        DecryptUnStart,
        /// <summary>
        /// 开始解密
        /// </summary>
        DecryptStart,
        /// <summary>
        /// 解密中
        /// </summary>
        Decrypting,
        /// <summary>
        /// 解密失败
        /// </summary>
        DecryptFailed,
        /// <summary>
        /// 等待解密
        /// </summary>
        WaitDecrypt,
        /// <summary>
        /// 解密成功
        /// </summary>
        DecryptSucceed,
        /// <summary>
        /// 未解密
        /// </summary>
        UnDecrypt,
        /// <summary>
        /// 未签到
        /// </summary>
        UnSign,
        /// <summary>
        /// 网络繁忙
        /// </summary>
        NetBusyException,
        /// <summary>
        /// 未到开标时间
        /// </summary>
        UnEnterBidOpenTime,
        /// <summary>
        /// 等待主持人启动解密
        /// </summary>
        WaitHostStart,
        /// <summary>
        /// ca签名信封与开标ca不符
        /// </summary>
        CANotMatchFailed,
        /// <summary>
        /// 程序异常解密失败
        /// </summary>
        AppDecryptFailed,
        /// <summary>
        /// 找不到解密证书导致解密失败
        /// </summary>
        AppNotFindCertFailed,
        /// <summary>
        /// 备用解密中
        /// </summary>
        UseKeyDecrypt
    }
}
