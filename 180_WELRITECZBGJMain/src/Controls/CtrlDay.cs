using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ZBGJMain.Controls
{
    /// <summary>
    /// 日历（CtrlCalendar）的一天：日期与当天的开标数（"开标N"），各自按 _IsDisplayDay、_IsDisplayNumber 显示
    /// </summary>
    public class CtrlDay : UserControl
    {
        private readonly Label lblDay = new Label();
        private readonly Label lblNumber = new Label();

        public CtrlDay()
        {
            lblDay.Dock = DockStyle.Top;
            lblDay.Height = 22;
            lblDay.TextAlign = ContentAlignment.MiddleCenter;
            lblNumber.Dock = DockStyle.Fill;
            lblNumber.TextAlign = ContentAlignment.TopCenter;
            lblNumber.ForeColor = Color.FromArgb(224, 45, 45);
            lblNumber.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            Controls.Add(lblNumber);
            Controls.Add(lblDay);
        }

        public string _Day
        {
            get { return lblDay.Text; }
            set { lblDay.Text = value; }
        }

        public string _Number
        {
            get { return lblNumber.Text; }
            set { lblNumber.Text = value; }
        }

        public bool _IsDisplayDay
        {
            get { return lblDay.Visible; }
            set { lblDay.Visible = value; }
        }

        public bool _IsDisplayNumber
        {
            get { return lblNumber.Visible; }
            set { lblNumber.Visible = value; }
        }
    }
}
