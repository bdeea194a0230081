namespace WELRITEC.CountryPublicBiddingInfo
{
    /// <summary>
    /// 关闭按钮的行为
    /// </summary>
    public enum CloseAction
    {
        /// <summary>
        /// None is the default value, so an unset setting means the close button does nothing
        /// extra.
        /// </summary>
        None,//无动作
        Minimize,//最小化到托盘
        Exit//退出程序
    }
}
