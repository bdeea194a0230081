namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 展示数据的窗口来源
    /// </summary>
    public enum DisplayModel
    {
        /// <summary>
        /// 评标管家的登录窗口
        /// </summary>
        TBGJLogin,

        /// <summary>
        /// 招标管家的登录窗口
        /// </summary>
        ZBGJLogin,

        /// <summary>
        /// 数据发布系统的登录窗口
        /// </summary>
        GGFBLogin,

        /// <summary>
        /// 注册
        /// </summary>
        Register,

        /// <summary>
        /// 忘记密码
        /// </summary>
        FindPassword,

        /// <summary>
        /// 其他
        /// </summary>
        Other
    }
}
