using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.CountdownTime
{
    /// <summary>
    /// 到某一时刻的倒计时“X天X时X分X秒”，每秒刷新；到时停下并以 ReachTime 交出开始时给的名称。
    /// byServerTime 时按平台时钟（GlobalTimer），否则按本机时钟。
    /// </summary>
    public class CtrlCountdown : UserControl
    {
        private readonly Label lblCountdown = new Label();
        private readonly Timer timer = new Timer();
        private DateTime reachTime;
        private string countdownName = "";
        private bool byServerTime;

        /// <summary>
        /// 倒计时结束
        /// </summary>
        public Action<string> ReachTime;

        public CtrlCountdown()
        {
            lblCountdown.Dock = DockStyle.Fill;
            lblCountdown.TextAlign = ContentAlignment.MiddleLeft;
            lblCountdown.ForeColor = Color.FromArgb(255, 102, 0);
            Controls.Add(lblCountdown);
            timer.Interval = 1000;
            timer.Tick += (s, e) => ShowCountdown();
        }

        public void StartCountDown(DateTime time, string name, bool byServerTime)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => StartCountDown(time, name, byServerTime)));
                return;
            }
            reachTime = time;
            countdownName = name;
            this.byServerTime = byServerTime;
            ShowCountdown();
            if (reachTime > Now)
                timer.Start();
        }

        public void Stop(string name)
        {
            if (name == countdownName)
                timer.Stop();
        }

        private DateTime Now
        {
            get { return byServerTime ? GlobalTimer.GlobalTimer._ServerTime : DateTime.Now; }
        }

        private void ShowCountdown()
        {
            TimeSpan left = reachTime - Now;
            if (left <= TimeSpan.Zero)
            {
                lblCountdown.Text = "0天0时0分0秒";
                bool running = timer.Enabled;
                timer.Stop();
                if (running)
                    ReachTime?.Invoke(countdownName);
                return;
            }
            lblCountdown.Text = string.Format("{0}天{1}时{2}分{3}秒", left.Days, left.Hours, left.Minutes, left.Seconds);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
