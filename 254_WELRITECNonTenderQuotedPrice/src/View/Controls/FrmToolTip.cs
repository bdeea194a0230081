using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.NonTenderQuotedPrice.View.Controls
{
    /// <summary>
    /// 表格单元格的提示框：显示给定的文字，大小随文字
    /// </summary>
    public class FrmToolTip : Form
    {
        private readonly Label lblTip = new Label();

        public FrmToolTip()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(255, 255, 225);
            lblTip.AutoSize = true;
            lblTip.MaximumSize = new Size(300, 0);
            lblTip.Location = new Point(4, 4);
            Controls.Add(lblTip);
        }

        public void showtip(string strTip)
        {
            lblTip.Text = strTip;
            Size = new Size(lblTip.PreferredSize.Width + 8, lblTip.PreferredSize.Height + 8);
        }
    }
}
