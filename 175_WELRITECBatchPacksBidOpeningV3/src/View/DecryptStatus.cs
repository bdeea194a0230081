/*
 * Decryption states of a pack, numbered from 0 in declaration order. Consts.IsHaveUnDecrypt and
 * Consts.IsDecryptFail group these states, so a new member needs a decision in both.
 */
namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    /// <summary>
    /// 解密状态
    /// </summary>
    public enum DecryptStatus
    {
        //未开标
        UnOpen,
        DecryptUnStart,
        DecryptStart,
        //解密中
        Decrypting,
        //解密失败
        DecryptFailed,
        //待解密
        WaitDecrypt,
        //解密成功
        DecryptSucceed,
        //未解密
        UnDecrypt,
        UnSign,
        NetBusyException,
        UnEnterBidOpenTime,
        WaitHostStart,
        CANotMatchFailed,//证书不匹配导致验签失败
        AppDecryptFailed,
        AppNotFindCertFailed,
        UseKeyDecrypt
    }
}
