namespace CA.Interface
{
    /// <summary>
    /// Implementations need SetPubCert called before other certificate operations.
    /// </summary>
    public interface InterfaceQRCodeCA
    {
        /// <summary>
        /// 先设置证书
        /// </summary>
        /// <param name="pubCert"></param>
        void SetPubCert(string pubCert);
    }
}
