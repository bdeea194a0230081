/*
 * Shows a notice name followed by its count. Init replaces either text only when the new value is
 * non-empty.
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
            if (!string.IsNullOrEmpty(name))
            {
                lblNoticeName.Text = name;
            }
            if (!string.IsNullOrEmpty(count))
            {
                lblNoticeCount.Text = count;
                
                // Puts the count 6 px right of the name; with the name at X 3 and width 74, the
                // count goes to X 83.
                lblNoticeCount.Location = new Point(lblNoticeName.Location.X + lblNoticeName.Width + 6,lblNoticeCount.Location.Y);
            }

        }
    }
}
