using System.Drawing;
using System.Windows.Forms;
using WELRITEC.MessageCenterService.Model;

namespace WELRITEC.MessageCenterService.Service
{
    /// <summary>
    /// 新消息提醒：消息中心定时推送取到新消息时显示（条数和各条标题），点击后关闭。
    /// 位置由调用方设置（屏幕工作区右下角）。
    /// </summary>
    public class FrmPopUpMessage : Form
    {
        public FrmPopUpMessage(MessagePop messagePop)
        {
            this.Text = "消息提醒";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Size = new Size(320, 180);
            Label lblMessage = new Label();
            lblMessage.Name = "lblMessage";
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.Padding = new Padding(10);
            lblMessage.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblMessage.Text = string.Format("您有{0}条新消息：", messagePop.MessagePopCount);
            if (messagePop.MessageContent != null)
                lblMessage.Text += "\r\n" + string.Join("\r\n", messagePop.MessageContent);
            lblMessage.Click += (sender, e) => this.Close();
            this.Controls.Add(lblMessage);
        }
    }
}
