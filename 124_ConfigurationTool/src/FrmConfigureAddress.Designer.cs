namespace ConfigurationTool
{
    partial class FrmConfigureAddress
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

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
            this.pnlScan = new System.Windows.Forms.Panel();
            this.gbChkIsScan = new System.Windows.Forms.Panel();
            this.rbtScanNo = new System.Windows.Forms.RadioButton();
            this.rbtScanYes = new System.Windows.Forms.RadioButton();
            this.lblIsHaveScan = new System.Windows.Forms.Label();
            this.lblScanPDF = new System.Windows.Forms.Label();
            this.cbScanPDFType = new System.Windows.Forms.ComboBox();
            this.rbtnOffice = new System.Windows.Forms.RadioButton();
            this.rbtnNoOffice = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPDFType = new System.Windows.Forms.Label();
            this.cbPDFType = new System.Windows.Forms.ComboBox();
            this.lblCAType = new System.Windows.Forms.Label();
            this.cbCAType = new System.Windows.Forms.ComboBox();
            this.lblServiceUrl = new System.Windows.Forms.Label();
            this.tbServiceUrl = new System.Windows.Forms.TextBox();
            this.tpProxy = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cbProxyType = new System.Windows.Forms.ComboBox();
            this.tbProxyAddress = new System.Windows.Forms.TextBox();
            this.pnlOperator.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpService.SuspendLayout();
            this.pnlScan.SuspendLayout();
            this.gbChkIsScan.SuspendLayout();
            this.tpProxy.SuspendLayout();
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
            this.lblPlatform.AutoSize = true;
            this.lblPlatform.Location = new System.Drawing.Point(25, 35);
            this.lblPlatform.Name = "lblPlatform";
            this.lblPlatform.Size = new System.Drawing.Size(79, 20);
            this.lblPlatform.TabIndex = 49;
            this.lblPlatform.Text = "服务平台：";
            // 
            // cbPlatform
            // 
            this.cbPlatform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlatform.FormattingEnabled = true;
            this.cbPlatform.Location = new System.Drawing.Point(108, 32);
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
            this.pnlOperator.Location = new System.Drawing.Point(0, 377);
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
            this.pnlContent.Size = new System.Drawing.Size(485, 377);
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
            this.tcMain.Size = new System.Drawing.Size(485, 377);
            this.tcMain.TabIndex = 69;
            // 
            // tpService
            // 
            this.tpService.BackColor = System.Drawing.Color.Transparent;
            this.tpService.Controls.Add(this.pnlScan);
            this.tpService.Controls.Add(this.rbtnOffice);
            this.tpService.Controls.Add(this.rbtnNoOffice);
            this.tpService.Controls.Add(this.label2);
            this.tpService.Controls.Add(this.lblPDFType);
            this.tpService.Controls.Add(this.cbPDFType);
            this.tpService.Controls.Add(this.lblCAType);
            this.tpService.Controls.Add(this.cbCAType);
            this.tpService.Controls.Add(this.lblServiceUrl);
            this.tpService.Controls.Add(this.tbServiceUrl);
            this.tpService.Controls.Add(this.lblPlatform);
            this.tpService.Controls.Add(this.cbPlatform);
            this.tpService.Location = new System.Drawing.Point(4, 29);
            this.tpService.Name = "tpService";
            this.tpService.Padding = new System.Windows.Forms.Padding(3);
            this.tpService.Size = new System.Drawing.Size(477, 344);
            this.tpService.TabIndex = 0;
            this.tpService.Text = "服务平台";
            this.tpService.UseVisualStyleBackColor = true;
            // 
            // pnlScan
            // 
            this.pnlScan.Controls.Add(this.gbChkIsScan);
            this.pnlScan.Controls.Add(this.lblIsHaveScan);
            this.pnlScan.Controls.Add(this.lblScanPDF);
            this.pnlScan.Controls.Add(this.cbScanPDFType);
            this.pnlScan.Location = new System.Drawing.Point(0, 240);
            this.pnlScan.Name = "pnlScan";
            this.pnlScan.Size = new System.Drawing.Size(475, 85);
            this.pnlScan.TabIndex = 72;
            this.pnlScan.Visible = false;
            // 
            // gbChkIsScan
            // 
            this.gbChkIsScan.Controls.Add(this.rbtScanNo);
            this.gbChkIsScan.Controls.Add(this.rbtScanYes);
            this.gbChkIsScan.Location = new System.Drawing.Point(104, 6);
            this.gbChkIsScan.Name = "gbChkIsScan";
            this.gbChkIsScan.Size = new System.Drawing.Size(126, 36);
            this.gbChkIsScan.TabIndex = 61;
            // 
            // rbtScanNo
            // 
            this.rbtScanNo.AutoSize = true;
            this.rbtScanNo.Checked = true;
            this.rbtScanNo.Location = new System.Drawing.Point(6, 6);
            this.rbtScanNo.Name = "rbtScanNo";
            this.rbtScanNo.Size = new System.Drawing.Size(41, 24);
            this.rbtScanNo.TabIndex = 7;
            this.rbtScanNo.TabStop = true;
            this.rbtScanNo.Text = "否";
            this.rbtScanNo.UseVisualStyleBackColor = true;
            this.rbtScanNo.CheckedChanged += new System.EventHandler(this.rbtScanNo_CheckedChanged);
            // 
            // rbtScanYes
            // 
            this.rbtScanYes.AccessibleName = "";
            this.rbtScanYes.AutoSize = true;
            this.rbtScanYes.Location = new System.Drawing.Point(67, 6);
            this.rbtScanYes.Name = "rbtScanYes";
            this.rbtScanYes.Size = new System.Drawing.Size(41, 24);
            this.rbtScanYes.TabIndex = 8;
            this.rbtScanYes.Text = "是";
            this.rbtScanYes.UseVisualStyleBackColor = true;
            // 
            // lblIsHaveScan
            // 
            this.lblIsHaveScan.AutoSize = true;
            this.lblIsHaveScan.Location = new System.Drawing.Point(-2, 12);
            this.lblIsHaveScan.Name = "lblIsHaveScan";
            this.lblIsHaveScan.Size = new System.Drawing.Size(107, 20);
            this.lblIsHaveScan.TabIndex = 60;
            this.lblIsHaveScan.Text = "是否扫码签章：";
            // 
            // lblScanPDF
            // 
            this.lblScanPDF.AutoSize = true;
            this.lblScanPDF.Location = new System.Drawing.Point(-2, 52);
            this.lblScanPDF.Name = "lblScanPDF";
            this.lblScanPDF.Size = new System.Drawing.Size(107, 20);
            this.lblScanPDF.TabIndex = 59;
            this.lblScanPDF.Text = "扫码签章工具：";
            // 
            // cbScanPDFType
            // 
            this.cbScanPDFType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScanPDFType.FormattingEnabled = true;
            this.cbScanPDFType.Location = new System.Drawing.Point(108, 49);
            this.cbScanPDFType.Name = "cbScanPDFType";
            this.cbScanPDFType.Size = new System.Drawing.Size(323, 28);
            this.cbScanPDFType.TabIndex = 58;
            this.cbScanPDFType.SelectedIndexChanged += new System.EventHandler(this.cbScanPDFType_SelectedIndexChanged);
            // 
            // rbtnOffice
            // 
            this.rbtnOffice.AutoSize = true;
            this.rbtnOffice.Location = new System.Drawing.Point(110, 210);
            this.rbtnOffice.Name = "rbtnOffice";
            this.rbtnOffice.Size = new System.Drawing.Size(95, 24);
            this.rbtnOffice.TabIndex = 71;
            this.rbtnOffice.TabStop = true;
            this.rbtnOffice.Text = "基于Office";
            this.rbtnOffice.UseVisualStyleBackColor = true;
            // 
            // rbtnNoOffice
            // 
            this.rbtnNoOffice.AutoSize = true;
            this.rbtnNoOffice.Location = new System.Drawing.Point(211, 210);
            this.rbtnNoOffice.Name = "rbtnNoOffice";
            this.rbtnNoOffice.Size = new System.Drawing.Size(109, 24);
            this.rbtnNoOffice.TabIndex = 71;
            this.rbtnNoOffice.TabStop = true;
            this.rbtnNoOffice.Text = "不依赖Office";
            this.rbtnNoOffice.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 55;
            this.label2.Text = "依赖方式：";
            // 
            // lblPDFType
            // 
            this.lblPDFType.AutoSize = true;
            this.lblPDFType.Location = new System.Drawing.Point(25, 176);
            this.lblPDFType.Name = "lblPDFType";
            this.lblPDFType.Size = new System.Drawing.Size(79, 20);
            this.lblPDFType.TabIndex = 55;
            this.lblPDFType.Text = "签章工具：";
            // 
            // cbPDFType
            // 
            this.cbPDFType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPDFType.FormattingEnabled = true;
            this.cbPDFType.Location = new System.Drawing.Point(108, 174);
            this.cbPDFType.Name = "cbPDFType";
            this.cbPDFType.Size = new System.Drawing.Size(323, 28);
            this.cbPDFType.TabIndex = 54;
            this.cbPDFType.SelectedIndexChanged += new System.EventHandler(this.cbPDFType_SelectedIndexChanged);
            // 
            // lblCAType
            // 
            this.lblCAType.AutoSize = true;
            this.lblCAType.Location = new System.Drawing.Point(34, 129);
            this.lblCAType.Name = "lblCAType";
            this.lblCAType.Size = new System.Drawing.Size(70, 20);
            this.lblCAType.TabIndex = 53;
            this.lblCAType.Text = "CA类型：";
            // 
            // cbCAType
            // 
            this.cbCAType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCAType.FormattingEnabled = true;
            this.cbCAType.Location = new System.Drawing.Point(108, 126);
            this.cbCAType.Name = "cbCAType";
            this.cbCAType.Size = new System.Drawing.Size(323, 28);
            this.cbCAType.TabIndex = 52;
            this.cbCAType.SelectedIndexChanged += new System.EventHandler(this.cbCAType_SelectedIndexChanged);
            // 
            // lblServiceUrl
            // 
            this.lblServiceUrl.AutoSize = true;
            this.lblServiceUrl.Location = new System.Drawing.Point(25, 82);
            this.lblServiceUrl.Name = "lblServiceUrl";
            this.lblServiceUrl.Size = new System.Drawing.Size(79, 20);
            this.lblServiceUrl.TabIndex = 51;
            this.lblServiceUrl.Text = "服务地址：";
            // 
            // tbServiceUrl
            // 
            this.tbServiceUrl.Location = new System.Drawing.Point(108, 80);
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
            this.tpProxy.Size = new System.Drawing.Size(477, 351);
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
            // FrmConfigureAddress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(485, 427);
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
            this.tpService.PerformLayout();
            this.pnlScan.ResumeLayout(false);
            this.pnlScan.PerformLayout();
            this.gbChkIsScan.ResumeLayout(false);
            this.gbChkIsScan.PerformLayout();
            this.tpProxy.ResumeLayout(false);
            this.tpProxy.PerformLayout();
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
        private System.Windows.Forms.Label lblPDFType;
        private System.Windows.Forms.ComboBox cbPDFType;
        private System.Windows.Forms.Label lblCAType;
        private System.Windows.Forms.ComboBox cbCAType;
        private System.Windows.Forms.Label lblServiceUrl;
        private System.Windows.Forms.TextBox tbServiceUrl;
        private System.Windows.Forms.RadioButton rbtnOffice;
        private System.Windows.Forms.RadioButton rbtnNoOffice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlScan;
        private System.Windows.Forms.Label lblScanPDF;
        private System.Windows.Forms.ComboBox cbScanPDFType;
        private System.Windows.Forms.Panel gbChkIsScan;
        private System.Windows.Forms.RadioButton rbtScanNo;
        private System.Windows.Forms.RadioButton rbtScanYes;
        private System.Windows.Forms.Label lblIsHaveScan;
    }
}
