namespace SkinForm.BaseClass
{
    /// <summary>
    /// 窗体圆角类型（Left/Right/Top/Bottom 表示该侧的两个角为圆角）
    /// </summary>
    public enum RoundStyle
    {
        None = 0,
        All = 1,
        Left = 2,
        Right = 3,
        Top = 4,
        Bottom = 5
    }

    /// <summary>
    /// 无窗口子控件的状态（其余名称为同一状态的别名）
    /// </summary>
    public enum ControlState
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 被点击选中
        /// </summary>
        Click = 1,
        Norml = Normal,
        ControlNormal = Normal,
        ControlDown = Click,
        MouseDown = Click
    }

    /// <summary>
    /// 无窗口子控件的文字位置（M、B 为简写）
    /// </summary>
    public enum TextAlign
    {
        MiddleLeft = 0,
        Center = 1,
        BottomCenter = 2,
        M = MiddleLeft,
        B = BottomCenter
    }

    /// <summary>
    /// 按钮图片位置（Right 为同一位置的另一名称）
    /// </summary>
    public enum ImageAlign
    {
        TopCenter = 0,
        Right = TopCenter
    }

    /// <summary>
    /// 按钮图片大小模式：按原大小居中，放不下时等比缩小（Center 为另一名称）
    /// </summary>
    public enum ImageSizeMode
    {
        CenterImage = 0,
        Center = CenterImage
    }
}
