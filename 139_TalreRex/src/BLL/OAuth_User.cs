namespace TalreRex.BLL
{
    // The WeChat sign-in (a sign-in service, not rebuilt): the user and token it returns, as the tray's
    // account menu reads them. Nothing here signs in; see TalreRex.Forms.QR_Brow.

    /// <summary>微信登录的用户</summary>
    internal class OAuth_User
    {
        public string headimgurl { get; set; }
        public string nickname { get; set; }
        public string unionid { get; set; }
    }

    /// <summary>微信登录的令牌</summary>
    internal class OAuth_Token
    {
        public string access_token { get; set; }
        public string openid { get; set; }
    }

    /// <summary>要登录的应用（null 为业务平台）</summary>
    internal class Login_APP
    {
    }
}
