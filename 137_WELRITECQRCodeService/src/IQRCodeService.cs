using System;
using System.Collections.Generic;

using WELRITEC.QRCodeService.Model;

namespace WELRITEC.QRCodeService
{
    /// <summary>
    /// 二维码签章服务接口
    /// </summary>
    public interface IQRCodeService
    {
        #region 接口列表
        /// <summary>
        /// 1.获取用户签章余额
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌,</param>
        /// <param name="password">密码</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        string GetUserSignatureTimes(string userName, string accessToken, string password, ref string lInfo);

        /// <summary>
        /// 2.获取印章列表 
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌,</param>
        /// <param name="password">密码</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<UserSeal> GetSealList(string userName, string accessToken, string password, ref string lInfo);

        /// <summary>
        /// 3.获取用户签章二维码
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌,</param>
        /// <param name="password">密码</param>
        /// <param name="hashCode">待签数据</param>
        /// <param name="sealBelong">用户授权允许的印章，比如个人印章，部门印章，公司印章等</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string GetQRCode(string userName, string accessToken, string password, string hashCode, string sealBelong, string caId, ref string lInfo);

        /// <summary>
        /// 4.获取签名结果
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌,</param>
        /// <param name="password">密码</param>
        /// <param name="QRCode">签名结果二维码字符串</param>
        /// <param name="hashCode">待签数据</param>
        /// <param name="sealBelong">用户授权允许的印章，比如个人印章，部门印章，公司印章等</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string GetSignatureValue(string userName, string accessToken, string password, string QRCode, string hashCode, string sealBelong, ref string lInfo);

        /// <summary>
        ///5.减少用户印章 
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌,</param>
        /// <param name="password">密码</param>
        /// <param name="hashCode">待签数据</param>
        /// <param name="noticeId">通知id</param>
        /// <param name="noticeName">通告名称</param>
        /// <param name="noticeType">通告类型,YY_FW预约服务  GG 公告</param>
        /// <param name="sealBelong">用户授权允许的印章，比如个人印章，部门印章，公司印章等</param>
        /// <param name="useTimesType">使用章的类型,IN内部公告包含机构章；PUBLIC内部公告包含公共章；INCLUSION 内部公告包含个人章</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        bool SubtractTimes(string userName, string accessToken, string password, string hashCode, string noticeId, string noticeName, string noticeType, string sealBelong, string useTimesType, ref string lInfo);

        /// <summary>
        /// 6.更新用户身份信息
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌,</param>
        /// <param name="password">密码</param>
        /// <param name="idNum">(用户身份证)</param>
        /// <param name="name">(用户姓名)</param>
        /// <param name="phoneNum">(手机号)</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        bool UpdateIdentityInfo(string userName, string accessToken, string password, string idNum, string name, string phoneNum, ref string lInfo);

        /// <summary>
        /// 7.更新二维码签章业务 手机号
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通行令牌,</param>
        /// <param name="password">密码</param>
        /// <param name="idNum">(用户身份证)</param>
        /// <param name="name">(用户姓名)</param>
        /// <param name="phoneNum">(手机号)</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        bool UpdateCaUserMobile(string userName, string accessToken, string password, string idNum, string name, string phoneNum, ref string lInfo);

        /// <summary>
        /// 是否开通签章服务
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通讯令牌</param>
        /// <param name="password">密码</param>
        /// <param name="certificateInfo">证书信息[out]</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        bool IsOpenSignatureService(String userName, string accessToken, string password, out CertificateInfo certificateInfo, ref string lInfo);

        /// <summary>
        /// 开通签章服务
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通讯令牌</param>
        /// <param name="password">密码</param>
        /// <param name="certificateInfo">证书信息[out]</param>
        /// <param name="lInfo">[out]</param>
        /// <returns></returns>
        bool OpenSignatureService(String userName, string accessToken, string password, out CertificateInfo certificateInfo, ref string lInfo);

        /// <summary>
        /// 获取设备列表
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="accessToken">通讯令牌</param>
        /// <param name="password"></param>
        /// <param name="lInfo">[out]</param>
        /// <returns>[true/false]:能获取到设备且取到正常的[true],获取不到设备或者获取设备失败[false]</returns>
        bool GetUserDeviceList(string userName, string accessToken, string password, ref string lInfo);
        #endregion
    }
}
