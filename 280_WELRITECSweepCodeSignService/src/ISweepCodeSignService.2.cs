using System.Collections.Generic;

namespace WELRITEC.SweepCodeSignService
{
    public interface ISweepCodeSignService
    {
        /// <summary>
        /// Sets the base address that every request is built on; call before the other members.
        /// </summary>
        void SetServiceUrl(string serviceUrl);

        /// <summary>
        /// 获取要签章的图片信息
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="accessToken">身份验证 token</param>
        /// <param name="password">密码</param>
        /// <param name="lInfo">输出数据</param>
        List<WELRITEC.SweepCodeSignService.Model.SignPicInfo> GetSignaturePicInfo(string userName, string accessToken, string password, out string lInfo);
        /// <summary>
        /// 获取要签章的签名数据
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="accessToken">身份验证 token</param>
        /// <param name="password">密码</param>
        /// <param name="TId">标识</param>
        /// <param name="signatureSignVal">签名数据</param>
        /// <param name="lInfo">输出数据</param>
        bool GetSignatureBaseInfo(string userName, string accessToken, string password, string TId, out string signatureSignVal, out string lInfo);
    }
}
