using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.SecondPrice.Controls
{
    /// <summary>
    /// 报价截止倒计时（CtrlGroupItem 每秒以距截止的时长调用 Init）：“剩余X天X时X分X秒”，到期后“已截止”
    /// </summary>
    public class CtrlTime : UserControl
    {
        private readonly Label lblTime = new Label();

        public CtrlTime()
        {
            lblTime.Dock = DockStyle.Fill;
            lblTime.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(lblTime);
        }

        /// <summary>
        /// 文字颜色
        /// </summary>
        public Color TextForeColor
        {
            get { return lblTime.ForeColor; }
            set { lblTime.ForeColor = value; }
        }

        /// <summary>
        /// 显示距截止的剩余时间
        /// </summary>
        public void Init(TimeSpan remaining)
        {
            lblTime.Text = remaining <= TimeSpan.Zero
                ? "已截止"
                : string.Format("剩余{0}天{1}时{2}分{3}秒", remaining.Days, remaining.Hours, remaining.Minutes, remaining.Seconds);
        }
    }
}
