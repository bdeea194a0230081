using WELRITEC.SweepCodeService.Model;
using System.Collections.Generic;

namespace WELRITEC.SweepCodeService
{
    /// <summary>
    /// 扫码并解密 、断网情况下的开标
    /// </summary>
    public interface ISweepCodeService
    {
        /// <summary>
        /// 获取扫描加密信息
        /// </summary>
        bool GetSweepCodeEncryptBaseInfo(string userName,string password,string accessToken,string orgCode,string IdNumber,string TId, out string signVal,out string encCert,out string lInfo);
        /// <summary>
        /// 传递要扫码解密的包件信息到服务端
        /// </summary>
        /// <param name="userName">授权访问用户</param>
        /// <param name="password">授权访问用户密码</param>
        /// <param name="accessToken">验证口令</param>
        /// <param name="tenderNoNumber">项目编号</param>
        /// <param name="stageType">阶段类型 登录前、上传文件</param>
        /// <param name="lInfo">返回的提示文字，通过方法引用方式传入</param>
        bool SetSweepCodeDecPackBaseInfo(string userName, string password, string accessToken, string tenderNoNumber, string stageType, string TId,string decPackBaseInfo,string decType,string bidOpeningMothod, out string lInfo);
        /// <summary>
        /// 获取扫码结果
        /// </summary>
        bool GetQRCodeIsScaned(string userName, string password, string accessToken, string orgCode, string IdNumber, string TId,string actionType, out string lInfo);
        /// <summary>
        /// 服务端是否启用解密
        /// </summary>
        bool GetDecryptIsStarted(string userName, string password, string accessToken, string TId, out string lInfo);
        /// <summary>
        /// 获取二维码加密、签名数据(区分证书)
        /// </summary>
        bool GetEncSignInfo(string TId, string unifiedTransactionCode, out string signOriVal, out string signVal, out string encPubCert, out string lInfo);
        
        /// <summary>
        /// 获取二维码加密、签名数据(区分证书)
        /// </summary>
        bool GetEncSignInfo(string accessToken, string TId, string unifiedTransactionCode, out EncBaseDataInfo encBaseDataInfo, out string lInfo);
        /// <summary>
        /// 设置加密秘钥到app服务端
        /// </summary>
        bool SetEncryptionStrToAppService(string accessToken, string TId, string encryptStr, string unifiedTransactionCode,string platformCode, out string lInfo);
        /// <summary>
        /// 从app服务端获取解密秘钥
        /// </summary>
        string GetDecryptInfo(string accessToken, string TId, string encryptStr, string unifiedTransactionCode, out string lInfo);
        /// <summary>
        /// 获取北京CA的扫码是否完成
        /// </summary>
        bool GetQRCodeIsScanedMINETIA(string TId, out string lInfo);
        /// <summary>
        /// 获取要手写签名的数据,没有就不需要手写签名
        /// </summary>
        bool GetSignatureValue(string accessToken, string TId, out string signatureSignVal, out string allReturn, out string lInfo);
        /// <summary>
        /// 获取授权印章信息
        /// </summary>
        List<SealImageInfo> GetCaAuthorizeInfoByCaId(string accessToken, string caOrgType,string unifiedTransactionCode, out string lInfo);
        /// <summary>
        /// 获取事务id
        /// </summary>
        /// <param name="signOriVal">专业名（如投标函、报价函等）</param>
        string GetSignEventId(string signOriVal, out string lInfo);
    }
}
