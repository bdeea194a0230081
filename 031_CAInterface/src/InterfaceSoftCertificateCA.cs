namespace CA.Interface
{
    /// <summary>
    /// 软证书CA抽象接口
    /// </summary>
    public interface InterfaceSoftCertificateCA
    {
        /// <summary>
        /// PC端文件加密功能接口
        /// </summary>
        /// <param name="filePath">待加密的文件的绝对路径</param>
        /// <param name="tenantName">租户名称</param>
        /// <param name="savePath">保存加密后文件的指定路径（空或者null使用原始数据存储地址）将加密文件的绝对路径通过该变量返回</param>
        /// <param name="cipherKey"> 加密密钥(base64)</param>
        /// <returns>成功为0，失败为非0</returns>
        int EncryptFile(string filePath, string tenantName, string savePath, ref string cipherKey);

        /// <summary>
        /// PC端文件验签功能接口
        /// </summary>
        /// <param name="filePath">验签的文件</param>
        /// <param name="signature">验签签名数据base64</param>
        /// <returns>true：验签成功；false：验签失败</returns>
        bool VerifySM2P7(string filePath, string signature);

        /// <summary>
        /// PC端文件签名功能接口
        /// </summary>
        /// <param name="filePath">待签名的文件</param>
        /// <param name="tenantName">租户名称（一般传"HR"）</param>
        /// <param name="signature">验签签名数据base64</param>
        /// <returns>true：签名成功；false：签名失败</returns>
        bool SignSM2P7(string filePath, string tenantName, ref string signature);

        /// <summary>
        /// PC端消息解密功能
        /// </summary>
        /// <param name="cipher">加密后的base64编码字符串</param>
        /// <param name="tenantName">租户名称（一般传"HR"）</param>
        /// <param name="plain">解密的内容字符串的返回值</param>
        /// <returns>true：解密成功；false：解密失败</returns>
        bool SM2Decrypto(string cipher, string tenantName, ref string plain);
    }
}
