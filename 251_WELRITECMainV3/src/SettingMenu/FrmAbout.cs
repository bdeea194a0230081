using System;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;
using WELRITEC.BaseLibrary;

namespace WELRITEC.MainV3.SettingMenu
{
    /// <summary>
    /// 关于：程序名称和本地版本（version.client）。
    /// </summary>
    public class FrmAbout : FrmSkin
    {
        private Panel pnlAbout;
        private Label lblAppName;
        private Label lblVersion;
        private Button btnOK;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmAbout()
        {
            InitializeComponent();
            lblAppName.Text = ApplicationConsts.ApplicationName;
            lblVersion.Text = "版本：" + ApplicationConsts.GetLocalVersion();
        }

        private void InitializeComponent()
        {
            this.pnlAbout = new Panel();
            this.lblAppName = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            this.pnlAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAbout
            // 
            this.pnlAbout.BackColor = Color.White;
            this.pnlAbout.Controls.Add(this.lblAppName);
            this.pnlAbout.Controls.Add(this.lblVersion);
            this.pnlAbout.Controls.Add(this.btnOK);
            this.pnlAbout.Dock = DockStyle.Fill;
            this.pnlAbout.Name = "pnlAbout";
            // 
            // lblAppName
            // 
            this.lblAppName.Font = new Font("微软雅黑", 20F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblAppName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblAppName.Location = new Point(20, 20);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new Size(340, 30);
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblVersion.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblVersion.Location = new Point(20, 60);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(340, 24);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(287, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(73, 27);
            this.btnOK.Text = "确定";
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(380, 172);
            this.Controls.Add(this.pnlAbout);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowIcon = false;
            this.Text = "关于";
            this.pnlAbout.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
