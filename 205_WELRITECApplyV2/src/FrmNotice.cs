using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// 报名须知（报名窗体“接受报名协议”旁的链接打开）
    /// </summary>
    public class FrmNotice : Form
    {
        public FrmNotice()
        {
            Text = "报名须知";
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(460, 220);

            TextBox txtNotice = new TextBox() { Name = "txtNotice", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(436, 160) };
            txtNotice.Text = "1. 请如实填写报名联系人、联系方式等信息，并按公告要求上传报名附件。\r\n"
                + "2. 报名信息及附件提交后不允许修改，请在提交前再次确认。\r\n"
                + "3. 须使用CA数字证书报名的项目，提交时请插入CA并完成签名。";
            Button btnOK = new Button() { Name = "btnOK", Text = "确定", Location = new Point(373, 182), DialogResult = DialogResult.OK };
            Controls.Add(txtNotice);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
