using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    /// <summary>
    /// One line of the operation log (its time and text), docked in a list. Declared by no part;
    /// written from OprateLogController and FrmMain, which make one per entry.
    /// </summary>
    public class CtrlOpration : UserControl
    {
        public CtrlOpration(string time, string log)
        {
            Height = 24;
            Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Label lblTime = new Label { Text = time, Dock = DockStyle.Left, Width = 170, ForeColor = Color.Gray, TextAlign = ContentAlignment.MiddleLeft, Name = "lblTime" };
            Label lblLog = new Label { Text = log, Dock = DockStyle.Fill, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, Name = "lblLog" };
            Controls.Add(lblLog);
            Controls.Add(lblTime);
        }
    }
}
