using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BiddingDocumentInfoV2.View
{
    /// <summary>
    /// 提示信息窗体（查看招标文件前的 CA 签章提示）：一段文字和“我知道了”
    /// </summary>
    public class FrmMessageInfo : Form
    {
        private readonly Label lblContent;
        private readonly Button btnOK;

        /// <param name="isShowOK">是否显示确定按钮</param>
        public FrmMessageInfo(bool isShowOK)
        {
            this.Text = "提示";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            btnOK = new Button { Text = "我知道了", Dock = DockStyle.Bottom, Height = 36, Visible = isShowOK, DialogResult = DialogResult.OK };
            lblContent = new Label { Dock = DockStyle.Fill, Padding = new Padding(16) };
            this.Controls.Add(lblContent);
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
        }

        /// <summary>
        /// 内容及其文字颜色、背景色和字体
        /// </summary>
        public void SetContent(string content, Color foreColor, Color backColor, float fontSize, FontStyle fontStyle, GraphicsUnit unit)
        {
            lblContent.Text = content;
            lblContent.ForeColor = foreColor;
            lblContent.BackColor = backColor;
            lblContent.Font = new Font("微软雅黑", fontSize, fontStyle, unit);
        }
    }
}
