using System.Drawing;
using System.Windows.Forms;

namespace Comm.Controls.CommonFrameUI
{
    /// <summary>
    /// 扩展的流式布局面板：子控件获得焦点时不自动滚动，滚动位置由调用方通过 AutoScrollPosition 设置
    /// </summary>
    public class ExtendedFlowLayoutPanel : FlowLayoutPanel
    {
        public ExtendedFlowLayoutPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            return DisplayRectangle.Location;
        }
    }
}
