using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.GlobalTimer
{
    /// <summary>
    /// 平台时间（GlobalTimer 与平台对时后的时间），显示在容器中央，每秒刷新
    /// </summary>
    public class GlobalTimerByCenter
    {
        private readonly Label _label;
        private readonly Timer _timer;

        /// <param name="width">时间标签的宽度</param>
        /// <param name="height">时间标签的高度</param>
        /// <param name="container">显示时间的容器</param>
        public GlobalTimerByCenter(int width, int height, Control container)
        {
            GlobalTimer.StartServerTime();
            _label = new Label
            {
                AutoSize = false,
                Size = new Size(width, height),
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = Color.Transparent,
                ForeColor = container.ForeColor,
                Font = container.Font
            };
            container.Controls.Add(_label);
            _label.BringToFront();
            Center(container);
            container.Resize += (s, e) => Center(container);
            _timer = new Timer { Interval = 1000 };
            _timer.Tick += (s, e) => _label.Text = GlobalTimer._ServerTime.ToString("yyyy-MM-dd HH:mm:ss");
            _timer.Start();
            container.Disposed += (s, e) => _timer.Dispose();
        }

        private void Center(Control container)
        {
            _label.Location = new Point((container.ClientSize.Width - _label.Width) / 2, (container.ClientSize.Height - _label.Height) / 2);
        }
    }
}
