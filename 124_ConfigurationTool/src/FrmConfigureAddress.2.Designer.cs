namespace ConfigurationTool
{
    partial class FrmConfigureAddress
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfigureAddress));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblProxyPWD = new System.Windows.Forms.Label();
            this.tbProxyPassword = new System.Windows.Forms.TextBox();
            this.tbProxyUserName = new System.Windows.Forms.TextBox();
            this.lblProxyUserName = new System.Windows.Forms.Label();
            this.tbProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.lblProxyAddress = new System.Windows.Forms.Label();
            this.lblPlatform = new System.Windows.Forms.Label();
            this.cbPlatform = new System.Windows.Forms.ComboBox();
            this.pnlOperator = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpService = new System.Windows.Forms.TabPage();
            this.txtWorldBankUrl = new System.Windows.Forms.TextBox();
            this.lblWorldBankUrl = new System.Windows.Forms.Label();
            this.rbBelowNet35 = new System.Windows.Forms.RadioButton();
            this.rbAboveNet35 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUpdateAddress = new System.Windows.Forms.TextBox();
            this.lblServiceUrl = new System.Windows.Forms.Label();
            this.tbServiceUrl = new System.Windows.Forms.TextBox();
            this.tpProxy = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cbProxyType = new System.Windows.Forms.ComboBox();
            this.tbProxyAddress = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlWorldBankUrl = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlOperator.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpService.SuspendLayout();
            this.tpProxy.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlWorldBankUrl.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(388, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(292, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 30);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblProxyPWD
            // 
            this.lblProxyPWD.AutoSize = true;
            this.lblProxyPWD.Location = new System.Drawing.Point(54, 189);
            this.lblProxyPWD.Name = "lblProxyPWD";
            this.lblProxyPWD.Size = new System.Drawing.Size(51, 20);
            this.lblProxyPWD.TabIndex = 56;
            this.lblProxyPWD.Text = "密码：";
            // 
            // tbProxyPassword
            // 
            this.tbProxyPassword.Location = new System.Drawing.Point(110, 188);
            this.tbProxyPassword.Name = "tbProxyPassword";
            this.tbProxyPassword.Size = new System.Drawing.Size(323, 26);
            this.tbProxyPassword.TabIndex = 5;
            // 
            // tbProxyUserName
            // 
            this.tbProxyUserName.Location = new System.Drawing.Point(110, 146);
            this.tbProxyUserName.Name = "tbProxyUserName";
            this.tbProxyUserName.Size = new System.Drawing.Size(323, 26);
            this.tbProxyUserName.TabIndex = 4;
            // 
            // lblProxyUserName
            // 
            this.lblProxyUserName.AutoSize = true;
            this.lblProxyUserName.Location = new System.Drawing.Point(40, 147);
            this.lblProxyUserName.Name = "lblProxyUserName";
            this.lblProxyUserName.Size = new System.Drawing.Size(65, 20);
            this.lblProxyUserName.TabIndex = 53;
            this.lblProxyUserName.Text = "用户名：";
            // 
            // tbProxyPort
            // 
            this.tbProxyPort.Location = new System.Drawing.Point(110, 104);
            this.tbProxyPort.Name = "tbProxyPort";
            this.tbProxyPort.Size = new System.Drawing.Size(323, 26);
            this.tbProxyPort.TabIndex = 3;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AutoSize = true;
            this.lblProxyPort.Location = new System.Drawing.Point(54, 105);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(51, 20);
            this.lblProxyPort.TabIndex = 51;
            this.lblProxyPort.Text = "端口：";
            // 
            // lblProxyAddress
            // 
            this.lblProxyAddress.AutoSize = true;
            this.lblProxyAddress.Location = new System.Drawing.Point(54, 63);
            this.lblProxyAddress.Name = "lblProxyAddress";
            this.lblProxyAddress.Size = new System.Drawing.Size(51, 20);
            this.lblProxyAddress.TabIndex = 49;
            this.lblProxyAddress.Text = "地址：";
            // 
            // lblPlatform
            // 
            this.lblPlatform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPlatform.AutoSize = true;
            this.lblPlatform.Location = new System.Drawing.Point(37, 12);
            this.lblPlatform.Name = "lblPlatform";
            this.lblPlatform.Size = new System.Drawing.Size(79, 20);
            this.lblPlatform.TabIndex = 49;
            this.lblPlatform.Text = "服务平台：";
            // 
            // cbPlatform
            // 
            this.cbPlatform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbPlatform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlatform.FormattingEnabled = true;
            this.cbPlatform.Location = new System.Drawing.Point(121, 8);
            this.cbPlatform.Name = "cbPlatform";
            this.cbPlatform.Size = new System.Drawing.Size(323, 28);
            this.cbPlatform.TabIndex = 1;
            this.cbPlatform.SelectedIndexChanged += new System.EventHandler(this.cbPlatform_SelectedIndexChanged);
            // 
            // pnlOperator
            // 
            this.pnlOperator.Controls.Add(this.btnOk);
            this.pnlOperator.Controls.Add(this.btnCancel);
            this.pnlOperator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOperator.Location = new System.Drawing.Point(0, 276);
            this.pnlOperator.Name = "pnlOperator";
            this.pnlOperator.Size = new System.Drawing.Size(485, 50);
            this.pnlOperator.TabIndex = 69;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tcMain);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(485, 276);
            this.pnlContent.TabIndex = 70;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpService);
            this.tcMain.Controls.Add(this.tpProxy);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(485, 276);
            this.tcMain.TabIndex = 69;
            // 
            // tpService
            // 
            this.tpService.BackColor = System.Drawing.Color.Transparent;
            this.tpService.Controls.Add(this.panel5);
            this.tpService.Controls.Add(this.panel4);
            this.tpService.Controls.Add(this.pnlWorldBankUrl);
            this.tpService.Controls.Add(this.panel2);
            this.tpService.Controls.Add(this.panel1);
            this.tpService.Controls.Add(this.panel3);
            this.tpService.Location = new System.Drawing.Point(4, 29);
            this.tpService.Name = "tpService";
            this.tpService.Padding = new System.Windows.Forms.Padding(3);
            this.tpService.Size = new System.Drawing.Size(477, 243);
            this.tpService.TabIndex = 0;
            this.tpService.Text = "服务平台";
            this.tpService.UseVisualStyleBackColor = true;
            // 
            // txtWorldBankUrl
            // 
            this.txtWorldBankUrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtWorldBankUrl.Location = new System.Drawing.Point(121, 9);
            this.txtWorldBankUrl.Name = "txtWorldBankUrl";
            this.txtWorldBankUrl.Size = new System.Drawing.Size(323, 26);
            this.txtWorldBankUrl.TabIndex = 62;
            // 
            // lblWorldBankUrl
            // 
            this.lblWorldBankUrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWorldBankUrl.AutoSize = true;
            this.lblWorldBankUrl.Location = new System.Drawing.Point(9, 12);
            this.lblWorldBankUrl.Name = "lblWorldBankUrl";
            this.lblWorldBankUrl.Size = new System.Drawing.Size(107, 20);
            this.lblWorldBankUrl.TabIndex = 61;
            this.lblWorldBankUrl.Text = "世行服务地址：";
            // 
            // rbBelowNet35
            // 
            this.rbBelowNet35.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbBelowNet35.AutoSize = true;
            this.rbBelowNet35.Location = new System.Drawing.Point(252, 10);
            this.rbBelowNet35.Name = "rbBelowNet35";
            this.rbBelowNet35.Size = new System.Drawing.Size(177, 24);
            this.rbBelowNet35.TabIndex = 60;
            this.rbBelowNet35.Text = "基于office(.Net2.0以上)";
            this.rbBelowNet35.UseVisualStyleBackColor = true;
            // 
            // rbAboveNet35
            // 
            this.rbAboveNet35.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbAboveNet35.AutoSize = true;
            this.rbAboveNet35.Checked = true;
            this.rbAboveNet35.Location = new System.Drawing.Point(41, 10);
            this.rbAboveNet35.Name = "rbAboveNet35";
            this.rbAboveNet35.Size = new System.Drawing.Size(191, 24);
            this.rbAboveNet35.TabIndex = 59;
            this.rbAboveNet35.TabStop = true;
            this.rbAboveNet35.Text = "不依赖office(.Net3.5以上)";
            this.rbAboveNet35.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 20);
            this.label2.TabIndex = 57;
            this.label2.Text = "版本更新地址：";
            // 
            // txtUpdateAddress
            // 
            this.txtUpdateAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtUpdateAddress.Location = new System.Drawing.Point(121, 9);
            this.txtUpdateAddress.Name = "txtUpdateAddress";
            this.txtUpdateAddress.Size = new System.Drawing.Size(323, 26);
            this.txtUpdateAddress.TabIndex = 56;
            // 
            // lblServiceUrl
            // 
            this.lblServiceUrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblServiceUrl.AutoSize = true;
            this.lblServiceUrl.Location = new System.Drawing.Point(37, 12);
            this.lblServiceUrl.Name = "lblServiceUrl";
            this.lblServiceUrl.Size = new System.Drawing.Size(79, 20);
            this.lblServiceUrl.TabIndex = 51;
            this.lblServiceUrl.Text = "服务地址：";
            // 
            // tbServiceUrl
            // 
            this.tbServiceUrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbServiceUrl.Location = new System.Drawing.Point(121, 9);
            this.tbServiceUrl.Name = "tbServiceUrl";
            this.tbServiceUrl.Size = new System.Drawing.Size(323, 26);
            this.tbServiceUrl.TabIndex = 50;
            // 
            // tpProxy
            // 
            this.tpProxy.Controls.Add(this.label1);
            this.tpProxy.Controls.Add(this.cbProxyType);
            this.tpProxy.Controls.Add(this.tbProxyAddress);
            this.tpProxy.Controls.Add(this.lblProxyPWD);
            this.tpProxy.Controls.Add(this.tbProxyPassword);
            this.tpProxy.Controls.Add(this.tbProxyUserName);
            this.tpProxy.Controls.Add(this.lblProxyAddress);
            this.tpProxy.Controls.Add(this.lblProxyUserName);
            this.tpProxy.Controls.Add(this.lblProxyPort);
            this.tpProxy.Controls.Add(this.tbProxyPort);
            this.tpProxy.Location = new System.Drawing.Point(4, 22);
            this.tpProxy.Name = "tpProxy";
            this.tpProxy.Padding = new System.Windows.Forms.Padding(3);
            this.tpProxy.Size = new System.Drawing.Size(477, 246);
            this.tpProxy.TabIndex = 1;
            this.tpProxy.Text = "代理服务器";
            this.tpProxy.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 58;
            this.label1.Text = "代理类型：";
            // 
            // cbProxyType
            // 
            this.cbProxyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProxyType.FormattingEnabled = true;
            this.cbProxyType.Items.AddRange(new object[] {
            "不使用代理",
            "使用浏览器代理",
            "使用自定义代理"});
            this.cbProxyType.Location = new System.Drawing.Point(110, 18);
            this.cbProxyType.Name = "cbProxyType";
            this.cbProxyType.Size = new System.Drawing.Size(323, 28);
            this.cbProxyType.TabIndex = 1;
            this.cbProxyType.SelectedIndexChanged += new System.EventHandler(this.cbProxyType_SelectedIndexChanged);
            // 
            // tbProxyAddress
            // 
            this.tbProxyAddress.Location = new System.Drawing.Point(110, 62);
            this.tbProxyAddress.Name = "tbProxyAddress";
            this.tbProxyAddress.Size = new System.Drawing.Size(323, 26);
            this.tbProxyAddress.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPlatform);
            this.panel1.Controls.Add(this.cbPlatform);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(471, 45);
            this.panel1.TabIndex = 63;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblServiceUrl);
            this.panel2.Controls.Add(this.tbServiceUrl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 61);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(471, 45);
            this.panel2.TabIndex = 64;
            // 
            // pnlWorldBankUrl
            // 
            this.pnlWorldBankUrl.Controls.Add(this.lblWorldBankUrl);
            this.pnlWorldBankUrl.Controls.Add(this.txtWorldBankUrl);
            this.pnlWorldBankUrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWorldBankUrl.Location = new System.Drawing.Point(3, 106);
            this.pnlWorldBankUrl.Name = "pnlWorldBankUrl";
            this.pnlWorldBankUrl.Size = new System.Drawing.Size(471, 45);
            this.pnlWorldBankUrl.TabIndex = 65;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.txtUpdateAddress);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 151);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(471, 45);
            this.panel4.TabIndex = 66;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbAboveNet35);
            this.panel5.Controls.Add(this.rbBelowNet35);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 196);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(471, 45);
            this.panel5.TabIndex = 67;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(471, 13);
            this.panel3.TabIndex = 68;
            // 
            // FrmConfigureAddress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(485, 326);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlOperator);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfigureAddress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "配置工具";
            this.Load += new System.EventHandler(this.FrmConfigureAddress_Load);
            this.pnlOperator.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tpService.ResumeLayout(false);
            this.tpProxy.ResumeLayout(false);
            this.tpProxy.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlWorldBankUrl.ResumeLayout(false);
            this.pnlWorldBankUrl.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblProxyAddress;
        private System.Windows.Forms.Label lblPlatform;
        private System.Windows.Forms.ComboBox cbPlatform;
        private System.Windows.Forms.Panel pnlOperator;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblProxyPort;
        private System.Windows.Forms.Label lblProxyPWD;
        private System.Windows.Forms.TextBox tbProxyPassword;
        private System.Windows.Forms.TextBox tbProxyUserName;
        private System.Windows.Forms.Label lblProxyUserName;
        private System.Windows.Forms.TextBox tbProxyPort;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpService;
        private System.Windows.Forms.TabPage tpProxy;
        private System.Windows.Forms.TextBox tbProxyAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbProxyType;
        private System.Windows.Forms.Label lblServiceUrl;
        private System.Windows.Forms.TextBox tbServiceUrl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUpdateAddress;
        private System.Windows.Forms.RadioButton rbBelowNet35;
        private System.Windows.Forms.RadioButton rbAboveNet35;
        private System.Windows.Forms.TextBox txtWorldBankUrl;
        private System.Windows.Forms.Label lblWorldBankUrl;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlWorldBankUrl;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
    }
}
