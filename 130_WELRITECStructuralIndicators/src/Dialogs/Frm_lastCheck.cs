using System;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 价格公式的检测提示：调用方把提示写在 Text，窗口显示它，确定关闭
    /// </summary>
    public class Frm_lastCheck : FrmSkin
    {
        private readonly Label lblMessage = new Label();

        public Frm_lastCheck()
        {
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 160);
            lblMessage.Name = "lblMessage";
            lblMessage.Location = new Point(20, 40);
            lblMessage.Size = new Size(340, 70);
            Button btnOk = new Button { Name = "btnOk", Text = "确定", DialogResult = DialogResult.OK, Location = new Point(280, 120), Size = new Size(80, 28) };
            Controls.AddRange(new Control[] { lblMessage, btnOk });
            AcceptButton = btnOk;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            lblMessage.Text = Text;
        }
    }
}
