using System;
using System.Collections.Generic;
using System.Drawing;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.User;
using WELRITEC.CommonMessage;

namespace WELRITEC.UserService
{
    /// <summary>
    /// 用户服务（登录、注销、头像、历史账户、注册）。UserServiceFactory.GetUserService()给出实现，
    /// Membership.MembershipProvider即此对象。失败时返回false或null，lInfo带回服务的提示。
    /// </summary>
    public interface IUserService
    {
        /// <summary>
        /// 登录成功后触发
        /// </summary>
        event EventHandler AfterLogin;

        /// <summary>
        /// 注销成功后触发
        /// </summary>
        event EventHandler AfterLogout;

        /// <summary>
        /// 当前登录账户
        /// </summary>
        UserInfo LoginAccount { get; set; }

        /// <summary>
        /// 登录详情
        /// </summary>
        LoginInfo LoginDetails { get; set; }

        /// <summary>
        /// 用户登录（用户管理地址）
        /// </summary>
        bool Login(string userName, string password, bool isRememberPassword, bool isAutoLogin, ref string lInfo);

        /// <summary>
        /// 用户登录
        /// </summary>
        bool Login(string loginUrl, string userName, string password, string verifyCode, string verifyCodeUid, bool isRememberPassword, bool isAutoLogin, string smsVerificationCode, string verifyToken, ref string lInfo, out MessageInfo messageInfo);

        /// <summary>
        /// 扫码登录：查询二维码的登录状态，"01"即登录成功
        /// </summary>
        bool GetQRCodeLoginInfoV3(string TId, out string loginStatusCode, out string lInfo, out MessageInfo messageInfo);

        /// <summary>
        /// 扫码登录时绑定账户：用账号密码把扫码任务TId关联到该用户，成功即登录
        /// </summary>
        bool ConnectUserInfo(string userName, string password, string TId, out string lInfo);

        /// <summary>
        /// CA登录
        /// </summary>
        bool CALogin(string loginUrl, string caSerialNumber, string caType, string caSignedValue, string orgId, string supplierId, string exchangeCert, string randomNum, ref string lInfo, out MessageInfo messageInfo);

        /// <summary>
        /// CA登录前取服务端随机数（CA对其签名）
        /// </summary>
        string GetCaLoginRandomNum(string loginUrl, out string lInfo, out MessageInfo messageInfo);

        /// <summary>
        /// 注销登录
        /// </summary>
        bool LogoutRest(string accessToken, ref string lInfo);

        /// <summary>
        /// 设置访问令牌为有效
        /// </summary>
        bool SetTokenValid(string userName, string accessToken, ref string lInfo);

        /// <summary>
        /// 获取用户头像
        /// </summary>
        Image GetUserLogo(string userName, string password, string accessToken, ref string lInfo);

        /// <summary>
        /// 设置用户头像
        /// </summary>
        bool SetUserLogo(string userName, string password, string accessToken, string fileName, ref string lInfo);

        /// <summary>
        /// 更新app活动日志
        /// </summary>
        void AppActivityLog(string infoType, string ip, ref string lInfo);

        /// <summary>
        /// 获取登录过的用户列表
        /// </summary>
        List<UserInfo> GetHistoryLoginUserList();

        /// <summary>
        /// 保存登录过的用户
        /// </summary>
        void SaveHistoryLoginUser(UserInfo info, bool isRememberPassword, bool isAutoLogin);

        /// <summary>
        /// 账户注册
        /// </summary>
        bool RegistToRENTENO(string userName, string linker, string iDCodeNo, string email, string telphone, string checkCode, string password, ref string lInfo);

        /// <summary>
        /// 获取手机验证码
        /// </summary>
        bool GetCheckCodeToRENTENO(string phoneNumber, ref string lInfo);

        /// <summary>
        /// 意见反馈
        /// </summary>
        bool SubmitFeedbackToRENTENO(string usercode, string password, string content, string contact, ref string lInfo);

        /// <summary>
        /// 获取我公司开具的发票集合
        /// </summary>
        List<InvoiceInfo> GetSupplierInvoiceInfoList(string username, string accessToken, string password, ref string lInfo);

        /// <summary>
        /// 检查CA申请授权码的合法性
        /// </summary>
        string CheckCAApplyAuthCodeValidity(string userName, string accessToken, string password, string cAApplyAuthCode);

        /// <summary>
        /// 企业账户注册
        /// </summary>
        bool RegisterOrg(string userName, string accessToken, string password, string orgCodeType, string orgCodeTypeName, string orgCode, string orgName, string legalName, string linker, string linkTel, string telPhone, string email, string weChatNumber, string toolType, ref string lInfo);

        /// <summary>
        /// 招标管家的账号登录，sessionId带回会话（访问令牌）
        /// </summary>
        bool LoginToRENTENO(string loginUrl, string userName, string password, bool isRememberPassword, bool isAutoLogin, ref string sessionId, ref string lInfo);

        /// <summary>
        /// 取登录会话所属单位的名称
        /// </summary>
        bool GetCompanyName(string loginUrl, string sessionId, ref string lInfo);

        /// <summary>
        /// 切换默认单位与角色
        /// </summary>
        bool ChangeDefaultOrgOrRolRest(string accessToken, string userName, string password, string orgId, string roleId, ref string lInfo);

        /// <summary>
        /// 刷新访问令牌
        /// </summary>
        bool RefreshAccessToken(string accessToken, out string lInfo);

        /// <summary>
        /// 扫码登录：扫码的账户信息
        /// </summary>
        bool GetBindingSignInfo(string TId, ref UserInfo userInfo, ref string lInfo);

        /// <summary>
        /// 以扫码所得的账户登录交易平台
        /// </summary>
        bool LoginToTradingPlatform(UserInfo userInfo, ref string lInfo);

        /// <summary>
        /// 记下登录二维码的登录状态
        /// </summary>
        bool SetQrCodeLoginStatus(string TId, string loginStatus, string loginTime, string caOrgType, string accessToken, ref string lInfo);

        /// <summary>
        /// 修改密码
        /// </summary>
        bool ChangePassWordToRENTENO(string usercode, string password, string newPassword, ref string lInfo);

        /// <summary>
        /// 记下用户使用工具的方式（activityType：01 平台启动，00 离线）
        /// </summary>
        bool SetUserActivity(string userName, string activityType);
    }
}
