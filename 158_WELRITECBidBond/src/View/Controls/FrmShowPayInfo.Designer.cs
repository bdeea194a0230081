namespace WELRITEC.BidBond.View.Controls
{
    partial class FrmShowPayInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowPayInfo));
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblBigWrite = new System.Windows.Forms.Label();
            this.lblStrBigWrite = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlPayInfo = new Comm.Controls.VCL.PanelEx();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblStatusInfo = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.flpBondCert = new System.Windows.Forms.FlowLayoutPanel();
            this.flpTerms = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.pnlTermsTitle = new Comm.Controls.VCL.PanelEx();
            this.pnlDB2 = new Comm.Controls.VCL.PanelEx();
            this.lblTerms = new System.Windows.Forms.Label();
            this.pnlProjectListTitle = new Comm.Controls.VCL.PanelEx();
            this.pnlDB1 = new Comm.Controls.VCL.PanelEx();
            this.lblBondCert = new System.Windows.Forms.Label();
            this.pnlCertFile = new Comm.Controls.VCL.PanelEx();
            this.pnlGuaranteeEdit = new Comm.Controls.VCL.PanelEx();
            this.lblPriceTitle = new System.Windows.Forms.Label();
            this.lblDanWeiStr = new System.Windows.Forms.Label();
            this.lblDateStr = new System.Windows.Forms.Label();
            this.lblCurrencyStr = new System.Windows.Forms.Label();
            this.lblPriceTitleStr = new System.Windows.Forms.Label();
            this.lblDanWei = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.btnSubmit = new Comm.Controls.VCL.LabelRound();
            this.btnCancel = new Comm.Controls.VCL.LabelRound();
            this.pnlVoucherInfo = new Comm.Controls.VCL.PanelEx();
            this.lblRemittanceUnitBankTitle = new System.Windows.Forms.Label();
            this.lblRemittanceDateTitle = new System.Windows.Forms.Label();
            this.lblRemittanceAmountTitle = new System.Windows.Forms.Label();
            this.lblVoucherTitle = new System.Windows.Forms.Label();
            this.lblRemittanceUnitTitle = new System.Windows.Forms.Label();
            this.lblRemittanceAccountTitle = new System.Windows.Forms.Label();
            this.pnlVoucherInfoChart = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.lblRemittanceUnit = new System.Windows.Forms.Label();
            this.lblRemittanceDate = new System.Windows.Forms.Label();
            this.lblRemittanceAmount = new System.Windows.Forms.Label();
            this.lblRemittanceAccount = new System.Windows.Forms.Label();
            this.lblRemittanceUnitBank = new System.Windows.Forms.Label();
            this.pnlPayVoucherInfo = new Comm.Controls.VCL.PanelEx();
            this.pnlButton = new Comm.Controls.VCL.PanelEx();
            this.panelEx6.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlPayInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlTermsTitle.SuspendLayout();
            this.pnlProjectListTitle.SuspendLayout();
            this.pnlCertFile.SuspendLayout();
            this.pnlGuaranteeEdit.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlVoucherInfo.SuspendLayout();
            this.pnlVoucherInfoChart.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.pnlPayVoucherInfo.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx6.Controls.Add(this.lblPrice);
            this.panelEx6.Controls.Add(this.lblBigWrite);
            this.panelEx6.Controls.Add(this.lblStrBigWrite);
            this.panelEx6.Controls.Add(this.label12);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx6.Location = new System.Drawing.Point(16, 110);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(764, 40);
            this.panelEx6.TabIndex = 5;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblPrice.Location = new System.Drawing.Point(57, 10);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(0, 20);
            this.lblPrice.TabIndex = 12;
            // 
            // lblBigWrite
            // 
            this.lblBigWrite.AutoSize = true;
            this.lblBigWrite.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBigWrite.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBigWrite.Location = new System.Drawing.Point(242, 10);
            this.lblBigWrite.Name = "lblBigWrite";
            this.lblBigWrite.Size = new System.Drawing.Size(0, 20);
            this.lblBigWrite.TabIndex = 10;
            // 
            // lblStrBigWrite
            // 
            this.lblStrBigWrite.AutoSize = true;
            this.lblStrBigWrite.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStrBigWrite.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblStrBigWrite.Location = new System.Drawing.Point(195, 10);
            this.lblStrBigWrite.Name = "lblStrBigWrite";
            this.lblStrBigWrite.Size = new System.Drawing.Size(51, 20);
            this.lblStrBigWrite.TabIndex = 11;
            this.lblStrBigWrite.Text = "大写：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label12.Location = new System.Drawing.Point(16, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 20);
            this.label12.TabIndex = 9;
            this.label12.Text = "共计：";
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.pnlPayInfo);
            this.panelEx2.Controls.Add(this.panelEx6);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.panelEx2.Size = new System.Drawing.Size(796, 150);
            this.panelEx2.TabIndex = 0;
            // 
            // pnlPayInfo
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlPayInfo.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlPayInfo.Controls.Add(this.lblStatus);
            this.pnlPayInfo.Controls.Add(this.lblStatusInfo);
            this.pnlPayInfo.Controls.Add(this.picStatus);
            this.pnlPayInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPayInfo.Location = new System.Drawing.Point(16, 0);
            this.pnlPayInfo.Name = "pnlPayInfo";
            this.pnlPayInfo.Size = new System.Drawing.Size(764, 90);
            this.pnlPayInfo.TabIndex = 6;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.lblStatus.Location = new System.Drawing.Point(57, 25);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(144, 20);
            this.lblStatus.TabIndex = 10;
            // 
            // lblStatusInfo
            // 
            this.lblStatusInfo.AutoEllipsis = true;
            this.lblStatusInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatusInfo.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblStatusInfo.Location = new System.Drawing.Point(57, 48);
            this.lblStatusInfo.Name = "lblStatusInfo";
            this.lblStatusInfo.Size = new System.Drawing.Size(183, 20);
            this.lblStatusInfo.TabIndex = 9;
            // 
            // picStatus
            // 
            this.picStatus.Image = WELRITEC.BidBond.Properties.Resources.yiQueRen;
            this.picStatus.Location = new System.Drawing.Point(15, 29);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(32, 32);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStatus.TabIndex = 0;
            this.picStatus.TabStop = false;
            // 
            // pnlContent
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.Red;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlContent.Controls.Add(this.flpBondCert);
            this.pnlContent.Controls.Add(this.flpTerms);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(1, 109);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(760, 105);
            this.pnlContent.TabIndex = 6;
            // 
            // flpBondCert
            // 
            this.flpBondCert.AutoScroll = true;
            this.flpBondCert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBondCert.Location = new System.Drawing.Point(1, 1);
            this.flpBondCert.Margin = new System.Windows.Forms.Padding(0);
            this.flpBondCert.Name = "flpBondCert";
            this.flpBondCert.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flpBondCert.Size = new System.Drawing.Size(758, 103);
            this.flpBondCert.TabIndex = 4;
            // 
            // flpTerms
            // 
            this.flpTerms.AutoScroll = true;
            this.flpTerms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTerms.Location = new System.Drawing.Point(1, 1);
            this.flpTerms.Margin = new System.Windows.Forms.Padding(0);
            this.flpTerms.Name = "flpTerms";
            this.flpTerms.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flpTerms.Size = new System.Drawing.Size(758, 103);
            this.flpTerms.TabIndex = 3;
            // 
            // panelEx5
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx5.Controls.Add(this.pnlTermsTitle);
            this.panelEx5.Controls.Add(this.pnlProjectListTitle);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(1, 1);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(760, 38);
            this.panelEx5.TabIndex = 0;
            // 
            // pnlTermsTitle
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlTermsTitle.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlTermsTitle.Controls.Add(this.pnlDB2);
            this.pnlTermsTitle.Controls.Add(this.lblTerms);
            this.pnlTermsTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTermsTitle.Location = new System.Drawing.Point(126, 0);
            this.pnlTermsTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTermsTitle.Name = "pnlTermsTitle";
            this.pnlTermsTitle.Size = new System.Drawing.Size(84, 38);
            this.pnlTermsTitle.TabIndex = 12;
            // 
            // pnlDB2
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            this.pnlDB2.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlDB2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDB2.Location = new System.Drawing.Point(0, 36);
            this.pnlDB2.Name = "pnlDB2";
            this.pnlDB2.Size = new System.Drawing.Size(84, 2);
            this.pnlDB2.TabIndex = 2;
            // 
            // lblTerms
            // 
            this.lblTerms.AutoSize = true;
            this.lblTerms.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTerms.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTerms.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblTerms.Location = new System.Drawing.Point(10, 10);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(65, 19);
            this.lblTerms.TabIndex = 1;
            this.lblTerms.Text = "电子保函";
            this.lblTerms.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTerms.Click += new System.EventHandler(this.lblTerms_Click);
            // 
            // pnlProjectListTitle
            // 
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlProjectListTitle.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlProjectListTitle.Controls.Add(this.pnlDB1);
            this.pnlProjectListTitle.Controls.Add(this.lblBondCert);
            this.pnlProjectListTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlProjectListTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlProjectListTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlProjectListTitle.Name = "pnlProjectListTitle";
            this.pnlProjectListTitle.Size = new System.Drawing.Size(126, 38);
            this.pnlProjectListTitle.TabIndex = 11;
            // 
            // pnlDB1
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            this.pnlDB1.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlDB1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDB1.Location = new System.Drawing.Point(0, 36);
            this.pnlDB1.Name = "pnlDB1";
            this.pnlDB1.Size = new System.Drawing.Size(126, 2);
            this.pnlDB1.TabIndex = 2;
            // 
            // lblBondCert
            // 
            this.lblBondCert.AutoSize = true;
            this.lblBondCert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBondCert.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblBondCert.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblBondCert.Location = new System.Drawing.Point(9, 10);
            this.lblBondCert.Name = "lblBondCert";
            this.lblBondCert.Size = new System.Drawing.Size(107, 19);
            this.lblBondCert.TabIndex = 1;
            this.lblBondCert.Text = "保证金支付凭证";
            this.lblBondCert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBondCert.Click += new System.EventHandler(this.lblBondCert_Click);
            // 
            // pnlCertFile
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle10.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlCertFile.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlCertFile.Controls.Add(this.pnlContent);
            this.pnlCertFile.Controls.Add(this.pnlGuaranteeEdit);
            this.pnlCertFile.Controls.Add(this.panelEx5);
            this.pnlCertFile.Location = new System.Drawing.Point(17, 15);
            this.pnlCertFile.Name = "pnlCertFile";
            this.pnlCertFile.Padding = new System.Windows.Forms.Padding(1);
            this.pnlCertFile.Size = new System.Drawing.Size(762, 215);
            this.pnlCertFile.TabIndex = 1;
            // 
            // pnlGuaranteeEdit
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlGuaranteeEdit.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlGuaranteeEdit.Controls.Add(this.lblPriceTitle);
            this.pnlGuaranteeEdit.Controls.Add(this.lblDanWeiStr);
            this.pnlGuaranteeEdit.Controls.Add(this.lblDateStr);
            this.pnlGuaranteeEdit.Controls.Add(this.lblCurrencyStr);
            this.pnlGuaranteeEdit.Controls.Add(this.lblPriceTitleStr);
            this.pnlGuaranteeEdit.Controls.Add(this.lblDanWei);
            this.pnlGuaranteeEdit.Controls.Add(this.label3);
            this.pnlGuaranteeEdit.Controls.Add(this.lblCurrency);
            this.pnlGuaranteeEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGuaranteeEdit.Location = new System.Drawing.Point(1, 39);
            this.pnlGuaranteeEdit.Name = "pnlGuaranteeEdit";
            this.pnlGuaranteeEdit.Size = new System.Drawing.Size(760, 70);
            this.pnlGuaranteeEdit.TabIndex = 7;
            // 
            // lblPriceTitle
            // 
            this.lblPriceTitle.AutoSize = true;
            this.lblPriceTitle.Location = new System.Drawing.Point(17, 12);
            this.lblPriceTitle.Name = "lblPriceTitle";
            this.lblPriceTitle.Size = new System.Drawing.Size(68, 17);
            this.lblPriceTitle.TabIndex = 19;
            this.lblPriceTitle.Text = "保函金额：";
            // 
            // lblDanWeiStr
            // 
            this.lblDanWeiStr.AutoSize = true;
            this.lblDanWeiStr.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDanWeiStr.Location = new System.Drawing.Point(483, 42);
            this.lblDanWeiStr.Name = "lblDanWeiStr";
            this.lblDanWeiStr.Size = new System.Drawing.Size(0, 17);
            this.lblDanWeiStr.TabIndex = 23;
            // 
            // lblDateStr
            // 
            this.lblDateStr.AutoSize = true;
            this.lblDateStr.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDateStr.Location = new System.Drawing.Point(483, 12);
            this.lblDateStr.Name = "lblDateStr";
            this.lblDateStr.Size = new System.Drawing.Size(0, 17);
            this.lblDateStr.TabIndex = 23;
            // 
            // lblCurrencyStr
            // 
            this.lblCurrencyStr.AutoSize = true;
            this.lblCurrencyStr.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCurrencyStr.Location = new System.Drawing.Point(91, 42);
            this.lblCurrencyStr.Name = "lblCurrencyStr";
            this.lblCurrencyStr.Size = new System.Drawing.Size(0, 17);
            this.lblCurrencyStr.TabIndex = 23;
            // 
            // lblPriceTitleStr
            // 
            this.lblPriceTitleStr.AutoSize = true;
            this.lblPriceTitleStr.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPriceTitleStr.Location = new System.Drawing.Point(91, 12);
            this.lblPriceTitleStr.Name = "lblPriceTitleStr";
            this.lblPriceTitleStr.Size = new System.Drawing.Size(0, 17);
            this.lblPriceTitleStr.TabIndex = 23;
            // 
            // lblDanWei
            // 
            this.lblDanWei.AutoSize = true;
            this.lblDanWei.Location = new System.Drawing.Point(385, 42);
            this.lblDanWei.Name = "lblDanWei";
            this.lblDanWei.Size = new System.Drawing.Size(92, 17);
            this.lblDanWei.TabIndex = 22;
            this.lblDanWei.Text = "保函出具单位：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(397, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 21;
            this.label3.Text = "保函有效期：";
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(41, 42);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(44, 17);
            this.lblCurrency.TabIndex = 20;
            this.lblCurrency.Text = "币种：";
            // 
            // pnlMain
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlMain.Controls.Add(this.pnlPayVoucherInfo);
            this.pnlMain.Controls.Add(this.pnlButton);
            this.pnlMain.Controls.Add(this.pnlVoucherInfo);
            this.pnlMain.Controls.Add(this.panelEx2);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(2, 31);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(1);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(796, 643);
            this.pnlMain.TabIndex = 3;
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnSubmit.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmit.ForeColor = System.Drawing.Color.White;
            this.btnSubmit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSubmit.Location = new System.Drawing.Point(264, 12);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Radius = 3;
            this.btnSubmit.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnSubmit.Size = new System.Drawing.Size(125, 34);
            this.btnSubmit.TabIndex = 11;
            this.btnSubmit.Text = "上传凭证";
            this.btnSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSubmit.Click += new System.EventHandler(this.BtnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(407, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 3;
            this.btnCancel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnCancel.Size = new System.Drawing.Size(125, 34);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "关闭";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlVoucherInfo
            // 
            this.pnlVoucherInfo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineWidth = 1F;
            this.pnlVoucherInfo.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlVoucherInfo.Controls.Add(this.pnlVoucherInfoChart);
            this.pnlVoucherInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVoucherInfo.ForeColor = System.Drawing.Color.Black;
            this.pnlVoucherInfo.Location = new System.Drawing.Point(0, 150);
            this.pnlVoucherInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVoucherInfo.Name = "pnlVoucherInfo";
            this.pnlVoucherInfo.Size = new System.Drawing.Size(796, 168);
            this.pnlVoucherInfo.TabIndex = 174;
            // 
            // lblRemittanceUnitBankTitle
            // 
            this.lblRemittanceUnitBankTitle.AutoSize = true;
            this.lblRemittanceUnitBankTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceUnitBankTitle.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceUnitBankTitle.Location = new System.Drawing.Point(376, 48);
            this.lblRemittanceUnitBankTitle.Name = "lblRemittanceUnitBankTitle";
            this.lblRemittanceUnitBankTitle.Size = new System.Drawing.Size(104, 17);
            this.lblRemittanceUnitBankTitle.TabIndex = 64;
            this.lblRemittanceUnitBankTitle.Text = "汇款单位开户行：";
            this.lblRemittanceUnitBankTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceDateTitle
            // 
            this.lblRemittanceDateTitle.AutoSize = true;
            this.lblRemittanceDateTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceDateTitle.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceDateTitle.Location = new System.Drawing.Point(17, 48);
            this.lblRemittanceDateTitle.Name = "lblRemittanceDateTitle";
            this.lblRemittanceDateTitle.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceDateTitle.TabIndex = 58;
            this.lblRemittanceDateTitle.Text = "汇款时间：";
            this.lblRemittanceDateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceAmountTitle
            // 
            this.lblRemittanceAmountTitle.AutoSize = true;
            this.lblRemittanceAmountTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceAmountTitle.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceAmountTitle.Location = new System.Drawing.Point(17, 79);
            this.lblRemittanceAmountTitle.Name = "lblRemittanceAmountTitle";
            this.lblRemittanceAmountTitle.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceAmountTitle.TabIndex = 59;
            this.lblRemittanceAmountTitle.Text = "汇款金额：";
            this.lblRemittanceAmountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVoucherTitle
            // 
            this.lblVoucherTitle.AutoSize = true;
            this.lblVoucherTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblVoucherTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblVoucherTitle.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblVoucherTitle.Location = new System.Drawing.Point(9, 10);
            this.lblVoucherTitle.Name = "lblVoucherTitle";
            this.lblVoucherTitle.Size = new System.Drawing.Size(93, 19);
            this.lblVoucherTitle.TabIndex = 54;
            this.lblVoucherTitle.Text = "缴费凭证信息";
            // 
            // lblRemittanceUnitTitle
            // 
            this.lblRemittanceUnitTitle.AutoSize = true;
            this.lblRemittanceUnitTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceUnitTitle.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceUnitTitle.Location = new System.Drawing.Point(17, 17);
            this.lblRemittanceUnitTitle.Name = "lblRemittanceUnitTitle";
            this.lblRemittanceUnitTitle.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceUnitTitle.TabIndex = 51;
            this.lblRemittanceUnitTitle.Text = "汇款单位：";
            this.lblRemittanceUnitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceAccountTitle
            // 
            this.lblRemittanceAccountTitle.AutoSize = true;
            this.lblRemittanceAccountTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceAccountTitle.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceAccountTitle.Location = new System.Drawing.Point(412, 17);
            this.lblRemittanceAccountTitle.Name = "lblRemittanceAccountTitle";
            this.lblRemittanceAccountTitle.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceAccountTitle.TabIndex = 52;
            this.lblRemittanceAccountTitle.Text = "汇款账号：";
            this.lblRemittanceAccountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlVoucherInfoChart
            // 
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle14.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlVoucherInfoChart.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlVoucherInfoChart.Controls.Add(this.panelEx3);
            this.pnlVoucherInfoChart.Controls.Add(this.panelEx7);
            this.pnlVoucherInfoChart.Location = new System.Drawing.Point(17, 21);
            this.pnlVoucherInfoChart.Name = "pnlVoucherInfoChart";
            this.pnlVoucherInfoChart.Padding = new System.Windows.Forms.Padding(1);
            this.pnlVoucherInfoChart.Size = new System.Drawing.Size(762, 141);
            this.pnlVoucherInfoChart.TabIndex = 175;
            // 
            // panelEx3
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.Red;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx3.Controls.Add(this.lblRemittanceUnitBank);
            this.panelEx3.Controls.Add(this.lblRemittanceAccount);
            this.panelEx3.Controls.Add(this.lblRemittanceAmount);
            this.panelEx3.Controls.Add(this.lblRemittanceDate);
            this.panelEx3.Controls.Add(this.lblRemittanceUnit);
            this.panelEx3.Controls.Add(this.lblRemittanceAccountTitle);
            this.panelEx3.Controls.Add(this.lblRemittanceUnitBankTitle);
            this.panelEx3.Controls.Add(this.lblRemittanceUnitTitle);
            this.panelEx3.Controls.Add(this.lblRemittanceDateTitle);
            this.panelEx3.Controls.Add(this.lblRemittanceAmountTitle);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(1, 39);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx3.Size = new System.Drawing.Size(760, 101);
            this.panelEx3.TabIndex = 6;
            // 
            // panelEx7
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx7.Controls.Add(this.panelEx10);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx7.Location = new System.Drawing.Point(1, 1);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(760, 38);
            this.panelEx7.TabIndex = 0;
            // 
            // panelEx10
            // 
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx10.Controls.Add(this.panelEx11);
            this.panelEx10.Controls.Add(this.lblVoucherTitle);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx10.Location = new System.Drawing.Point(0, 0);
            this.panelEx10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(111, 38);
            this.panelEx10.TabIndex = 11;
            // 
            // panelEx11
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx11.Location = new System.Drawing.Point(0, 36);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(111, 2);
            this.panelEx11.TabIndex = 2;
            // 
            // lblRemittanceUnit
            // 
            this.lblRemittanceUnit.AutoSize = true;
            this.lblRemittanceUnit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceUnit.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceUnit.Location = new System.Drawing.Point(91, 17);
            this.lblRemittanceUnit.Name = "lblRemittanceUnit";
            this.lblRemittanceUnit.Size = new System.Drawing.Size(0, 17);
            this.lblRemittanceUnit.TabIndex = 65;
            this.lblRemittanceUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceDate
            // 
            this.lblRemittanceDate.AutoSize = true;
            this.lblRemittanceDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceDate.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceDate.Location = new System.Drawing.Point(91, 48);
            this.lblRemittanceDate.Name = "lblRemittanceDate";
            this.lblRemittanceDate.Size = new System.Drawing.Size(0, 17);
            this.lblRemittanceDate.TabIndex = 66;
            this.lblRemittanceDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceAmount
            // 
            this.lblRemittanceAmount.AutoSize = true;
            this.lblRemittanceAmount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceAmount.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceAmount.Location = new System.Drawing.Point(91, 79);
            this.lblRemittanceAmount.Name = "lblRemittanceAmount";
            this.lblRemittanceAmount.Size = new System.Drawing.Size(0, 17);
            this.lblRemittanceAmount.TabIndex = 67;
            this.lblRemittanceAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceAccount
            // 
            this.lblRemittanceAccount.AutoSize = true;
            this.lblRemittanceAccount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceAccount.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceAccount.Location = new System.Drawing.Point(483, 17);
            this.lblRemittanceAccount.Name = "lblRemittanceAccount";
            this.lblRemittanceAccount.Size = new System.Drawing.Size(0, 17);
            this.lblRemittanceAccount.TabIndex = 68;
            this.lblRemittanceAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceUnitBank
            // 
            this.lblRemittanceUnitBank.AutoSize = true;
            this.lblRemittanceUnitBank.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceUnitBank.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceUnitBank.Location = new System.Drawing.Point(483, 48);
            this.lblRemittanceUnitBank.Name = "lblRemittanceUnitBank";
            this.lblRemittanceUnitBank.Size = new System.Drawing.Size(0, 17);
            this.lblRemittanceUnitBank.TabIndex = 69;
            this.lblRemittanceUnitBank.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPayVoucherInfo
            // 
            this.pnlPayVoucherInfo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle19.LineColor = System.Drawing.Color.White;
            tBorderRenderStyle19.LineWidth = 1F;
            this.pnlPayVoucherInfo.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlPayVoucherInfo.Controls.Add(this.pnlCertFile);
            this.pnlPayVoucherInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPayVoucherInfo.ForeColor = System.Drawing.Color.Black;
            this.pnlPayVoucherInfo.Location = new System.Drawing.Point(0, 318);
            this.pnlPayVoucherInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPayVoucherInfo.Name = "pnlPayVoucherInfo";
            this.pnlPayVoucherInfo.Size = new System.Drawing.Size(796, 264);
            this.pnlPayVoucherInfo.TabIndex = 175;
            // 
            // pnlButton
            // 
            this.pnlButton.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle20.LineColor = System.Drawing.Color.White;
            tBorderRenderStyle20.LineWidth = 1F;
            tBorderRenderStyle20.ShowBottomLine = false;
            this.pnlButton.BorderRenderStyle = tBorderRenderStyle20;
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnSubmit);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.ForeColor = System.Drawing.Color.Black;
            this.pnlButton.Location = new System.Drawing.Point(0, 582);
            this.pnlButton.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(796, 61);
            this.pnlButton.TabIndex = 176;
            // 
            // FrmShowPayInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(800, 676);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShowPayInfo";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查看";
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.pnlPayInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.pnlTermsTitle.ResumeLayout(false);
            this.pnlTermsTitle.PerformLayout();
            this.pnlProjectListTitle.ResumeLayout(false);
            this.pnlProjectListTitle.PerformLayout();
            this.pnlCertFile.ResumeLayout(false);
            this.pnlGuaranteeEdit.ResumeLayout(false);
            this.pnlGuaranteeEdit.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlVoucherInfo.ResumeLayout(false);
            this.pnlVoucherInfoChart.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.pnlPayVoucherInfo.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx pnlPayInfo;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblStatusInfo;
        private System.Windows.Forms.PictureBox picStatus;
        private Comm.Controls.VCL.PanelEx pnlContent;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx pnlCertFile;
        private Comm.Controls.VCL.PanelEx pnlMain;
        protected internal Comm.Controls.VCL.PanelEx pnlTermsTitle;
        protected internal Comm.Controls.VCL.PanelEx pnlDB2;
        protected internal System.Windows.Forms.Label lblTerms;
        protected internal Comm.Controls.VCL.PanelEx pnlProjectListTitle;
        protected internal Comm.Controls.VCL.PanelEx pnlDB1;
        protected internal System.Windows.Forms.Label lblBondCert;
        private Comm.Controls.VCL.PanelEx pnlGuaranteeEdit;
        private System.Windows.Forms.Label lblDanWei;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Label lblPriceTitle;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblBigWrite;
        private System.Windows.Forms.Label lblStrBigWrite;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblDanWeiStr;
        private System.Windows.Forms.Label lblDateStr;
        private System.Windows.Forms.Label lblCurrencyStr;
        private System.Windows.Forms.Label lblPriceTitleStr;
        private Comm.Controls.VCL.LabelRound btnCancel;
        private System.Windows.Forms.FlowLayoutPanel flpTerms;
        private System.Windows.Forms.FlowLayoutPanel flpBondCert;
        private Comm.Controls.VCL.LabelRound btnSubmit;
        private Comm.Controls.VCL.PanelEx pnlVoucherInfo;
        private System.Windows.Forms.Label lblRemittanceUnitBankTitle;
        private System.Windows.Forms.Label lblRemittanceDateTitle;
        private System.Windows.Forms.Label lblRemittanceAmountTitle;
        private System.Windows.Forms.Label lblVoucherTitle;
        private System.Windows.Forms.Label lblRemittanceUnitTitle;
        private System.Windows.Forms.Label lblRemittanceAccountTitle;
        private Comm.Controls.VCL.PanelEx pnlVoucherInfoChart;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx7;
        protected internal Comm.Controls.VCL.PanelEx panelEx10;
        protected internal Comm.Controls.VCL.PanelEx panelEx11;
        private System.Windows.Forms.Label lblRemittanceUnitBank;
        private System.Windows.Forms.Label lblRemittanceAccount;
        private System.Windows.Forms.Label lblRemittanceAmount;
        private System.Windows.Forms.Label lblRemittanceDate;
        private System.Windows.Forms.Label lblRemittanceUnit;
        private Comm.Controls.VCL.PanelEx pnlPayVoucherInfo;
        private Comm.Controls.VCL.PanelEx pnlButton;
    }
}
