using WELRITEC.SweepCodeServiceV4.Model;
using System.Collections.Generic;

namespace WELRITEC.SweepCodeServiceV4
{
    /// <summary>
    /// 扫码者调用的终端扫码或签章接口
    /// </summary>
    public interface ISweepCodeServiceV4
    {
        /// <summary>
        /// 设置服务器Url
        /// </summary>
        /// <param name="serviceUrl"></param>
        void SetServiceUrl(string serviceUrl);
        /// <summary>
        /// 获取二维码数据
        /// 发起者生成二维码，或者用于连续签章时二次生成二维码
        /// 仅支持pc终端签名 传参时加上终端标识"03"
        /// hashCodeSign改为hex编码
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="QRCodeType">终端类型 01:android，02ios</param>
        /// <param name="orgCode">单位标识</param>
        /// <param name="sealBelong">签章方式 01:个人 02:单位</param>
        /// <param name="hashCodeSign">哈希值</param>
        /// <param name="signUserId">签名用户ID</param>
        /// <param name="sealImageType">签章图章类型 01:印章 02:公章 03:业务章 04:手签</param>
        /// <returns></returns>
        QRCodeInfo GetQRCodeContent(string userName, string passoword, string accessToken, string QRCodeType,string orgCode, 
            out string lInfo,
            string sealBelong = "", string hashCodeSign = "", string messageSign = "",
            string signUserId = "", string certSn = "", string sealImageType = "");
        /// <summary>
        /// 获取二维码是否已经扫码
        /// QRCodeType设备类型 01 Android02 ios(取消订阅取值加03 Android取消03 Ios取消，需要订阅服务器推送的请联系我方工作人员。）
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="QRCodeType"></param>
        /// <returns></returns>
        IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo);
        /// <summary>
        /// 获取二维码签名信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <returns></returns>
        QRCodeSignInfo GetQRCodeSignInfo(string userName, string passoword, string accessToken, string TId, out string lInfo);
        /// <summary>
        /// 获取身份认证状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <returns></returns>
        AuthenticationStatus GetAuthenticationStatus(string userName, string passoword, string accessToken, string TId, out string lInfo);
        /// <summary>
        /// 获取个人/单位签章图片列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="TId"></param>
        /// <param name="PId"></param>
        /// <param name="signUserId"></param>
        /// <returns></returns>
        List<SignImage> GetSignaturePicListInfo(string userName, string password, string accessToken, string TId, string PId, out string lInfo, string signUserId = "");

        /// <summary>
        /// Returns true only when the server data contains both signUserId and personName; the out
        /// values are empty otherwise.
        /// </summary>
        bool GetSignUserIdentityInfo(string userName, string passoword, string accessToken, string TId,out string signUserId,out string personName, out string lInfo);
        /// <summary>
        /// 获取扫码证书信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <returns></returns>
        SignCertInfo GetSignCertInfo(string userName, string passoword, string accessToken, string TId, out string lInfo);
        /// <summary>
        /// Returns the new TId used to continue signing, or null when the call fails or the TId is
        /// missing.
        /// </summary>
        string SetContinueSignInfo(string userName, string passoword, string accessToken, string PId, string hashCode, string sealBelong, string sealImageType, string signUserId, out string lInfo);
        /// <summary>
        /// Returns the server Data string unchanged on success and null on any failure.
        /// </summary>
        string setNoIdentitySignInfo(string userName, string passoword, string accessToken, string PId, string hashCodestr, string isContinueSign, string sealBelong, string sealImageType, string signUserId,out string lInfo);
        /// <summary>
        /// True only when the server reports ok; the exit request has no other result.
        /// </summary>
        bool SetExitContinueSign(string userName, string passoword, string accessToken, string PId, out string lInfo);
        
        /// <summary>
        /// True only when the server Data is exactly "01"; failures of any kind also give false.
        /// </summary>
        bool GetExitContinueSignStutas(string userName, string passoword, string accessToken, string PId, out string lInfo);
    }
}
