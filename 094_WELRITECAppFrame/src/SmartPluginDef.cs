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
        LMAloneRun,
        /// <summary>
        /// 作为控件嵌入主界面（主程序的名称）
        /// </summary>
        AsUserControl = LMEmbedControl,
        /// <summary>
        /// 作为子控件嵌入主界面（帮助中心插件的名称）
        /// </summary>
        EmbedSubControl = LMEmbedControl,
        /// <summary>
        /// 单独运行（主程序的名称）
        /// </summary>
        Separate = LMAloneRun,
        /// <summary>
        /// 以自己的窗口运行（主程序的名称）
        /// </summary>
        AsForm = LMAloneRun,
        /// <summary>
        /// 内嵌于主界面（招采项目 192、非招标项目管理 267 插件的名称）
        /// </summary>
        Embed = LMEmbedControl,
        /// <summary>
        /// 内嵌于主界面（插件的名称）
        /// </summary>
        Normal = LMEmbedControl,
        /// <summary>
        /// 主窗体显示时加载，内嵌于主界面（插件的名称）
        /// </summary>
        OnMainWindowShow = LMEmbedControl,
        /// <summary>
        /// 不单独出现在主界面上、由其它插件的消息打开后内嵌显示（项目管理）
        /// </summary>
        Manual = LMEmbedControl,
        /// <summary>
        /// 初始化时加载，内嵌于主界面（素材管理 140 插件的名称）
        /// </summary>
        LoadWhenInit = LMEmbedControl,
        /// <summary>
        /// 宿主按 FileFullName 启动的独立程序（招标范本文件制作 111 插件的名称）
        /// </summary>
        StandAlone_Program = LMAloneRun,
        /// <summary>
        /// 以自己的窗口运行（旧版主程序 250 的名称）
        /// </summary>
        SingleWindow = LMAloneRun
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
        Logged,

        /// <summary>
        /// 尚未确定（主程序的名称）
        /// </summary>
        Unknown = NotLogged,

        /// <summary>
        /// 登录中，尚未登录（主程序的名称）
        /// </summary>
        Logining = NotLogged,

        /// <summary>
        /// 已登录（主程序的名称）
        /// </summary>
        LoggedOn = Logged,

        /// <summary>
        /// 以游客身份打开、尚未以账户登录；登录中；已以账户登录（招标管家的名称）
        /// </summary>
        Loged = NotLogged,
        Logging = NotLogged,
        LoginTo = Logged,

        /// <summary>
        /// 以游客身份打开、尚未以账户登录；已以账户登录（旧版主程序 250 的名称）
        /// </summary>
        RequestToLoginRenteno = NotLogged,
        LoginedToRenteno = Logged
    }
}
