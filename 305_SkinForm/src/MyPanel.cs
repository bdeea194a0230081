using System.Windows.Forms;

namespace SkinForm
{
    /// <summary>
    /// 双缓冲面板：CtrlParent 在其上绘制无窗口的子控件
    /// </summary>
    public class MyPanel : Panel
    {
        public MyPanel()
        {
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
