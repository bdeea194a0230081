namespace PDF.Interface
{
    /// <summary>
    /// 扫码签章控件接口（QRCodePDF1等），签章前设置扫码服务参数
    /// </summary>
    public interface IPdfQRCode
    {
        /// <summary>
        /// 设置扫码签章服务地址
        /// </summary>
        /// <param name="serviceUrl"></param>
        void SetServiceUrl(string serviceUrl);
        /// <summary>
        /// 设置用户名
        /// </summary>
        /// <param name="userName"></param>
        void SetUserName(string userName);
        /// <summary>
        /// 设置访问令牌
        /// </summary>
        /// <param name="accessToken"></param>
        void SetAccessToken(string accessToken);
        /// <summary>
        /// 设置CA机构类型
        /// </summary>
        /// <param name="cAOrgType"></param>
        void SetCAOrgType(string cAOrgType);
        /// <summary>
        /// 设置平台编码
        /// </summary>
        /// <param name="platformCode"></param>
        void SetPlatformCode(string platformCode);
        /// <summary>
        /// 设置统一交易码
        /// </summary>
        /// <param name="unifiedTransactionCode"></param>
        void SetUnifiedTransactionCode(string unifiedTransactionCode);
        /// <summary>
        /// 设置签章图片（Base64字符串）
        /// </summary>
        /// <param name="signImageBase64Str"></param>
        void SetSignImageByStr(string signImageBase64Str);
    }
}
