using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Drawing;
namespace WELRITEC.SweepCodeServiceV3
{
    /// <summary>
    /// Contract for the QR-code scanning service. Obtain an instance through
    /// SweepCodeServiceFactory.GetSweepCodeServiceV3 rather than naming the implementing type.
    /// </summary>
    public interface ISweepCodeServiceV3
    {
        /// <summary>
        /// 获取二维码内容
        /// </summary>
        /// <param name="accessToken">身份令牌</param> 
        /// <param name="QRCodeType">二维码类型</param>
        /// <param name="sealBelong">查看印章归属(0 – 投标人 | 1 – 法人公章 | 2 – 法人私章 | 3 – 个人印章)</param>
        /// <param name="hashCodeSign">待签摘要</param>
        /// <param name="messageSign">待签原文</param>
        /// <param name="signUserId">查看签名信息的人员</param>
        /// <param name="certSn">证书序列号</param>
        /// <param name="userType">用户类型信息</param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo GetQRCodeContent(string accessToken, string QRCodeType,out string lInfo,out WELRITEC.CommonMessage.MessageInfo messageInfo,
            string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "", string certSn = "",
             string userType = "", string unifiedTransactionCode = "", string personalTransactionCode = "", string orgCode = "", 
            string idCard = "",string currentUserType= "", string loginUserType = "",
            string idCardMD5 = "", string idNumberMd5= "");
 
