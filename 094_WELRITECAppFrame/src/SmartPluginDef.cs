namespace WELRITEC.AppFrame
{
    /// <summary>
    /// 插件启动方式
    /// </summary>
    public enum SmartPluginLaunchMode
    {
        /// <summary>
        /// 内嵌控件
        /// </summary>
        LMEmbedControl,
        /// <summary>
        /// 单独应用程序加载
        /// </summary>
        LMAloneRun
    }

    /// <summary>
    /// SmartPlugin登录状态
    /// </summary>
    public enum SmartPluginLoginStatus
    {
        /// <summary>
        /// 未登录
        /// </summary>
        NotLogged,

        /// <summary>
        /// 脱机登录
        /// </summary>
        OfflineLogged,

        /// <summary>
        /// 已登录
        /// </summary>
        Logged
    }
}
