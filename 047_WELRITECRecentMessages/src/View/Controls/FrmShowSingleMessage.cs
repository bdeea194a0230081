using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.CommonMessage;
using WELRITEC.MessageCenterService.Models;
using WELRITEC.RecentMessages.Controller;

namespace WELRITEC.RecentMessages.View.Controls
{
    /// <summary>
    /// 最近消息的详情：按消息 id 向平台取消息（标题、发送时间、类型、来源、内容），
    /// 类型和来源按最近消息的数据字典显示名称。
    /// </summary>
    public class FrmShowSingleMessage : Form
    {
        private Label lblTitle;
        private Label lblInfo;
        private TextBox txtContent;

        public FrmShowSingleMessage(Dictionary<string, string> mailTypes, Dictionary<string, string> mailSourceTypes, string id)
        {
            this.Text = "消息详情";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Size = new Size(560, 360);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle = new Label { Name = "lblTitle", Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(10, 0, 10, 0), Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel) };
            this.lblInfo = new Label { Name = "lblInfo", Dock = DockStyle.Top, Height = 28, Padding = new Padding(10, 0, 10, 0),
                ForeColor = Color.FromArgb(153, 153, 153) };
            this.txtContent = new TextBox { Name = "txtContent", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true,
                ScrollBars = ScrollBars.Vertical, BorderStyle = BorderStyle.None, BackColor = Color.White };
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblTitle);

            MessageInfo messageInfo = new MessageInfo();
            SingleMessageInfo single = RecentMessagesServicesController.Instance.GetRecentMessageDetails(id, ref messageInfo);
            if (single == null || single.mailToastInfo == null)
            {
                this.lblTitle.Text = "获取消息详情失败";
                this.txtContent.Text = messageInfo.MessageDesc;
                return;
            }
            MailToastInfo mail = single.mailToastInfo;
            string mailType, mailSourceType;
            mailTypes.TryGetValue(mail.mailType ?? "", out mailType);
            mailSourceTypes.TryGetValue(mail.mailSourceType ?? "", out mailSourceType);
            DateTime createTime;
            this.lblTitle.Text = mail.title;
            this.lblInfo.Text = string.Format("{0}  {1}  {2}",
                DateTime.TryParse(mail.createTime, out createTime) ? createTime.ToString("yyyy-MM-dd HH:mm") : mail.createTime,
                mailType, string.IsNullOrEmpty(mail.mailSourceName) ? mailSourceType : mailSourceType + "：" + mail.mailSourceName);
            this.txtContent.Text = mail.mailContent;
        }
    }
}
