namespace CA.Interface
{
    /// <summary>
    /// 北京天威诚信CA和新安世纪CA新推出的接口
    /// </summary>
    public interface InterfaceBeijingAndJalvaLin
    {
        /// <summary>
        /// 私钥解密（v2接口，文件包数据解密）
        /// </summary>
        /// <param name="encData"></param>
        /// <returns></returns>
        string PriKeyDecV2(string encData);

        /// <summary>
        /// 获取签名证书ID（v2接口，新证书ID）
        /// </summary>
        /// <returns></returns>
        string GetCertIDV2();

        /// <summary>
        /// 获取加密证书ID（v2接口，新证书ID）
        /// </summary>
        /// <returns></returns>
        string GetEncCertIDV2();
    }
}
