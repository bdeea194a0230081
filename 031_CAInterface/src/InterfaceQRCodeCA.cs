namespace CA.Interface
{
    /// <summary>
    /// 基于公钥CA抽象接口(加密二维码证书CA)
    /// Implementations need SetPubCert called before other certificate operations.
    /// </summary>
    public interface InterfaceQRCodeCA
    {
        /// <summary>
        /// 设定公钥证书Base64编码字符串(自动对证书进行解析)
        /// 先设置证书
        /// </summary>
        /// <param name="pubCert"></param>
        void SetPubCert(string pubCert);
    }
}
