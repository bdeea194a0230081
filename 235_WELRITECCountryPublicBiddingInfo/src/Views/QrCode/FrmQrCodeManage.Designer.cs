namespace WELRITEC.CountryPublicBiddingInfo.Views.QrCode
{
    partial class FrmQrCodeManage
    {
        private System.ComponentModel.IContainer components = null;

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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlArrow = new Comm.Controls.VCL.PanelEx();
            this.picImg = new System.Windows.Forms.PictureBox();
            this.lblServiceStatus = new System.Windows.Forms.Label();
            this.lblPaymentRecords = new System.Windows.Forms.Label();
            this.lblUserCertificate = new System.Windows.Forms.Label();
            this.lblSignatureManage = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlRight = new Comm.Controls.VCL.PanelEx();
            this.panelRound2 = new Comm.Controls.VCL.PanelRound();
            this.pnlDownloadAppContent = new System.Windows.Forms.Panel();
            this.pnlApkDownload = new System.Windows.Forms.Panel();
            this.btnDown = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlQrCode = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.qRCodeControl = new DevControl.BarCodeControlEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblApkDownload = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblQrCodeDownload = new System.Windows.Forms.Label();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblVideo = new System.Windows.Forms.Label();
            this.lblOperationGuide = new System.Windows.Forms.Label();
            this.lblServiceIntroduction = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.panelRound2.SuspendLayout();
            this.pnlDownloadAppContent.SuspendLayout();
            this.pnlApkDownload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlQrCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelRound1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(237, 246, 253);
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.pnlRight);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(20, 15, 20, 15);
            this.panelEx1.Size = new System.Drawing.Size(1024, 600);
            this.panelEx1.TabIndex = 1;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(227, 227, 227);
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.pnlMain);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(20, 15);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx2.Size = new System.Drawing.Size(719, 570);
            this.panelEx2.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlMain.Controls.Add(this.pnlArrow);
            this.pnlMain.Controls.Add(this.picImg);
            this.pnlMain.Controls.Add(this.lblServiceStatus);
            this.pnlMain.Controls.Add(this.lblPaymentRecords);
            this.pnlMain.Controls.Add(this.lblUserCertificate);
            this.pnlMain.Controls.Add(this.lblSignatureManage);
            this.pnlMain.Location = new System.Drawing.Point(24, 52);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(670, 400);
            this.pnlMain.TabIndex = 2;
            // 
            // pnlArrow
            // 
            this.pnlArrow.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlArrow.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlArrow.Location = new System.Drawing.Point(44, 45);
            this.pnlArrow.Name = "pnlArrow";
            this.pnlArrow.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.pnlArrow.Size = new System.Drawing.Size(36, 18);
            this.pnlArrow.TabIndex = 2;
            this.pnlArrow.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlArrow_Paint);
            // 
            // picImg
            // 
            this.picImg.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.serveHeadPortrait_;
            this.picImg.Location = new System.Drawing.Point(457, 3);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(145, 145);
            this.picImg.TabIndex = 2;
            this.picImg.TabStop = false;
            // 
            // lblServiceStatus
            // 
            this.lblServiceStatus.AutoSize = true;
            this.lblServiceStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblServiceStatus.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblServiceStatus.Location = new System.Drawing.Point(31, 20);
            this.lblServiceStatus.Name = "lblServiceStatus";
            this.lblServiceStatus.Size = new System.Drawing.Size(65, 20);
            this.lblServiceStatus.TabIndex = 1;
            this.lblServiceStatus.Text = "服务状态";
            this.lblServiceStatus.Click += new System.EventHandler(this.lblServiceStatus_Click);
            // 
            // lblPaymentRecords
            // 
            this.lblPaymentRecords.AutoSize = true;
            this.lblPaymentRecords.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPaymentRecords.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaymentRecords.Location = new System.Drawing.Point(292, 20);
            this.lblPaymentRecords.Name = "lblPaymentRecords";
            this.lblPaymentRecords.Size = new System.Drawing.Size(65, 20);
            this.lblPaymentRecords.TabIndex = 1;
            this.lblPaymentRecords.Text = "缴费记录";
            this.lblPaymentRecords.Click += new System.EventHandler(this.lblPaymentRecords_Click);
            // 
            // lblUserCertificate
            // 
            this.lblUserCertificate.AutoSize = true;
            this.lblUserCertificate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUserCertificate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUserCertificate.Location = new System.Drawing.Point(118, 20);
            this.lblUserCertificate.Name = "lblUserCertificate";
            this.lblUserCertificate.Size = new System.Drawing.Size(65, 20);
            this.lblUserCertificate.TabIndex = 1;
            this.lblUserCertificate.Text = "用户证书";
            this.lblUserCertificate.Click += new System.EventHandler(this.lblUserCertificate_Click);
            // 
            // lblSignatureManage
            // 
            this.lblSignatureManage.AutoSize = true;
            this.lblSignatureManage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSignatureManage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSignatureManage.Location = new System.Drawing.Point(205, 20);
            this.lblSignatureManage.Name = "lblSignatureManage";
            this.lblSignatureManage.Size = new System.Drawing.Size(65, 20);
            this.lblSignatureManage.TabIndex = 1;
            this.lblSignatureManage.Text = "签章管理";
            this.lblSignatureManage.Click += new System.EventHandler(this.lblSignatureManage_Click);
            // 
            // panelEx3
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.Location = new System.Drawing.Point(739, 15);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(20, 570);
            this.panelEx3.TabIndex = 2;
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(227, 227, 227);
            tBorderRenderStyle5.LineWidth = 0F;
            this.pnlRight.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlRight.Controls.Add(this.panelRound2);
            this.pnlRight.Controls.Add(this.panelRound1);
            this.pnlRight.Controls.Add(this.panel2);
            this.pnlRight.Controls.Add(this.label2);
            this.pnlRight.Controls.Add(this.panel1);
            this.pnlRight.Controls.Add(this.label1);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(759, 15);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(245, 570);
            this.pnlRight.TabIndex = 1;
            // 
            // panelRound2
            // 
            this.panelRound2.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelRound2.BorderLineWidth = 1;
            this.panelRound2.Controls.Add(this.pnlDownloadAppContent);
            this.panelRound2.Controls.Add(this.panel4);
            this.panelRound2.Controls.Add(this.panel3);
            this.panelRound2.Location = new System.Drawing.Point(15, 275);
            this.panelRound2.Name = "panelRound2";
            this.panelRound2.Radius = 15;
            this.panelRound2.RoundBackColor = System.Drawing.Color.White;
            this.panelRound2.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound2.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound2.Size = new System.Drawing.Size(215, 170);
            this.panelRound2.TabIndex = 5;
            // 
            // pnlDownloadAppContent
            // 
            this.pnlDownloadAppContent.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlDownloadAppContent.Controls.Add(this.pnlApkDownload);
            this.pnlDownloadAppContent.Controls.Add(this.pnlQrCode);
            this.pnlDownloadAppContent.Location = new System.Drawing.Point(7, 36);
            this.pnlDownloadAppContent.Name = "pnlDownloadAppContent";
            this.pnlDownloadAppContent.Size = new System.Drawing.Size(200, 128);
            this.pnlDownloadAppContent.TabIndex = 7;
            // 
            // pnlApkDownload
            // 
            this.pnlApkDownload.Controls.Add(this.btnDown);
            this.pnlApkDownload.Controls.Add(this.label13);
            this.pnlApkDownload.Controls.Add(this.label12);
            this.pnlApkDownload.Controls.Add(this.label11);
            this.pnlApkDownload.Controls.Add(this.pictureBox1);
            this.pnlApkDownload.Location = new System.Drawing.Point(0, 0);
            this.pnlApkDownload.Name = "pnlApkDownload";
            this.pnlApkDownload.Size = new System.Drawing.Size(194, 84);
            this.pnlApkDownload.TabIndex = 1;
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.FromArgb(22, 155, 213);
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDown.ForeColor = System.Drawing.Color.White;
            this.btnDown.Location = new System.Drawing.Point(10, 90);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(180, 30);
            this.btnDown.TabIndex = 2;
            this.btnDown.Text = "下载";
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label13.Location = new System.Drawing.Point(71, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(118, 20);
            this.label13.TabIndex = 1;
            this.label13.Text = "apk大小：5.2MB";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label12.Location = new System.Drawing.Point(72, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(93, 20);
            this.label12.TabIndex = 1;
            this.label12.Text = "版本号：1.0V";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label11.Location = new System.Drawing.Point(72, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 20);
            this.label11.TabIndex = 1;
            this.label11.Text = "安卓版";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.appIcon8789;
            this.pictureBox1.Location = new System.Drawing.Point(7, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 62);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pnlQrCode
            // 
            this.pnlQrCode.Controls.Add(this.pictureBox2);
            this.pnlQrCode.Controls.Add(this.qRCodeControl);
            this.pnlQrCode.Location = new System.Drawing.Point(31, 90);
            this.pnlQrCode.Name = "pnlQrCode";
            this.pnlQrCode.Size = new System.Drawing.Size(200, 100);
            this.pnlQrCode.TabIndex = 0;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox2.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.LOGO_1_;
            this.pictureBox2.Location = new System.Drawing.Point(85, 35);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(30, 30);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // qRCodeControl
            // 
            this.qRCodeControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.qRCodeControl.BackColor = System.Drawing.Color.White;
            this.qRCodeControl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.qRCodeControl.Location = new System.Drawing.Point(30, -20);
            this.qRCodeControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.qRCodeControl.Name = "qRCodeControl";
            this.qRCodeControl.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.qRCodeControl.QRCodeVersion = DevControl.QRCodeVersionEx.Version3;
            this.qRCodeControl.Size = new System.Drawing.Size(140, 140);
            this.qRCodeControl.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel4.BackColor = System.Drawing.Color.Blue;
            this.panel4.Controls.Add(this.lblApkDownload);
            this.panel4.Location = new System.Drawing.Point(116, 8);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(85, 22);
            this.panel4.TabIndex = 6;
            // 
            // lblApkDownload
            // 
            this.lblApkDownload.BackColor = System.Drawing.Color.White;
            this.lblApkDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblApkDownload.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblApkDownload.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblApkDownload.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblApkDownload.Location = new System.Drawing.Point(0, 0);
            this.lblApkDownload.Name = "lblApkDownload";
            this.lblApkDownload.Size = new System.Drawing.Size(85, 20);
            this.lblApkDownload.TabIndex = 1;
            this.lblApkDownload.Text = "应用包下载";
            this.lblApkDownload.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblApkDownload.Click += new System.EventHandler(this.lblApkDownload_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel3.BackColor = System.Drawing.Color.Blue;
            this.panel3.Controls.Add(this.lblQrCodeDownload);
            this.panel3.Location = new System.Drawing.Point(14, 8);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(85, 22);
            this.panel3.TabIndex = 6;
            // 
            // lblQrCodeDownload
            // 
            this.lblQrCodeDownload.BackColor = System.Drawing.Color.White;
            this.lblQrCodeDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQrCodeDownload.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblQrCodeDownload.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblQrCodeDownload.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblQrCodeDownload.Location = new System.Drawing.Point(0, 0);
            this.lblQrCodeDownload.Name = "lblQrCodeDownload";
            this.lblQrCodeDownload.Size = new System.Drawing.Size(85, 20);
            this.lblQrCodeDownload.TabIndex = 1;
            this.lblQrCodeDownload.Text = "二维码下载";
            this.lblQrCodeDownload.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblQrCodeDownload.Click += new System.EventHandler(this.lblQrCodeDownload_Click);
            // 
            // panelRound1
            // 
            this.panelRound1.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.panelRound1.BorderLineWidth = 1;
            this.panelRound1.Controls.Add(this.label6);
            this.panelRound1.Controls.Add(this.label5);
            this.panelRound1.Controls.Add(this.label4);
            this.panelRound1.Controls.Add(this.lblVideo);
            this.panelRound1.Controls.Add(this.lblOperationGuide);
            this.panelRound1.Controls.Add(this.lblServiceIntroduction);
            this.panelRound1.Location = new System.Drawing.Point(15, 52);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.Radius = 15;
            this.panelRound1.RoundBackColor = System.Drawing.Color.White;
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(215, 166);
            this.panelRound1.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.stepBack;
            this.label6.Location = new System.Drawing.Point(23, 114);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 34);
            this.label6.TabIndex = 1;
            this.label6.Text = "3";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.stepBack;
            this.label5.Location = new System.Drawing.Point(23, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 34);
            this.label5.TabIndex = 1;
            this.label5.Text = "2";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.stepBack;
            this.label4.Location = new System.Drawing.Point(23, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 34);
            this.label4.TabIndex = 1;
            this.label4.Text = "1";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVideo
            // 
            this.lblVideo.AutoSize = true;
            this.lblVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblVideo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVideo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblVideo.Location = new System.Drawing.Point(57, 121);
            this.lblVideo.Name = "lblVideo";
            this.lblVideo.Size = new System.Drawing.Size(79, 20);
            this.lblVideo.TabIndex = 1;
            this.lblVideo.Text = "小视频指导";
            this.lblVideo.Click += new System.EventHandler(this.lblVideo_Click);
            // 
            // lblOperationGuide
            // 
            this.lblOperationGuide.AutoSize = true;
            this.lblOperationGuide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOperationGuide.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOperationGuide.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblOperationGuide.Location = new System.Drawing.Point(57, 73);
            this.lblOperationGuide.Name = "lblOperationGuide";
            this.lblOperationGuide.Size = new System.Drawing.Size(65, 20);
            this.lblOperationGuide.TabIndex = 1;
            this.lblOperationGuide.Text = "操作指南";
            this.lblOperationGuide.Click += new System.EventHandler(this.lblOperationGuide_Click);
            // 
            // lblServiceIntroduction
            // 
            this.lblServiceIntroduction.AutoSize = true;
            this.lblServiceIntroduction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblServiceIntroduction.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblServiceIntroduction.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblServiceIntroduction.Location = new System.Drawing.Point(57, 25);
            this.lblServiceIntroduction.Name = "lblServiceIntroduction";
            this.lblServiceIntroduction.Size = new System.Drawing.Size(65, 20);
            this.lblServiceIntroduction.TabIndex = 1;
            this.lblServiceIntroduction.Text = "服务介绍";
            this.lblServiceIntroduction.Click += new System.EventHandler(this.lblServiceIntroduction_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Blue;
            this.panel2.Location = new System.Drawing.Point(17, 247);
            this.panel2.MaximumSize = new System.Drawing.Size(5, 20);
            this.panel2.MinimumSize = new System.Drawing.Size(5, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(5, 20);
            this.panel2.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(24, 247);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "手机扫码签章APP下载";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Blue;
            this.panel1.Location = new System.Drawing.Point(17, 23);
            this.panel1.MaximumSize = new System.Drawing.Size(5, 20);
            this.panel1.MinimumSize = new System.Drawing.Size(5, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(5, 20);
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(24, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "服务指导";
            // 
            // FrmQrCodeManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 600);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmQrCodeManage";
            this.Text = "FrmQrCodeManage";
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlRight.PerformLayout();
            this.panelRound2.ResumeLayout(false);
            this.pnlDownloadAppContent.ResumeLayout(false);
            this.pnlApkDownload.ResumeLayout(false);
            this.pnlApkDownload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlQrCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelRound1.ResumeLayout(false);
            this.panelRound1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx pnlArrow;
        private Comm.Controls.VCL.PanelEx pnlRight;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label lblPaymentRecords;
        private System.Windows.Forms.Label lblSignatureManage;
        private System.Windows.Forms.Label lblUserCertificate;
        private System.Windows.Forms.Label lblServiceStatus;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.PictureBox picImg;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelRound panelRound2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblApkDownload;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblQrCodeDownload;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblVideo;
        private System.Windows.Forms.Label lblOperationGuide;
        private System.Windows.Forms.Label lblServiceIntroduction;
        private System.Windows.Forms.Panel pnlDownloadAppContent;
        private System.Windows.Forms.Panel pnlQrCode;
        private DevControl.BarCodeControlEx qRCodeControl;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlApkDownload;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Label label13;
    }
}
