/*
 * Displays one bid-opening notice as a user control: the constructor fills the sender, send time
 * and content labels from the notice, then sets the control's height from an estimate of how many
 * rows the content needs.
 */
using WELRITEC.BidOpeningServiceV3;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    public class CtrlNotice : UserControl
    {
        private Label lblSender;
        private Panel panelTop;
        private Label lblContent;
        private Label lblSendTime;
        private Panel panel1;
        private System.ComponentModel.IContainer components = null;

        public CtrlNotice(BidOpeningNoticeInfo notice)
        {
            InitializeComponent();
            this.lblSender.Text = "[ " + notice.Sender + " ]";
            this.lblSendTime.Text = notice.SendTime;
            this.lblContent.Text = notice.NoticeContents;

            //计算内容所占多少行
            Regex reg = new Regex("\r\n");//应该换行符的数量
            int lineNumber = reg.Matches(notice.NoticeContents).Count;
            // This is the UTF-8 byte count, so a Chinese character weighs three bytes; each CRLF
            // then adds one 30-byte row.
            int length = Encoding.UTF8.GetBytes(notice.NoticeContents).Length;//字节长度
            length += lineNumber * 30;//加上加入换行符后增加的长度
            if (length <= 30)
                this.Height =30+ panelTop.Height; //一行
            else
            {
                if (length > 120)
                    length = 120;
                int k = 0;
                if (length % 30 != 0)  //这里预留空白
                    k = 1;
                // For example, 65 bytes gives 65/30=2 rows plus 1 for the remainder, so the height
                // is 3*25+36=111 pixels; the cap at 120 bytes limits the content to four rows.
                this.Height = (length / 30+k) * 25 + panelTop.Height; //多行
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblSender = new Label();
            this.panelTop = new Panel();
            this.lblSendTime = new Label();
            this.lblContent = new Label();
            this.panel1 = new Panel();
            this.panelTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSender
            // 
            this.lblSender.AutoEllipsis = true;
            this.lblSender.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSender.ForeColor = Color.Black;
            this.lblSender.Location = new Point(17, 18);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new Size(212, 17);
            this.lblSender.TabIndex = 0;
            this.lblSender.Text = "[ 主持人 ]";
            // 
            // panelTop
            // 
            this.panelTop.BackColor = Color.Transparent;
            this.panelTop.Controls.Add(this.lblSendTime);
            this.panelTop.Controls.Add(this.lblSender);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(445, 36);
            this.panelTop.TabIndex = 1;
            // 
            // lblSendTime
            // 
            this.lblSendTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblSendTime.AutoSize = true;
            this.lblSendTime.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSendTime.ForeColor = Color.Black;
            this.lblSendTime.Location = new Point(313, 18);
            this.lblSendTime.Name = "lblSendTime";
            this.lblSendTime.Size = new Size(126, 17);
            this.lblSendTime.TabIndex = 1;
            this.lblSendTime.Text = "2016-09-27 13:29:30";
            // 
            // lblContent
            // 
            this.lblContent.AutoEllipsis = true;
            this.lblContent.BackColor = Color.Transparent;
            this.lblContent.Dock = DockStyle.Fill;
            this.lblContent.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblContent.ForeColor = Color.Black;
            this.lblContent.Location = new Point(0, 0);
            this.lblContent.Name = "lblContent";
            this.lblContent.Padding = new Padding(4, 2, 0, 0);
            this.lblContent.Size = new Size(424, 105);
            this.lblContent.TabIndex = 17;
            this.lblContent.Text = "123456789012345123456789012345所有人必须再点半之前完成开标啊所有人必须再点半之前完成开标啊所有人必须再点半之前完成开标啊所有人必须再点半之前完成开标啊";
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblContent);
            this.panel1.Location = new Point(15, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(424, 105);
            this.panel1.TabIndex = 18;
            // 
            // CtrlNotice
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelTop);
            this.Name = "CtrlNotice";
            this.Size = new Size(445, 148);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
