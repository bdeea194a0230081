using System.Collections.Generic;
using WELRITEC.SweepCodeServiceV4.Model;

namespace WELRITEC.SweepCodeServiceV4
{
    //二维码扫发服务接口
    public interface ISweepCodeServiceV4
    {
        /// <summary>
        /// Must be set before any call. Each endpoint name is appended to this address as is.
        /// </summary>
        void SetServiceUrl(string serviceUrl);

        #region 启用


        /// <summary>
        /// app扫码获取二维码唯一Id、签章批次Id、原文数据（通过app端生成二维码扫描或后台应用系统发起扫码请求）
        /// </summary>
        /// <param name="userName">平台与服务器的用户名</param>
        /// <param name="passoword">密码</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="QRCodeType">00-测试签名图片 01-生成二维码（图片）前端需要生成二维码扫描</param>
        /// <param name="orgCode">单位编码</param>
        /// <param name="sealBelong">印章用途 01-一般印章 02-安全印章 03-骑缝章</param>
        /// <param name="hashCodeSign">是否生成摘要字符串 00-不生成  01-生成</param>
        /// <param name="messageSign">是否生成报文摘要字符串 00-不生成 01-生成</param>
        /// <param name="signUserId">用户Id</param>
        /// <param name="certSn">签名证书序列号</param>
        /// <param name="sealImageType">印章类型</param>
        /// <returns>二维码信息</returns>
        QRCodeInfo GetQRCodeContent(string userName, string passoword, string accessToken, string QRCodeType, string orgCode, out string lInfo,
            string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "", string certSn = "", string sealImageType = "");
       


        /// <summary>
        /// app扫码后查询二维码是否已扫描
        /// </summary>
        /// <param name="TId">二维码唯一Id</param>
        /// <param name="QRCodeType">00-测试签名图片 01-生成二维码（图片）前端需要生成二维码扫描</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo);




        /// <summary>
        /// Returns null when the call fails or when the reply holds neither a single signature nor
        /// a batch list.
        /// </summary>
        QRCodeSignInfo GetQRCodeSignInfo(string userName, string passoword, string accessToken, string TId, out string lInfo);

        /// <summary>
        /// Returns AuthenticationStatusFail for failed calls as well as for any status code other
        /// than "00" and "01".
        /// </summary>
        AuthenticationStatus GetAuthenticationStatus(string userName, string passoword, string accessToken, string TId,out string lInfo);

        /// <summary>
        /// When signUserId is non-empty, PId is not sent and a per-user image list is requested
        /// instead.
        /// </summary>
        List<SignImage> GetSignaturePicListInfo(string userName, string password, string accessToken, string TId, string PId, out string lInfo,
            string signUserId = "");
        /// <summary>
        /// True only when the reply gives both signUserId and personName; otherwise both outs are
        /// empty strings.
        /// </summary>
        bool GetSignUserIdentityInfo(string userName, string passoword, string accessToken, string TId ,out string signUserId, out string personName,out string lInfo);

        /// <summary>
        /// 取得扫码签名证书信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        SignCertInfo GetSignCertInfo(string userName, string passoword, string accessToken, string TId, out string lInfo);


        /// <summary>
        /// Returns the TId from the reply, or null on failure.
        /// </summary>
        string SetContinueSignInfo(string userName, string passoword, string accessToken, string PId, string hashCode, string sealBelong, string sealImageType, string signUserId, out string lInfo);

        
        /// <summary>
        /// 退出连续签章上传最后的一个二维码
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="PId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool SetExitContinueSign(string userName, string passoword, string accessToken, string PId, out string lInfo);


        /// <summary>
        /// 获取退出连续签章上传最后的二维码的状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="PId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool GetExitContinueSignStutas(string userName, string passoword, string accessToken, string PId, out string lInfo);
        #endregion

        /// <summary>
        /// Returns the reply's data as a raw string, or null on failure.
        /// </summary>
        string setNoIdentitySignInfo(string userName, string passoword, string accessToken, string PId, string hashCodestr,
            string isContinueSign, string sealBelong, string sealImageType, string signUserId, out string lInfo);
    }
}
