namespace SkinForm.FormUI
{
    /// <summary>
    /// 系统按钮状态
    /// </summary>
    public enum SystemBtnState
    {
        /// <summary>
        /// 尚未设置
        /// </summary>
        None,
        /// <summary>
        /// 正常
        /// </summary>
        Normal,
        /// <summary>
        /// 鼠标经过
        /// </summary>
        Hot,
        /// <summary>
        /// 鼠标按下
        /// </summary>
        Down,
        /// <summary>
        /// 按下后鼠标移出按钮
        /// </summary>
        DownLeave
    }
}