        /// <summary>
        ///根据密文查询二维码
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="QRCodeType"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <param name="sealBelong"></param>
        /// <param name="hashCodeSign"></param>
        /// <param name="messageSign"></param>
        /// <param name="signUserId"></param>
        /// <param name="certSn"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo GetQRCodeContent(string MI, string MT, string accessToken, string QRCodeType, out string lInfo,out WELRITEC.CommonMessage.MessageInfo messageInfo,
          string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "", string certSn = "");
         /// <summary>
        /// 获取二维码状态
        /// </summary>
        /// <param name="TId">交互ID</param>
        /// <param name="QRCodeType">二维码类型</param> 
        /// <returns>是否需要扫码</returns>
        WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo);

        /// <summary>
        /// 获取二维码状态
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="QRCodeType"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo,out WELRITEC.CommonMessage.MessageInfo messageInfo);
             /// <summary>
        /// 获取对应签名信息
        /// </summary>
        /// <param name="accessToken">用户签名认证码</param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeSignInfo GetQRCodeSignInfo(string accessToken, string TId, out string lInfo); 

        /// <summary>
        /// 获取认证状态
        /// </summary>
        /// <param name="accessToken">授权码</param>
        /// <param name="unifiedTransactionCode">统一社会信任代码</param>
        /// <param name="personalTransactionCode">个人信任代码</param>
        /// <param name="newAccessToken">返回新的令牌</param>
        /// <param name="lInfo">调用服务返回的日志信息</param>
        /// <returns>认证操作执行的状态</returns>
        WELRITEC.SweepCodeServiceV3.Model.AuthenticationStatus GetAuthenticationStatus(string accessToken, string TId, out string unifiedTransactionCode, out string personalTransactionCode, out string newAccessToken, out string lInfo);

        /// <summary>
        /// 根据密文获取认证信息
        /// </summary>
        /// <param name="MI"></param>
        /// <param name="MT"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="unifiedTransactionCode"></param>
        /// <param name="personalTransactionCode"></param>
        /// <param name="newAccessToken"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.AuthenticationStatus GetAuthenticationStatus(string MI, string MT, string accessToken, string TId, out string unifiedTransactionCode, out string personalTransactionCode, out string newAccessToken, out string lInfo);
            
        /// <summary>
        /// 获取用户签章信息
        /// </summary>
        /// <param name="accessToken">身份令牌</param>
        /// <param name="signUserId">查看签名信息的人员</param>
        /// <returns></returns>
        List<WELRITEC.SweepCodeServiceV3.Model.SignImage> GetSignaturePicListInfo(string accessToken, out string lInfo, string signUserId = "");

        /// <summary>
        /// 根据扫码交互id获取认证加密证书及信息
        /// </summary>
        /// <param name="accessToken">身份令牌</param>
        /// <param name="TId">交互ID</param>
        /// <returns>证书认证信息</returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeEncSignInfo GetEncSignInfoV3(string accessToken, string TId, out string lInfo);


        /// <summary>
        /// 根据扫码交互id获取认证加密证书及信息
        /// </summary>
        /// <param name="MI"></param>
        /// <param name="MT"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeEncSignInfo GetEncSignInfoV3(string MI, string MT, string accessToken, string TId, out string lInfo);

        /// <summary>
        /// 获取认证加密 证书及信息
        /// </summary>
        /// <param name="accessToken">身份令牌</param>
        /// <param name="TId">交互ID</param>
        /// <returns>交互实体信息</returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeEncSignInfo GetAuthEncCertInfo(string accessToken, string TId, out string lInfo);
        /// <summary>
        /// 获取解密人的信息
        /// </summary>
        /// <param name="TId">交互ID</param>
        /// <param name="lInfo">调用服务返回的日志信息</param>
        /// <returns>是否获取解密人成功</returns>
        bool GetDecUserInfo(string TId, out string lInfo);
        /// <summary>
        /// 发送解密操作后，写入额的信封对象
        /// </summary>
        /// <param name="accessToken">示证码</param>
        /// <param name="TId">交互历史码记录com</param>
        /// <param name="stageType">示证的阶段，逗号分隔</param>
        /// <param name="stageIdsAndBidTypes">需要解密的标段ID和标段所处的阶段,包名1,标段名1,标段ID11,标段ID12,阶段/发标,包名2,标段名2,标段ID21,标段ID22,阶段</param>
        /// <param name="tenderNo">包ID编号</param>
        /// <param name="tenderNoNumber">标号个数</param>
        /// <param name="openStageType">允许解密的开标状态</param>
        /// <param name="lInfo">调用服务返回的日志信息</param>
        /// <returns>是否发送二维码成功</returns>
        bool SetDecPackInfoV3(string accessToken, string TId, string stageType, string stageIdsAndBidTypes, string tenderNo, string tenderNoNumber, string openStageType, out string lInfo);

        /// <summary>
        /// 获取签名人的人员信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passoword"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="signUserId"></param>
        /// <param name="personName"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>

        bool GetSignUserIdentityInfo(string userName, string passoword, string accessToken, string TId, out string signUserId, out string personName, out string lInfo);

        /// <summary>
        ///查询是否存在继续交互
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="PId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool GetExitContinueSignStutas(string accessToken, string PId, out string lInfo);

        /// <summary>
        /// 获取登录二维码
        /// </summary>
        /// <param name="currentUserType"></param>
        /// <param name="plateformCode"></param>
        /// <param name="idNumberMd5"></param>
        /// <param name="orgCode"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo GetLoginQrcode(string currentUserType, string plateformCode,
            string idNumberMd5,string orgCode,out string lInfo);

        /// <summary>
        /// 获取加密二维码
        /// </summary>
        /// <param name="currentUserType"></param>
        /// <param name="plateformCode"></param>
        /// <param name="idNumberMd5"></param>
        /// <param name="orgCode"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo GetEncryptQrcode(string currentUserType, string plateformCode,
            string idNumberMd5, string orgCode, out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo);

        /// <summary>
        /// 获取状态
        /// </summary>
        /// <param name="actionId"></param>
        /// <param name="actionType"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus GetScanStatus(string actionId,string actionType,out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo);

        /// <summary>
        /// 获取加密证书
        /// </summary>
        /// <param name="actionId"></param>
        /// <param name="actionType"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeEncSignInfo GetEncryptCert(string actionId, string actionType,  out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo);

        /// <summary>
        /// 获取解密二维码
        /// </summary>
        /// <param name="currentUserType"></param>
        /// <param name="plateformCode"></param>
        /// <param name="idNumberMd5"></param>
        /// <param name="orgCode"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo GetDecryptQrcode(string currentUserType, string plateformCode,  string idNumberMd5,string orgCode, out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo);

        /// <summary>
        /// 获取解密人
        /// </summary>
        /// <param name="actionId"></param>
        /// <param name="actionType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool GetDecryptUser(string actionId, string actionType, out string lInfo);

        /// <summary>
        /// 发送解密操作后，写入额的信封对象  
        /// </summary>
        /// <param name="accessToken">示证码</param>
        /// <param name="actionId">交互ID</param>
        /// <param name="stageType">示证的阶段，逗号分隔</param>
        /// <param name="stageIdsAndBidTypes">需要解密的标段ID和标段所处的阶段,包名1,标段名1,标段ID11,标段ID12,阶段/发标,包名2,标段名2,标段ID21,标段ID22,阶段</param>
        /// <param name="tenderNo">包ID编号</param>
        /// <param name="tenderNoNumber">标号个数</param>
        /// <param name="openStageType">允许解密的开标状态</param>
        /// <param name="lInfo">调用服务返回的日志信息</param>
        /// <returns>是否发送二维码成功</returns>
        bool SetDecPackInfoV4(string accessToken, string actionId, string stageType, string stageIdsAndBidTypes, string tenderNo, string tenderNoNumber, string openStageType, out string lInfo, out WELRITEC.CommonMessage.MessageInfo messageInfo);

        /// <summary>
        /// 获取ZZ登录二维码
        /// </summary>
        /// <param name="plateformCode"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo GetZZLoginQrcode(string plateformCode, out string lInfo);

        /// <summary>
        /// 获取ZZ用户信息
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.UserCertInfo GetZZUserInfo(string TId, out string lInfo);

        /// <summary>
        /// 获取ZZ加密二维码
        /// </summary>
        /// <param name="plateformCode"></param>
        /// <param name="loginUserType"></param>
        /// <param name="idCard"></param>
        /// <param name="platformOrgCode"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo GetZZEncryptQrcode(string plateformCode, string loginUserType, string idCard, string platformOrgCode, out string lInfo);

        /// <summary>
        /// 获取ZZ二维码状态
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus GetZZScanStatus(string TId, out string lInfo);

        /// <summary>
        /// 获取ZZ加密证书
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeEncSignInfo GetZZEncryptCert(string TId, out string lInfo);

        /// <summary>
        /// 获取ZZ解密二维码
        /// </summary>
        /// <param name="plateformCode"></param>
        /// <param name="legalCode"></param>
        /// <param name="loginUserType"></param>
        /// <param name="idCardMD5"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo GetZZDecryptQrcode(string plateformCode, string legalCode, string loginUserType, string idCardMD5, out string lInfo );

        /// <summary>
        ///发送ZZ解密包信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="QRaccessToken"></param>
        /// <param name="TId"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIdsAndBidTypes"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool SetZZDecPackInfo(string accessToken, string QRaccessToken,  string TId, string stageType, string stageIdsAndBidTypes, string tenderNo, string tenderNoNumber, string openStageType, out string lInfo);

        /// <summary>
        /// 获取ZZ加密的标段
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<WELRITEC.SweepCodeServiceV3.Model.DecEnvelope> GetZZDecryptEnvelope(string TId, out string lInfo);

        /// <summary>
        /// 提交解密后的内容
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="decryptInfoList"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool ReceivDecryInfoData(string accessToken, string TId,string decryptInfoList, out string lInfo);

        /// <summary>
        /// 获取ZSC二维码登录加密的基本信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeEncSignInfo GetZSCEncryptBaseInfo(string userName, string accessToken, string TId, out string lInfo);
        
        /// <summary>
        /// 获取ZSC二维码图片
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="QRCodeType"></param>
        /// <param name="TId"></param>
        /// <param name="signOriVal"></param>
        /// <param name="size"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo GetZSCQRCodeContent(string userName, string accessToken, string QRCodeType, string TId, string signOriVal, Size size,
            out string lInfo
           );

        /// <summary>
        /// 获取ZSC的扫码状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="TId"></param>
        /// <param name="actionType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus GetZSCQRCodeIsScaned(string userName, string accessToken, string TId, string actionType, out string lInfo);

        /// <summary>
        /// 后台服务地址（设置中的扫码基础服务地址）
        /// </summary>
        string SetServiceUrl();
    }
}
