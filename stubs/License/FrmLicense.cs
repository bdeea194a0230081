// Stand-in for the licence component's FrmLicense: it only says that no valid licence was found.
// "退出" answers No, which the callers take as the end of the start; "确定" answers OK.
using System.Drawing;
using System.Windows.Forms;

namespace License
{
    public class FrmLicense : Form
    {
        public FrmLicense(string productCode)
        {
            Text = "授权许可";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 130);
            Label lblMessage = new Label { Name = "lblMessage", Text = LicenseHelper.NoLicenseMessage + "（" + productCode + "）", AutoSize = false, Location = new Point(20, 20), Size = new Size(320, 50) };
            Button btnOk = new Button { Name = "btnOk", Text = "确定", DialogResult = DialogResult.OK, Location = new Point(170, 85), Size = new Size(80, 28) };
            Button btnExit = new Button { Name = "btnExit", Text = "退出", DialogResult = DialogResult.No, Location = new Point(260, 85), Size = new Size(80, 28) };
            Controls.AddRange(new Control[] { lblMessage, btnOk, btnExit });
            AcceptButton = btnOk;
        }
    }
}
