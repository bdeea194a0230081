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
        Other,

        /// <summary>
        /// 登录（主程序的登录窗口）
        /// </summary>
        Login,

        /// <summary>
        /// 投标管家登录
        /// </summary>
        TenderLogin,

        /// <summary>
        /// 采购登录
        /// </summary>
        PurchaseLogin,

        /// <summary>
        /// MNB登录
        /// </summary>
        MNBLogin,

        /// <summary>
        /// 公告发布登录
        /// </summary>
        RENTENOPublished,

        /// <summary>
        /// 招标管家启动时的登录；小窗口、大窗口、居中于父窗口、居中于屏幕的登录（招标管家主窗口）
        /// </summary>
        Logon,
        SmallModel,
        LargerModel,
        CenterParent,
        CenterScreen,

        /// <summary>
        /// 账号密码登录面板、扫码登录面板（招标管家的登录窗口 FrmLoginToGALVOBEX）
        /// </summary>
        PanAccountLogin,
        PanQRCodeLogin,

        /// <summary>
        /// 扫码登录（FrmLoginToRENTENO）
        /// </summary>
        SweepCode,

        /// <summary>
        /// FrmLoginToRENTENO 对投标管家、采购、公告发布登录与忘记密码的叫法
        /// </summary>
        BidManager = TenderLogin,
        ClientService = PurchaseLogin,
        PublishService = MNBLogin,
        ForgetPassword = FindPassword,

        /// <summary>
        /// 登录、注册（旧版主程序 250 的名称）
        /// </summary>
        Resolution640x480_Login = Login,
        Resolution640x480_Register = Register
    }
}
