using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.VirtualAccount.Controls
{
    /// <summary>
    /// 缴费提示：开票信息已设置，按虚拟账户缴费
    /// </summary>
    public class FrmPayTip : Form
    {
        public FrmPayTip()
        {
            Text = "缴费提示";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(380, 120);
            Label lblTip = new Label() { Text = "开票信息已设置。请使用本单位账户向列表中的虚拟账号转账缴费，发票按开票信息开具。", Location = new Point(15, 15), Size = new Size(350, 50) };
            Button btnOK = new Button() { Name = "btnOK", Text = "确定", Location = new Point(285, 80), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { lblTip, btnOK });
            AcceptButton = btnOK;
        }
    }
}
