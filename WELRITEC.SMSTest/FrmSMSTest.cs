using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.UserService;

namespace WELRITEC.SMSTest
{
    /// <summary>
    /// 短信测试：向输入的手机号发送一条验证码短信（平台的 getPhoneCheckCode），显示平台的答复，
    /// 用于确认手机能收到平台的短信。
    /// </summary>
    public class FrmSMSTest : Form
    {
        private readonly TextBox txtPhone = new TextBox { Name = "txtPhone", Location = new Point(100, 20), Width = 200 };
        private readonly Button btnSend = new Button { Name = "btnSend", Text = "发送测试短信", Location = new Point(100, 55), Width = 120 };
        private readonly Label lblResult = new Label { Name = "lblResult", Location = new Point(20, 95), Size = new Size(300, 40) };

        public FrmSMSTest()
        {
            this.Text = "短信测试";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(340, 150);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(new Label { Text = "手机号码：", Location = new Point(20, 23), AutoSize = true });
            this.Controls.Add(txtPhone);
            this.Controls.Add(btnSend);
            this.Controls.Add(lblResult);
            btnSend.Click += BtnSend_Click;
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            string phone = txtPhone.Text.Trim();
            if (phone.Length != 11)
            {
                lblResult.Text = "请输入11位手机号码";
                return;
            }
            string info = "";
            bool sent = UserServiceFactory.GetUserService().GetCheckCodeToRENTENO(phone, ref info);
            lblResult.Text = sent ? "测试短信已发送" : "发送失败：" + info;
        }
    }
}
