namespace Microsoft.Office.Core
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 自定义任务窗格位置。工具栏位置（对应于Word中的 CommandBar：Left、Top、Right、Bottom）。任务窗格称为“浮动”，当它不再接近文档或应用程序窗口的边缘时。
    /// </summary>
    public enum MsoCTPDockPosition
    {
        /// <summary>
        /// 任务窗格停靠在文档的左边缘和应用程序窗口之间。
        /// </summary>
        msoCTPDockPositionLeft = 0,
        /// <summary>
        /// 指任务窗格停靠在文档的上边缘和应用程序窗口之间。
        /// </summary>
        msoCTPDockPositionTop = 1,
        /// <summary>
        /// 指任务窗格停靠在文档的右边缘和应用程序窗口之间。
        /// </summary>
        msoCTPDockPositionRight = 2,
        /// <summary>
        /// 指任务窗格停靠在文档的底部边缘和应用程序窗口之间。
        /// </summary>
        msoCTPDockPositionBottom = 3,
        /// <summary>
        /// 指自定义任务窗格浮动在应用程序窗口中。
        /// </summary>
        msoCTPDockPositionFloating = 4
    }

    /// <summary>
    /// The member values equal Office's own; they cross to COM as plain integers.
    /// </summary>
    public enum MsoCTPDockPositionRestrict
    {
        msoCTPDockPositionRestrictNoVertical = 3,
        msoCTPDockPositionRestrictNoHorizontal = 2,
        msoCTPDockPositionRestrictNoChange = 1,
        msoCTPDockPositionRestrictNone = 0
    }

    /// <summary>
    /// Large is 1 and Regular is 0, matching Office, so a default-initialised value is Regular.
    /// </summary>
    public enum RibbonControlSize
    {
        RibbonControlSizeLarge = 1,
        RibbonControlSizeRegular = 0
    }
}
