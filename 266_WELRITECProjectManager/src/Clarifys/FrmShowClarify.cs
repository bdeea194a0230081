using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseModel.User;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectManager.Controls;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectManager.Clarifys
{
    /// <summary>
    /// 查看招标人发出的一条澄清：标题、编号、内容和附件；未读的在打开时标为已读。
    /// isSend 时可"确认收到"（向平台发送回执），成功后通知列表刷新。
    /// </summary>
    public class FrmShowClarify : Form
    {
        public delegate void delsubmit();
        /// <summary>
        /// 回执发送成功
        /// </summary>
        public event delsubmit submitEvent;

        private readonly Clarify _clarify;
        private readonly TenderProjectPacks _tenderProjectPacks;
        private readonly UserInfo _userInfo = Consts.MeberShip.LoginAccount;
        private readonly Button btnReceipt = new Button();

        public FrmShowClarify(Clarify clarify, TenderProjectPacks tenderProjectPacks, bool isSend)
        {
            _clarify = clarify;
            _tenderProjectPacks = tenderProjectPacks;
            this.Text = "澄清详情";
            this.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            this.ClientSize = new Size(600, 420);

            Label lblTitle = new Label { Text = clarify.ClarifyTitle, Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel), AutoEllipsis = true };
            lblTitle.SetBounds(15, 12, 570, 26);
            Label lblCode = new Label { Text = "编号：" + clarify.Code + "    发布时间：" + clarify.CreatTime + (string.IsNullOrEmpty(clarify.PackName) ? "" : "    标段：" + clarify.PackName), ForeColor = Color.DimGray };
            lblCode.SetBounds(15, 42, 570, 22);
            TextBox txtContent = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Text = clarify.ClarifyContent, BackColor = Color.White };
            txtContent.SetBounds(15, 70, 570, 260);
            this.Controls.Add(lblTitle);
            this.Controls.Add(lblCode);
            this.Controls.Add(txtContent);
            if (!string.IsNullOrEmpty(clarify.ClarifyAttachmentUrl) && !string.IsNullOrEmpty(clarify.ClarifyAttachmentName))
            {
                CtrlAttachment attachment = new CtrlAttachment(clarify.ClarifyAttachmentUrl, clarify.ClarifyAttachmentName, clarify.Id, tenderProjectPacks);
                attachment.Location = new Point(15, 340);
                this.Controls.Add(attachment);
            }
            btnReceipt.Text = "确认收到";
            btnReceipt.SetBounds(370, 380, 100, 30);
            btnReceipt.Visible = isSend && clarify.ReceiptStatus != "01";
            btnReceipt.Click += btnReceipt_Click;
            Button btnClose = new Button { Text = "关闭", DialogResult = DialogResult.Cancel };
            btnClose.SetBounds(485, 380, 100, 30);
            this.Controls.Add(btnReceipt);
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
            this.Load += (s, e) => MarkRead();
        }

        private void MarkRead()
        {
            if (_clarify.ReadStatus == "01")
                return;
            new Thread(() =>
            {
                string lInfo = "";
                ProjectServiceFactory.GetProjectService().SetClarifyReadStatus(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _clarify.Id, ref lInfo);
            }) { IsBackground = true }.Start();
        }

        private void btnReceipt_Click(object sender, EventArgs e)
        {
            string lInfo = "";
            string result = FrmMainControl.FrmMainControlManager().SentClarifyReceipt(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _clarify.Id, "", "01", ref lInfo);
            if (result != "0")
            {
                FrmMessage.ShowModal("发送回执失败！" + lInfo);
                return;
            }
            if (submitEvent != null)
                submitEvent();
            this.DialogResult = DialogResult.OK;
        }
    }
}
