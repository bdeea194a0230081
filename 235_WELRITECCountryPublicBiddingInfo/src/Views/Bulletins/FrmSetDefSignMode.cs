using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 选择签章方式（扫码签章或印章签章），可设为默认（不再询问）；确定时把所选方式（true 为扫码）交给调用者。
    /// </summary>
    public class FrmSetDefSignMode : SkinForm.FormUI.FrmSkin
    {
        public delegate void SignModeHandler(object isQRCode, EventArgs e);
        public event SignModeHandler SetSignModeEvent;

        private RadioButton rbQrCode;
        private RadioButton rbSeal;
        private CheckBox cbDefault;
        private Button btnOK;

        public FrmSetDefSignMode()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool isQrCode = rbQrCode.Checked;
            if (cbDefault.Checked)
            {
                FrmMainControl.Manager.SetDefSignMode(isQrCode);
            }
            if (SetSignModeEvent != null) SetSignModeEvent(isQrCode, EventArgs.Empty);
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.rbQrCode = new RadioButton();
            this.rbSeal = new RadioButton();
            this.cbDefault = new CheckBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.rbQrCode.AutoSize = true;
            this.rbQrCode.Checked = true;
            this.rbQrCode.Location = new Point(40, 50);
            this.rbQrCode.Name = "rbQrCode";
            this.rbQrCode.Text = "扫码签章";
            this.rbSeal.AutoSize = true;
            this.rbSeal.Location = new Point(180, 50);
            this.rbSeal.Name = "rbSeal";
            this.rbSeal.Text = "印章签章";
            this.cbDefault.AutoSize = true;
            this.cbDefault.Location = new Point(40, 90);
            this.cbDefault.Name = "cbDefault";
            this.cbDefault.Text = "设为默认签章方式，不再询问";
            this.btnOK.Location = new Point(130, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 30);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.ClientSize = new Size(350, 180);
            this.Controls.AddRange(new Control[] { this.rbQrCode, this.rbSeal, this.cbDefault, this.btnOK });
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetDefSignMode";
            this.ShowInTaskbar = false;
            this.Text = "选择签章方式";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
