using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CA.Helper
{
    /// <summary>
    /// 证书到期提醒
    /// </summary>
    public class FrmCAExpire : Form
    {
        private Label lblMessage;
        private LinkLabel lnkUpdateCert;
        private Button btnOk;
        private readonly string _updateCertUrl;

        /// <summary>
        /// 证书到期提醒
        /// </summary>
        /// <param name="expire">证书有效期</param>
        /// <param name="now">当前时间</param>
        /// <param name="orgName">证书单位名称</param>
        /// <param name="updateCertUrl">证书更新地址（CA.config中的updateCertUrl）</param>
        public FrmCAExpire(DateTime expire, DateTime now, string orgName, string updateCertUrl)
        {
            InitializeComponent();
            _updateCertUrl = updateCertUrl;
            int days = (expire - now).Days;
            if (days <= 0)
                lblMessage.Text = string.Format("{0}的数字证书已于{1:yyyy-MM-dd}过期，请尽快更新证书。", orgName, expire);
            else
                lblMessage.Text = string.Format("{0}的数字证书将于{1:yyyy-MM-dd}过期（还有{2}天），请及时更新证书。", orgName, expire, days);
            lnkUpdateCert.Visible = !string.IsNullOrEmpty(updateCertUrl);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.lnkUpdateCert = new LinkLabel();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(20, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(340, 60);
            // 
            // lnkUpdateCert
            // 
            this.lnkUpdateCert.AutoSize = true;
            this.lnkUpdateCert.Location = new Point(20, 92);
            this.lnkUpdateCert.Name = "lnkUpdateCert";
            this.lnkUpdateCert.Text = "更新证书";
            this.lnkUpdateCert.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkUpdateCert_LinkClicked);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(285, 88);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "确定";
            // 
            // FrmCAExpire
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(380, 130);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lnkUpdateCert);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCAExpire";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "证书到期提醒";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void lnkUpdateCert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(_updateCertUrl);
        }
    }
}
