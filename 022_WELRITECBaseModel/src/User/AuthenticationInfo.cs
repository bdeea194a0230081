namespace WELRITEC.BaseModel.User
{
    /// <summary>
    /// 供应商认证信息
    /// </summary>
    public class AuthenticationInfo
    {
        /// <summary>
        /// Holds an access token for the app service. It is a plain public property with no XML or
        /// JSON attributes, so it is serialized like any other public member.
        /// </summary>
        public string AccessToken_AppService { get; set; }
        /// <summary>
        /// 账户登录类型('ZxjsLogin'表示投标人账户登录，'JzdcLogin'表示单位账号登录)
        /// </summary>
        public string CaOrgType { get; set; }
        /// <summary>
        /// 统一交易码
        /// </summary>
        public string UnifiedTransactionCode { get; set; }
        /// <summary>
        /// 法人登录代码
        /// </summary>
        public string LegalCode { get; set; }
        /// <summary>
        /// 账号密码登录,法定代表的登录代码
        /// </summary>
        public string LegalCodePasswordLogin { get; set; }
        /// <summary>
        /// 账号密码登录,法定代表的法人名称
        /// </summary>
        public string LegalNamePasswordLogin { get; set; }
        /// <summary>
        /// 账号密码登录，机构全称
        /// </summary>
        public string OrganizationNamePassowrdLogin { get; set; }
        /// <summary>
        /// 是否授权
        /// </summary>
        public bool IsAuthenticated { get; set; }
        /// <summary>
        /// 身份证
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 登录用户的类型
        /// 0-CA用户，1-账户+密码登录用户，2-身份证登录用户
        /// </summary>
        public string LoginUserType { get; set; }
        /// <summary>
        /// 已绑定的认证类型ID
        /// 多个用逗号分隔no CA  0 账号密码登录  1 身份证登录  2
        /// </summary>
        public string BindingIds { get; set; }
        /// <summary>
        /// 单位代码
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string OrganizationName { get; set; }
        /// <summary>
        /// 登录的accessToken
        /// </summary>
        public string AccessToken { get; set; }
        /// <summary>
        /// 扫码验证身份后返回的accessToken
        /// </summary>
        public string ScanAccessToken { get; set; }
        /// <summary>
        /// 个人交易码
        /// </summary>
        public string PersonalTransactionCode { get; set; }
        /// <summary>
        /// 用户类型：01个人，02企业
        /// </summary>
        public string UserType { get; set; }
        /// <summary>
        /// 登录方式
        /// </summary>
        public UserLoginMode UserLoginMode { get; set; }
        /// <summary>
        /// 登录账号
        /// </summary>
        public string MI { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        public string MT { get; set; }
    }
}
