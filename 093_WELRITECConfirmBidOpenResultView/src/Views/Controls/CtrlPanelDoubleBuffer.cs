using System.Windows.Forms;

namespace WELRITEC.ConfirmBidOpenResult.Views.Controls
{
    /// <summary>
    /// 双缓冲的面板（背景图上的内容重绘时不闪烁）
    /// </summary>
    public class CtrlPanelDoubleBuffer : Panel
    {
        public CtrlPanelDoubleBuffer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }
    }
}
