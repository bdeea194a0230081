namespace CA.Interface
{
    /// <summary>
    /// 软证书CA抽象接口
    /// 软件证书的接口
    /// </summary>
    public interface InterfaceSoftCertificateCA
    {
        /// <summary>
        /// PC端文件加密功能接口
        /// 使用指定密钥的标识符加密文件
        /// </summary>
        /// <param name="filePath">待加密的文件的绝对路径
        /// 明文存储的文件路径
        /// </param>
        /// <param name="tenantName">租户名称
        /// 租户id,默认"default"
        /// </param>
        /// <param name="savePath">保存加密后文件的指定路径（空或者null使用原始数据存储地址）将加密文件的绝对路径通过该变量返回
        /// 密文存储的文件路径
        /// </param>
        /// <param name="cipherKey">加密密钥(base64)
        /// 用于返回产生的密文密钥
        /// </param>
        /// <returns>成功为0，失败为非0
        /// 成功返回0，失败根据返回码判断失败原因
        /// -1110011000001 : errinput
        /// -1110011000002 : errinvalidparameter
        /// -1110011000003 : err_write_file
        /// -1110011000004 : err_open_file
        /// -1110011000005 : err_cfg_encryption_service
        /// -1110011000006 : err_read_file
        /// -1110011000007 : errInvalidFileFormat
        /// -1110011000008 : errDecodeEnvelopeData
        /// -1110011000009 : errVerifySignEnvelope
        /// -1110011000010 : errInvalidEnvelopeFormat
        /// -1110011000011 : errGenerateRandom
        /// -1110011000012 : errEncodeText
        /// -1110011000013 : errEncryptPlainText
        /// -1110011000014 : errEncryptData
        /// -1110011000015 : errCertChooseCancel
        /// -1110011000016 : errGetSM2CertContent
        /// -1110011000018 : errGetSM2NameList
        /// -1110011000019 : errGetHardwareCert
        /// -1110011000020 : errFindHardwareCert
        /// -1110011000021 : errGetEncCert
        /// -1110011000022 : errMallocMemory
        /// -1110011000023 : errNokeyAndAlg
        /// -1110011000024 : errBufferOverflow
        /// </returns>
        int EncryptFile(string filePath, string tenantName, string savePath, ref string cipherKey);

        /// <summary>
        /// PC端文件验签功能接口
        /// 验证SM2_P7签名
        /// </summary>
        /// <param name="filePath">验签的文件</param>
        /// <param name="signature">验签签名数据base64</param>
        /// <returns>true：验签成功；false：验签失败</returns>
        bool VerifySM2P7(string filePath, string signature);

        /// <summary>
        /// PC端文件签名功能接口
        /// 使用租户名的证书进行签名
        /// </summary>
        /// <param name="filePath">待签名的文件
        /// 明文存储的文件路径
        /// </param>
        /// <param name="tenantName">租户名称（一般传"HR"）
        /// 租户名，默认"default"，不能修改
        /// </param>
        /// <param name="signature">验签签名数据base64
        /// 用于返回产生的签名
        /// </param>
        /// <returns>true：签名成功；false：签名失败</returns>
        bool SignSM2P7(string filePath, string tenantName, ref string signature);

        /// <summary>
        /// PC端消息解密功能
        /// 使用指定租户对应的SM2解密Cipher的内容
        /// </summary>
        /// <param name="cipher">加密后的base64编码字符串
        /// 密文字符串
        /// </param>
        /// <param name="tenantName">租户名称（一般传"HR"）
        /// 租户id,默认"default"
        /// </param>
        /// <param name="plain">解密的内容字符串的返回值
        /// 用于返回解密后的明文字符串
        /// </param>
        /// <returns>true：解密成功；false：解密失败</returns>
        bool SM2Decrypto(string cipher, string tenantName, ref string plain);
    }
}
