/*
 * Title chip that shows a notice name with a count placed right after it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.HomePage.View.Controls
{
    public partial class CtrlNoticeTitle : UserControl
    {
        public CtrlNoticeTitle()
        {
            InitializeComponent();
        }

        public void Init(string name, string count)
        {
            // Null or empty arguments leave the current text unchanged.
            if(!string.IsNullOrEmpty(name))
            {
                lblNoticeName.Text = name;
            }
            if(!string.IsNullOrEmpty(count))
            {
                lblNoticeCount.Text = count;
                // Places the count 6 pixels after the auto-sized name, e.g. X 3 + width 74 + 6 =
                // 83.
                lblNoticeCount.Location = new Point(lblNoticeName.Location.X + lblNoticeName.Width + 6, lblNoticeCount.Location.Y);
            }
        }
    }
}
