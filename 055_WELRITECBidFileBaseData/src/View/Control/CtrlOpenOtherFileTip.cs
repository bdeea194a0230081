using System;

namespace WELRITEC.BidFileBaseData.View.Control
{
    /// <summary>
    /// 提示“已打开其他文件”的区域：主窗体通过 SetParentC 提供放置提示的容器
    /// </summary>
    public class CtrlOpenOtherFileTip
    {
        /// <summary>
        /// 主窗体设置：接收提示控件，返回放置它的容器
        /// </summary>
        public static Func<System.Windows.Forms.Control, System.Windows.Forms.Control> SetParentC;
    }
}
