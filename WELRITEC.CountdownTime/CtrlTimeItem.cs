using System;
using System.Drawing;
using System.Windows.Forms;
using static WELRITEC.BaseModel.BiddingInfo;

namespace WELRITEC.CountdownTime
{
    /// <summary>
    /// 倒计时行：上行“名称 截止时间”（时间有变更时带“变更”链接），下行“说明 X天X时X分X秒”，
    /// 按平台时钟（GlobalTimer）每秒刷新，到期后显示“已截止”。
    /// </summary>
    public class CtrlTimeItem : UserControl
    {
        private readonly Label lblName = new Label();
        private readonly Label lblTime = new Label();
        private readonly Label lblChange = new Label();
        private readonly Label lblDesc = new Label();
        private readonly Label lblCountdown = new Label();
        private readonly Timer timer = new Timer();
        private DateTime deadTime = DateTime.MinValue;

        /// <summary>
        /// 点击“变更”：名称（控件的 Name）和 Tag 中的变更类型
        /// </summary>
        public event Action<string, ChangeBulletinType> ShowChangeList;

        public CtrlTimeItem()
        {
            BackColor = Color.White;
            Size = new Size(300, 56);
            Font font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            foreach (Label label in new[] { lblName, lblTime, lblChange, lblDesc, lblCountdown })
            {
                label.AutoSize = true;
                label.Font = font;
                label.ForeColor = Color.FromArgb(102, 102, 102);
                Controls.Add(label);
            }
            lblName.Location = new Point(10, 8);
            lblDesc.Location = new Point(10, 32);
            lblCountdown.ForeColor = Color.FromArgb(255, 102, 0);
            lblChange.ForeColor = Color.Red;
            lblChange.Text = "变更";
            lblChange.Cursor = Cursors.Hand;
            lblChange.Visible = false;
            lblChange.Click += (s, e) => ShowChangeList?.Invoke(Name, Tag is ChangeBulletinType ? (ChangeBulletinType)Tag : ChangeBulletinType.None);
            timer.Interval = 1000;
            timer.Tick += (s, e) => ShowCountdown();
        }

        /// <summary>
        /// 显示一项倒计时并开始计时；hasChange 时显示“变更”链接
        /// </summary>
        public void Init(CountdownTimeItem item, bool hasChange)
        {
            lblName.Text = item.Name;
            lblDesc.Text = item.Desc;
            if (!DateTime.TryParse(item.DeadTime, out deadTime))
            {
                deadTime = DateTime.MinValue;
            }
            lblTime.Text = deadTime == DateTime.MinValue ? item.DeadTime : deadTime.ToString("yyyy-MM-dd HH:mm");
            lblTime.Location = new Point(lblName.Right + 4, lblName.Top);
            lblChange.Location = new Point(lblTime.Right + 6, lblName.Top);
            lblChange.Visible = hasChange;
            lblCountdown.Location = new Point(lblDesc.Right + 4, lblDesc.Top);
            ShowCountdown();
            timer.Start();
        }

        public void StopCountDown()
        {
            timer.Stop();
        }

        private void ShowCountdown()
        {
            TimeSpan left = deadTime - GlobalTimer.GlobalTimer._ServerTime;
            if (deadTime == DateTime.MinValue || left <= TimeSpan.Zero)
            {
                lblCountdown.Text = "已截止";
                timer.Stop();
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
