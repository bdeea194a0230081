/*
 * Declares the client contract for QR-code based signing against a remote scanning service;
 * SweepCodeServiceV7 implements it and SweepCodeServiceFactory returns an instance. SetServiceUrl
 * has to come first, because every other call builds its request from that base address. The calls
 * form a chain in which values returned by one are passed into the next. TId and PId come from
 * QRCodeInfo, the tokens and transaction codes from UserCertInfo, and the seal id and image type
 * from SignImage. Each method returns its failure text through out lInfo.
 */
using System.Collections.Generic;
using WELRITEC.SweepCodeServiceV7.Model;

namespace WELRITEC.SweepCodeServiceV7
{
    /// <summary>
    /// Every method except SetServiceUrl takes signToolType first. In the implementation, "01"
    /// picks one set of server routes and any other value picks the other set.
    /// </summary>
    public interface ISweepCodeServiceV7
    {
        /// <summary>
        /// 扫码签章-设置服务地址
        /// </summary>
        void SetServiceUrl(string serviceUrl);
        /// <summary>
        /// 扫码签章-获取二维码原文
        /// </summary>
        /// <param name="lInfo">如果返回空表示没有错误</param>
        QRCodeInfo GetQRCodeContent(string signToolType, string plateformCode, string toolCode, out string lInfo);
        /// <summary>
        /// 扫码撤回签章-获取请求的二维码原文
        /// </summary>
        /// <param name="certSn">证书序列号</param>
        /// <param name="lInfo">如果返回空表示没有错误.</param>
        /// <returns>返回的二维码请求信息.</returns>
        QRCodeInfo GetWithdrawQRCodeContent(string signToolType, string certSn, string ToolCode, string platformCode, out string lInfo);
        /// <summary>
        /// 扫码签章-查询二维码是否已经被扫描
        /// </summary>
        /// <param name="lInfo">如果返回空表示没有错误</param>
        IsScanedStatus GetQRCodeIsScaned(string signToolType, string TId, out string lInfo);
        /// <summary>
        /// 根据二维码获取用户信息
        /// </summary>
        UserCertInfo GetUserInfo(string signToolType, string TId, out string lInfo);
        /// <summary>
        /// 获取印章图片列表
        /// </summary>
        List<SignImage> GetSignaturePicListInfo(string signToolType, string accessToken, string platformCode,
            string toolCode, string personalTransactionCode, string unifiedTransactionCode, string certBelongType,
            string loginUserType, string TId, string PId, out string lInfo);
        /// <summary>
        /// 协同签名-计算要签章的原文并上传给App
        /// </summary>
        /// <returns>是否需要继续签章："01"-是，"02"-否</returns>
        string SetHashToApp(string signToolType, string PId, string accessToken, string sealId, string sealImageType,
            string loginUserType, string unifiedTransactionCode, string personalTransactionCode,
            string platformCode, string toolCode,
            List<hashCodeInfo> hashCodestr, string signContinued, out string lInfo);
        /// <summary>
        /// 扫码签章-获取App返回的签名值
        /// </summary>
        /// <param name="lInfo">如果返回空表示没有错误</param>
        QRCodeSignInfo GetQRCodeSignInfo(string signToolType, string TId, out string lInfo);
        /// <summary>
        /// 中断协同签章
        /// </summary>
        /// <param name="lInfo">如果返回空表示没有错误</param>
        bool SetExitContinueSign(string signToolType, string accessToken, string platformCode, string TId, string PId, out string lInfo);

        /// <summary>
        /// 查询手持签章工具是否已经点击退出
        /// </summary>
        bool GetExitSignStutas(string signToolType, string TId, string PId, out string lInfo);

    }
}
