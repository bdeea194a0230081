namespace WELRITEC.SweepCodeService.Package
{
    /// <summary>
    /// Each call returns true only on a successful server reply; lInfo carries the transport error
    /// or server message otherwise.
    /// </summary>
    public interface ISweepCodeService
    {
        /// <summary>
        /// Sets the base endpoint that every call appends its action to; call it first.
        /// </summary>
        void SetServiceUrl(string serviceUrl);

        /// <summary>
        /// 3.10.11接口 获取扫描加密基础信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="accessToken">交易的ZWDTWebAPI授权码</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="IdNumber">证件号码(数字证书唯一Key号IdKeyCode)</param>
        /// <param name="TId">txCode+orgCode+tenderNoNumber+IdKeyCode+timeStamp+"01"</param>
        /// <param name="signVal">已签名的数据字符串</param>
        /// <param name="encCert">已加密的证书公钥</param>
        /// <param name="lInfo">返回的信息</param>
        /// <returns></returns>
        bool GetSweepCodeEncryptBaseInfo(string userName, string password, string accessToken, string orgCode, string IdNumber,
          string TId, out string signVal, out string encCert, out string lInfo);

        /// <summary>
        /// 3.10.12 接口 保存要扫码解密的包件信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="accessToken">交易的ZWDTWebAPI授权码</param>
        /// <param name="tenderNoNumber">标书号</param>
        /// <param name="stageType">项目阶段0/1/2/4</param>
        /// <param name="TId">txCode+orgCode+tenderNoNumber+IdKeyCode+timeStamp+"01"</param>
        /// <param name="decPackBaseInfo">需扫描的包件信息,多个包件之间用$隔开</param>
        /// <param name="decType">00-组合解密,01-分开解密</param>
        /// <param name="bidOpeningMothod">01-电子开标,02-公安标领导解密,03-公安标专家解密</param>
        /// <returns></returns>
        bool SetSweepCodeDecPackBaseInfo(string userName, string password, string accessToken, string tenderNoNumber, string stageType,
          string TId, string decPackBaseInfo, string decType, string bidOpeningMothod, out string lInfo);

        /// <summary>
        /// 3.10.13 接口 查询二维码是否已扫码
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="accessToken">交易的ZWDTWebAPI授权码</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="IdNumber">证件号码(数字证书唯一Key号IdKeyCode)</param>
        /// <param name="TId">txCode+orgCode+tenderNoNumber+IdKeyCode+timeStamp+"01"</param>
        /// <returns></returns>
        bool GetQRCodeIsScaned(string userName, string password, string accessToken, string orgCode, string IdNumber, string TId,
          string actionType, out string lInfo);

        /// <summary>
        /// 3.10.13 接口 查询二维码是否已扫码
        /// </summary>
        /// <param name="TId">txCode+orgCode+tenderNoNumber+IdKeyCode+timeStamp+"01"</param>
        /// <returns></returns>
        bool GetQRCodeIsScanedMINETIA(string TId, out string lInfo);

        /// <summary>
        /// 3.10.14 接口 查询是否已有人开始解密
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="accessToken">交易的ZWDTWebAPI授权码</param>
        /// <param name="TId">txCode+orgCode+tenderNoNumber+IdKeyCode+timeStamp+"01"</param>
        /// <returns></returns>
        bool GetDecryptIsStarted(string userName, string password, string accessToken, string TId, out string lInfo);
    }
}
