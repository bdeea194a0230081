using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.View.controls
{
    /// <summary>
    /// 查看营业执照时扫描件的序列条：每张扫描件一段，当前一张的颜色由窗体设置
    /// </summary>
    public class BarControl : Control
    {
        public BarControl(int width, int height)
        {
            this.Size = new Size(width, height);
            this.Margin = new Padding(0);
        }
    }
}
