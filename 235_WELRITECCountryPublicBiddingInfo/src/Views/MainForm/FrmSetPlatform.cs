using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.MainForm
{
    /// <summary>
    /// 设置默认平台：在服务配置的平台中选一个作为发布公告的平台，保存后不再询问。
    /// </summary>
    public class FrmSetPlatform : SkinForm.FormUI.FrmSkin
    {
        private Label lblTitle;
        private ListBox lstPlatform;
        private Button btnOK;
        private Button btnCancel;

        public FrmSetPlatform()
        {
            InitializeComponent();
            foreach (string name in ServicesConfig.ServicesConfigManager().GetServiceNameList())
            {
                lstPlatform.Items.Add(name);
            }
            lstPlatform.SelectedItem = ServicesConfig.ServicesConfigManager().GetSelectedServiceName();
            if (lstPlatform.SelectedIndex < 0 && lstPlatform.Items.Count > 0)
            {
                lstPlatform.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 选中的平台成为当前服务，其地址成为服务地址，并记下已设置默认平台。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = lstPlatform.SelectedItem as string;
            if (string.IsNullOrEmpty(name))
            {
                FrmMessage.ShowModal("请选择平台");
                return;
            }
            ServicesConfig.ServicesConfigManager().SetServiceByName(name);
            SettingConfig.SystemConfigManager().SetAppSettingsKeyValue("IsSettingDefaultPlatform", "true");
            SettingConfig.SystemConfigManager().SaveServiceAddress(ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl());
            SettingConfig.ReCreateSystemConfigManager();
            Consts.SelectedServerName = name;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lstPlatform = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.Black;
            this.lblTitle.Location = new Point(20, 40);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "请选择发布公告的默认平台：";
            this.lstPlatform.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lstPlatform.ItemHeight = 20;
            this.lstPlatform.Location = new Point(20, 66);
            this.lstPlatform.Name = "lstPlatform";
            this.lstPlatform.Size = new Size(380, 124);
            this.lstPlatform.DoubleClick += new EventHandler(this.btnOK_Click);
            this.btnOK.BackColor = Color.FromArgb(17, 108, 201);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(110, 205);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 30);
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.Location = new Point(220, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(420, 250);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lstPlatform);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetPlatform";
            this.ShowInTaskbar = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设置默认平台";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
