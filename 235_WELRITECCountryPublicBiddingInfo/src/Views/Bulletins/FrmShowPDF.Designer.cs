namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    partial class FrmShowPDF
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowPDF));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.asynchUpdateDataItemToDoc = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlSealList = new Comm.Controls.VCL.PanelEx();
            this.btnRegisterCaAccount = new System.Windows.Forms.Button();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.btnOpenQrCode = new System.Windows.Forms.Button();
            this.lblSignatureTimes = new System.Windows.Forms.Label();
            this.pnlTimes = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.rbtnTimesPerson = new System.Windows.Forms.RadioButton();
            this.rbtnTimesComp = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDirection = new System.Windows.Forms.Label();
            this.btnPay = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rbtnScan = new System.Windows.Forms.RadioButton();
            this.rbtnHandwork = new System.Windows.Forms.RadioButton();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPnlSealClose = new System.Windows.Forms.Button();
            this.pnlSeal = new Comm.Controls.VCL.PanelEx();
            this.pdfControl = new AxNorvaRix.AxMINETIAPdfSeal();
            this.pnlAddAttach = new Comm.Controls.VCL.PanelEx();
            this.btnAddAttachment = new System.Windows.Forms.Button();
            this.lblTips = new System.Windows.Forms.Label();
            this.llblDel = new System.Windows.Forms.LinkLabel();
            this.lblAttachmentName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlSealList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlTimes.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlSeal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pdfControl)).BeginInit();
            this.pnlAddAttach.SuspendLayout();
            this.SuspendLayout();
            // 
            // asynchUpdateDataItemToDoc
            // 
            this.asynchUpdateDataItemToDoc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchUpdateDataItemToDoc.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.asynchUpdateDataItemToDoc.IsShowButton = false;
            this.asynchUpdateDataItemToDoc.IsShowInCenter = false;
            this.asynchUpdateDataItemToDoc.ISShowLodding = true;
            this.asynchUpdateDataItemToDoc.IsShowWindow = true;
            this.asynchUpdateDataItemToDoc.LoadingInfo = "正在生成公告文件，请稍候...";
            this.asynchUpdateDataItemToDoc.Location = new System.Drawing.Point(263, 173);
            this.asynchUpdateDataItemToDoc.Name = "asynchUpdateDataItemToDoc";
            this.asynchUpdateDataItemToDoc.Size = new System.Drawing.Size(391, 107);
            this.asynchUpdateDataItemToDoc.TabIndex = 15;
            this.asynchUpdateDataItemToDoc.Visible = false;
            // 
            // pnlSealList
            // 
            this.pnlSealList.AutoScroll = true;
            this.pnlSealList.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.SkyBlue;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlSealList.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlSealList.Controls.Add(this.btnRegisterCaAccount);
            this.pnlSealList.Controls.Add(this.picLoading);
            this.pnlSealList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSealList.Location = new System.Drawing.Point(1, 30);
            this.pnlSealList.Name = "pnlSealList";
            this.pnlSealList.Size = new System.Drawing.Size(165, 354);
            this.pnlSealList.TabIndex = 17;
            // 
            // btnRegisterCaAccount
            // 
            this.btnRegisterCaAccount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRegisterCaAccount.BackColor = System.Drawing.Color.FromArgb(14, 108, 201);
            this.btnRegisterCaAccount.FlatAppearance.BorderSize = 0;
            this.btnRegisterCaAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegisterCaAccount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRegisterCaAccount.ForeColor = System.Drawing.Color.White;
            this.btnRegisterCaAccount.Location = new System.Drawing.Point(46, 164);
            this.btnRegisterCaAccount.Name = "btnRegisterCaAccount";
            this.btnRegisterCaAccount.Size = new System.Drawing.Size(73, 27);
            this.btnRegisterCaAccount.TabIndex = 3;
            this.btnRegisterCaAccount.Text = "完善信息";
            this.btnRegisterCaAccount.UseVisualStyleBackColor = false;
            this.btnRegisterCaAccount.Visible = false;
            this.btnRegisterCaAccount.Click += new System.EventHandler(this.btnRegisterCaAccount_Click);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(62, 157);
            this.picLoading.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(40, 40);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 95;
            this.picLoading.TabStop = false;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlTop.Controls.Add(this.btnOpenQrCode);
            this.pnlTop.Controls.Add(this.lblSignatureTimes);
            this.pnlTop.Controls.Add(this.pnlTimes);
            this.pnlTop.Controls.Add(this.panel1);
            this.pnlTop.Controls.Add(this.lblDirection);
            this.pnlTop.Controls.Add(this.btnPay);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.rbtnScan);
            this.pnlTop.Controls.Add(this.rbtnHandwork);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTop.Size = new System.Drawing.Size(900, 37);
            this.pnlTop.TabIndex = 96;
            // 
            // btnOpenQrCode
            // 
            this.btnOpenQrCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOpenQrCode.BackColor = System.Drawing.Color.FromArgb(243, 150, 83);
            this.btnOpenQrCode.FlatAppearance.BorderSize = 0;
            this.btnOpenQrCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenQrCode.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOpenQrCode.ForeColor = System.Drawing.Color.White;
            this.btnOpenQrCode.Location = new System.Drawing.Point(561, 5);
            this.btnOpenQrCode.Name = "btnOpenQrCode";
            this.btnOpenQrCode.Size = new System.Drawing.Size(102, 26);
            this.btnOpenQrCode.TabIndex = 6;
            this.btnOpenQrCode.Text = "开通扫码签章";
            this.btnOpenQrCode.UseVisualStyleBackColor = false;
            this.btnOpenQrCode.Visible = false;
            this.btnOpenQrCode.Click += new System.EventHandler(this.btnOpenQrCode_Click);
            // 
            // lblSignatureTimes
            // 
            this.lblSignatureTimes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSignatureTimes.AutoSize = true;
            this.lblSignatureTimes.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSignatureTimes.Location = new System.Drawing.Point(369, 9);
            this.lblSignatureTimes.Name = "lblSignatureTimes";
            this.lblSignatureTimes.Size = new System.Drawing.Size(95, 19);
            this.lblSignatureTimes.TabIndex = 5;
            this.lblSignatureTimes.Text = "剩余次数：0次";
            // 
            // pnlTimes
            // 
            this.pnlTimes.Controls.Add(this.label5);
            this.pnlTimes.Controls.Add(this.rbtnTimesPerson);
            this.pnlTimes.Controls.Add(this.rbtnTimesComp);
            this.pnlTimes.Controls.Add(this.label4);
            this.pnlTimes.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTimes.Location = new System.Drawing.Point(820, 6);
            this.pnlTimes.Name = "pnlTimes";
            this.pnlTimes.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTimes.Size = new System.Drawing.Size(312, 23);
            this.pnlTimes.TabIndex = 4;
            this.pnlTimes.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(249, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 19);
            this.label5.TabIndex = 2;
            this.label5.Text = "）";
            // 
            // rbtnTimesPerson
            // 
            this.rbtnTimesPerson.AutoSize = true;
            this.rbtnTimesPerson.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtnTimesPerson.Location = new System.Drawing.Point(136, 1);
            this.rbtnTimesPerson.Name = "rbtnTimesPerson";
            this.rbtnTimesPerson.Size = new System.Drawing.Size(113, 21);
            this.rbtnTimesPerson.TabIndex = 0;
            this.rbtnTimesPerson.Text = "个人剩余：0次";
            this.rbtnTimesPerson.UseVisualStyleBackColor = true;
            // 
            // rbtnTimesComp
            // 
            this.rbtnTimesComp.AutoSize = true;
            this.rbtnTimesComp.Checked = true;
            this.rbtnTimesComp.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtnTimesComp.Location = new System.Drawing.Point(23, 1);
            this.rbtnTimesComp.Name = "rbtnTimesComp";
            this.rbtnTimesComp.Size = new System.Drawing.Size(113, 21);
            this.rbtnTimesComp.TabIndex = 0;
            this.rbtnTimesComp.TabStop = true;
            this.rbtnTimesComp.Text = "企业剩余：0次";
            this.rbtnTimesComp.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Location = new System.Drawing.Point(1, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 19);
            this.label4.TabIndex = 1;
            this.label4.Text = "（";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Location = new System.Drawing.Point(780, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 30);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // lblDirection
            // 
            this.lblDirection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDirection.AutoSize = true;
            this.lblDirection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDirection.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDirection.ForeColor = System.Drawing.Color.Red;
            this.lblDirection.Location = new System.Drawing.Point(793, 11);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(64, 17);
            this.lblDirection.TabIndex = 0;
            this.lblDirection.Text = "(使用说明)";
            this.lblDirection.Visible = false;
            this.lblDirection.Click += new System.EventHandler(this.lblDirection_Click);
            // 
            // btnPay
            // 
            this.btnPay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPay.BackColor = System.Drawing.Color.FromArgb(243, 150, 83);
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPay.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPay.ForeColor = System.Drawing.Color.White;
            this.btnPay.Location = new System.Drawing.Point(494, 5);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(51, 26);
            this.btnPay.TabIndex = 2;
            this.btnPay.Text = "充值";
            this.btnPay.UseVisualStyleBackColor = false;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择加盖签章方式：";
            // 
            // rbtnScan
            // 
            this.rbtnScan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbtnScan.AutoSize = true;
            this.rbtnScan.Checked = true;
            this.rbtnScan.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbtnScan.Location = new System.Drawing.Point(274, 7);
            this.rbtnScan.Name = "rbtnScan";
            this.rbtnScan.Size = new System.Drawing.Size(79, 23);
            this.rbtnScan.TabIndex = 1;
            this.rbtnScan.TabStop = true;
            this.rbtnScan.Text = "扫码签章";
            this.rbtnScan.UseVisualStyleBackColor = true;
            this.rbtnScan.CheckedChanged += new System.EventHandler(this.rbtnScan_CheckedChanged);
            // 
            // rbtnHandwork
            // 
            this.rbtnHandwork.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbtnHandwork.AutoSize = true;
            this.rbtnHandwork.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbtnHandwork.Location = new System.Drawing.Point(154, 7);
            this.rbtnHandwork.Name = "rbtnHandwork";
            this.rbtnHandwork.Size = new System.Drawing.Size(105, 23);
            this.rbtnHandwork.TabIndex = 1;
            this.rbtnHandwork.Text = "手工导出签章";
            this.rbtnHandwork.UseVisualStyleBackColor = true;
            // 
            // panelEx1
            // 
            this.panelEx1.AutoScroll = true;
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(12, 76, 175);
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.btnPnlSealClose);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(165, 29);
            this.panelEx1.TabIndex = 99;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(4, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 19);
            this.label3.TabIndex = 130;
            this.label3.Text = "选择签章";
            // 
            // btnPnlSealClose
            // 
            this.btnPnlSealClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnPnlSealClose.BackColor = System.Drawing.Color.Transparent;
            this.btnPnlSealClose.BackgroundImage = WELRITEC.CountryPublicBiddingInfo.Properties.Resources.close_01;
            this.btnPnlSealClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPnlSealClose.FlatAppearance.BorderSize = 0;
            this.btnPnlSealClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPnlSealClose.Location = new System.Drawing.Point(137, 2);
            this.btnPnlSealClose.Name = "btnPnlSealClose";
            this.btnPnlSealClose.Size = new System.Drawing.Size(25, 24);
            this.btnPnlSealClose.TabIndex = 129;
            this.btnPnlSealClose.UseVisualStyleBackColor = false;
            this.btnPnlSealClose.Click += new System.EventHandler(this.btnPnlSealClose_Click);
            // 
            // pnlSeal
            // 
            this.pnlSeal.AutoScroll = true;
            this.pnlSeal.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlSeal.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlSeal.Controls.Add(this.pnlSealList);
            this.pnlSeal.Controls.Add(this.panelEx1);
            this.pnlSeal.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSeal.Location = new System.Drawing.Point(733, 37);
            this.pnlSeal.Name = "pnlSeal";
            this.pnlSeal.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSeal.Size = new System.Drawing.Size(167, 385);
            this.pnlSeal.TabIndex = 100;
            // 
            // pdfControl
            // 
            this.pdfControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfControl.Enabled = true;
            this.pdfControl.Location = new System.Drawing.Point(0, 37);
            this.pdfControl.Name = "pdfControl";
            this.pdfControl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("pdfControl.OcxState")));
            this.pdfControl.Size = new System.Drawing.Size(733, 385);
            this.pdfControl.TabIndex = 101;
            this.pdfControl.GetHashSign += new System.EventHandler(this.pdfControl_GetHashSign);
            // 
            // pnlAddAttach
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlAddAttach.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlAddAttach.Controls.Add(this.btnAddAttachment);
            this.pnlAddAttach.Controls.Add(this.lblTips);
            this.pnlAddAttach.Controls.Add(this.llblDel);
            this.pnlAddAttach.Controls.Add(this.lblAttachmentName);
            this.pnlAddAttach.Controls.Add(this.label2);
            this.pnlAddAttach.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAddAttach.Location = new System.Drawing.Point(0, 422);
            this.pnlAddAttach.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlAddAttach.Name = "pnlAddAttach";
            this.pnlAddAttach.Size = new System.Drawing.Size(900, 34);
            this.pnlAddAttach.TabIndex = 104;
            // 
            // btnAddAttachment
            // 
            this.btnAddAttachment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddAttachment.BackColor = System.Drawing.Color.FromArgb(255, 64, 1);
            this.btnAddAttachment.FlatAppearance.BorderSize = 0;
            this.btnAddAttachment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddAttachment.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddAttachment.ForeColor = System.Drawing.Color.White;
            this.btnAddAttachment.Location = new System.Drawing.Point(83, 2);
            this.btnAddAttachment.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAddAttachment.Name = "btnAddAttachment";
            this.btnAddAttachment.Size = new System.Drawing.Size(75, 30);
            this.btnAddAttachment.TabIndex = 3;
            this.btnAddAttachment.Text = "添加附件";
            this.btnAddAttachment.UseVisualStyleBackColor = false;
            this.btnAddAttachment.Click += new System.EventHandler(this.btnAddAttachment_Click);
            // 
            // lblTips
            // 
            this.lblTips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTips.AutoSize = true;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTips.Location = new System.Drawing.Point(161, 7);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(387, 20);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "（仅支持.doc \\docx格式附件，可上传英文版公告公示信息）";
            // 
            // llblDel
            // 
            this.llblDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.llblDel.AutoSize = true;
            this.llblDel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.llblDel.Location = new System.Drawing.Point(226, 7);
            this.llblDel.Name = "llblDel";
            this.llblDel.Size = new System.Drawing.Size(37, 20);
            this.llblDel.TabIndex = 2;
            this.llblDel.TabStop = true;
            this.llblDel.Text = "删除";
            this.llblDel.Visible = false;
            this.llblDel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblDel_LinkClicked);
            // 
            // lblAttachmentName
            // 
            this.lblAttachmentName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAttachmentName.AutoEllipsis = true;
            this.lblAttachmentName.AutoSize = true;
            this.lblAttachmentName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachmentName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAttachmentName.Location = new System.Drawing.Point(82, 7);
            this.lblAttachmentName.MaximumSize = new System.Drawing.Size(850, 20);
            this.lblAttachmentName.Name = "lblAttachmentName";
            this.lblAttachmentName.Size = new System.Drawing.Size(177, 20);
            this.lblAttachmentName.TabIndex = 1;
            this.lblAttachmentName.Text = "其他附件其他附件其他附件";
            this.lblAttachmentName.Visible = false;
            this.lblAttachmentName.SizeChanged += new System.EventHandler(this.lblAttachmentName_SizeChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(10, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "其他附件：";
            // 
            // FrmShowPDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 456);
            this.Controls.Add(this.asynchUpdateDataItemToDoc);
            this.Controls.Add(this.pdfControl);
            this.Controls.Add(this.pnlSeal);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlAddAttach);
            this.Name = "FrmShowPDF";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmShowPDF";
            this.Load += new System.EventHandler(this.FrmShowPDF_Load);
            this.Resize += new System.EventHandler(this.FrmEdit_Resize);
            this.pnlSealList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlTimes.ResumeLayout(false);
            this.pnlTimes.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlSeal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pdfControl)).EndInit();
            this.pnlAddAttach.ResumeLayout(false);
            this.pnlAddAttach.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.Asynchronous.AsynchLoader asynchUpdateDataItemToDoc;
        private Comm.Controls.VCL.PanelEx pnlSealList;
        private System.Windows.Forms.PictureBox picLoading;
        private Comm.Controls.VCL.PanelEx pnlTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbtnScan;
        private System.Windows.Forms.RadioButton rbtnHandwork;
        private System.Windows.Forms.Button btnPay;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnPnlSealClose;
        private Comm.Controls.VCL.PanelEx pnlSeal;
        private System.Windows.Forms.Label lblDirection;
        private AxNorvaRix.AxMINETIAPdfSeal pdfControl;
        private System.Windows.Forms.Button btnRegisterCaAccount;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx pnlAddAttach;
        private System.Windows.Forms.Button btnAddAttachment;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.LinkLabel llblDel;
        private System.Windows.Forms.Label lblAttachmentName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlTimes;
        private System.Windows.Forms.RadioButton rbtnTimesPerson;
        private System.Windows.Forms.RadioButton rbtnTimesComp;
        private System.Windows.Forms.Label lblSignatureTimes;
        private System.Windows.Forms.Button btnOpenQrCode;
    }
}
