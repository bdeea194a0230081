using System.Drawing;
using System.Windows.Forms;

namespace TalreRex.Forms
{
    /// <summary>
    /// 关于：程序名称、版本、版权和网址
    /// </summary>
    public class UK_About : Form
    {
        public UK_About(string name, string version, string copyright, string site)
        {
            Label name_label = new Label { Text = name, Location = new Point(20, 18), AutoSize = true, Font = new Font("微软雅黑", 12F, FontStyle.Bold) };
            Label version_label = new Label { Text = version, Location = new Point(20, 54), AutoSize = true };
            Label copyright_label = new Label { Text = copyright, Location = new Point(20, 80), AutoSize = true };
            Label site_label = new Label { Text = site, Location = new Point(20, 106), AutoSize = true, ForeColor = Color.RoyalBlue };
            Button ok_button = new Button { Text = "确定", Location = new Point(300, 136), Size = new Size(80, 28), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { name_label, version_label, copyright_label, site_label, ok_button });
            AcceptButton = ok_button;
            Text = "关于";
            Font = new Font("微软雅黑", 9F);
            ClientSize = new Size(400, 176);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
