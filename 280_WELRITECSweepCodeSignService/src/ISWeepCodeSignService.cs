using WELRITEC.SweepCodeSignService.Model;
using System.Collections.Generic;

namespace WELRITEC.SweepCodeSignService
{
    /// <summary>
    /// 签章接口
    /// </summary>
    public interface ISWeepCodeSignService
    {
        /// <summary>
        /// 获取要签章的图片信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>签章图片</returns>
        string GetSignaturePicInfo(string userName, string accessToken, string password, out string lInfo);

        /// <summary>
        /// 获取要签章的签名数据
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="TId"></param>
        /// <param name="signatureSignVal"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool GetSignatureBaseInfo(string userName, string accessToken, string password, string TId, out string signatureSignVal, out string lInfo);
        /// <summary>
        /// 获取证书对应印章图片
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="certId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<SignImage> GetSignaturePicListInfo(string userName, string accessToken, string certId, out string lInfo);
    }
}
