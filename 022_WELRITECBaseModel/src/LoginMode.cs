namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 登录类型
    /// </summary>
    public enum LoginMode
    {
        /// <summary>
        /// 系统支持的所有登录方式
        /// </summary>
        All,

        /// <summary>
        /// 普通
        /// </summary>
        Normal,

        /// <summary>
        /// CA
        /// </summary>
        Ca,

        /// <summary>
        /// 网上CA证书
        /// </summary>
        NET_CA,

        /// <summary>
        /// 传统用户名密码
        /// </summary>
        TRADITION,

        /// <summary>
        /// USBKEY
        /// </summary>
        USBKEY
    }
}
