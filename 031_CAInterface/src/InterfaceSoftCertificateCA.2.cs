namespace CA.Interface
{
    /// <summary>
    /// 软件证书的接口
    /// </summary>
    public interface InterfaceSoftCertificateCA
    {
        /// <summary>
        /// 使用指定密钥的标识符加密文件
        /// </summary>
        /// <param name="filePath">明文存储的文件路径</param>
        /// <param name="tenantName">租户id,默认"default"</param>
        /// <param name="savePath">密文存储的文件路径</param>
        /// <param name="cipherKey">用于返回产生的密文密钥</param>
        /// <returns>成功返回0，失败根据返回码判断失败原因
        /// -1110011000001 : errinput
        ///-1110011000002 : errinvalidparameter
        ///-1110011000003 : err_write_file
        ///-1110011000004 : err_open_file
        ///-1110011000005 : err_cfg_encryption_service
        ///-1110011000006 : err_read_file
        ///-1110011000007 : errInvalidFileFormat
        ///-1110011000008 : errDecodeEnvelopeData
        ///-1110011000009 : errVerifySignEnvelope
        ///-1110011000010 : errInvalidEnvelopeFormat
        ///-1110011000011 : errGenerateRandom
        ///-1110011000012 : errEncodeText
        ///-1110011000013 : errEncryptPlainText
        ///-1110011000014 : errEncryptData
        ///-1110011000015 : errCertChooseCancel
        ///-1110011000016 : errGetSM2CertContent
        ///-1110011000018 : errGetSM2NameList
        ///-1110011000019 : errGetHardwareCert
        ///-1110011000020 : errFindHardwareCert
        ///-1110011000021 : errGetEncCert
        ///-1110011000022 : errMallocMemory
        ///-1110011000023 : errNokeyAndAlg
        ///-1110011000024 : errBufferOverflow
        /// </returns>
        int EncryptFile(string filePath, string tenantName, string savePath, ref string cipherKey);

        /// <summary>
        /// 验证SM2_P7签名
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="signature"></param>
        /// <returns></returns>
        bool VerifySM2P7(string filePath, string signature);

        /// <summary>
        /// 使用租户名的证书进行签名
        /// </summary>
        /// <param name="filePath">明文存储的文件路径</param>
        /// <param name="tenantName">租户名，默认"default"，不能修改</param>
        /// <param name="signature">用于返回产生的签名</param>
        /// <returns></returns>
        bool SignSM2P7(string filePath, string tenantName, ref string signature);

        /// <summary>
        /// 使用指定租户对应的SM2解密Cipher的内容
        /// </summary>
        /// <param name="cipher">密文字符串</param>
        /// <param name="tenantName">租户id,默认"default"</param>
        /// <param name="plain">用于返回解密后的明文字符串</param>
        /// <returns></returns>
        bool SM2Decrypto(string cipher, string tenantName, ref string plain);
    }
}
