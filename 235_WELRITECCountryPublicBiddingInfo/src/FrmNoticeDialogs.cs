using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo
{
    /// <summary>
    /// 提示框：一段说明和一个“我知道了”按钮（切换地区平台、扫码签章警告用）。
    /// </summary>
    public class FrmNoticeDialog : SkinForm.FormUI.FrmSkin
    {
        protected Label lblMessage;
        private Button btnOK;

        protected FrmNoticeDialog(string title, string message)
        {
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblMessage.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMessage.Location = new Point(24, 44);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(372, 90);
            this.lblMessage.Text = message;
            this.btnOK.Location = new Point(160, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 30);
            this.btnOK.Text = "我知道了";
            this.btnOK.Click += (s, e) => this.DialogResult = DialogResult.OK;
            this.ClientSize = new Size(420, 190);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title;
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 项目所在地区属于另一省级平台时的提示：到该平台发布公告。
    /// </summary>
    public class FrmChangeRegionDialog : FrmNoticeDialog
    {
        public FrmChangeRegionDialog(string province, string platformName)
            : base("切换平台提示", string.Format("项目所在地区为{0}，请到{1}发布该项目的公告公示。", province, platformName))
        {
            this.Name = "FrmChangeRegionDialog";
        }
    }

    /// <summary>
    /// 操作员账号的扫码签章警告：签章须由单位管理员开通扫码签章服务。
    /// </summary>
    public class FrmOpenWarning : FrmNoticeDialog
    {
        public FrmOpenWarning()
            : base("扫码签章提示", "您当前为操作员账号，扫码签章服务须由单位管理员开通并分配权限后方可使用。")
        {
            this.Name = "FrmOpenWarning";
        }
    }
}
