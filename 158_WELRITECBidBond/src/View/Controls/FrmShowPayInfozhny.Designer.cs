namespace WELRITEC.BidBond.View.Controls
{
    partial class FrmShowPayInfozhny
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowPayInfozhny));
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
            this.pnlPayVoucherInfo = new Comm.Controls.VCL.PanelEx();
            this.pnlButton = new Comm.Controls.VCL.PanelEx();
            this.btnCancel = new Comm.Controls.VCL.LabelRound();
            this.btnSubmit = new Comm.Controls.VCL.LabelRound();
            this.pnlVoucherPaymentInfo = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.lblYHZH = new System.Windows.Forms.Label();
            this.lblYHZHMC = new System.Windows.Forms.Label();
            this.lblYHLSH = new System.Windows.Forms.Label();
            this.lblYHZHTitle = new System.Windows.Forms.Label();
            this.lblYHLSHTitle = new System.Windows.Forms.Label();
            this.lblYHZHMCTitle = new System.Windows.Forms.Label();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlVoucherInfoChart = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.lblVoucherTitle = new System.Windows.Forms.Label();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblRemittanceAmountTitle = new System.Windows.Forms.Label();
            this.lblRemittanceDateTitle = new System.Windows.Forms.Label();
            this.lblRemittanceUnitTitle = new System.Windows.Forms.Label();
            this.lblRemittanceUnitBankTitle = new System.Windows.Forms.Label();
            this.lblRemittanceAccountTitle = new System.Windows.Forms.Label();
            this.lblRemittanceUnit = new System.Windows.Forms.Label();
            this.lblRemittanceDate = new System.Windows.Forms.Label();
            this.lblRemittanceAmount = new System.Windows.Forms.Label();
            this.lblRemittanceAccount = new System.Windows.Forms.Label();
            this.lblRemittanceUnitBank = new System.Windows.Forms.Label();
            this.pnlVoucherInfo = new Comm.Controls.VCL.PanelEx();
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
            this.pnlPayVoucherInfo.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.pnlVoucherPaymentInfo.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.pnlVoucherInfoChart.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlVoucherInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelEx6.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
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
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblPrice.Location = new System.Drawing.Point(57, 10);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(0, 20);
            this.lblPrice.TabIndex = 12;
            // 
            // lblBigWrite
            // 
            this.lblBigWrite.AutoSize = true;
            this.lblBigWrite.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBigWrite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblBigWrite.Location = new System.Drawing.Point(242, 10);
            this.lblBigWrite.Name = "lblBigWrite";
            this.lblBigWrite.Size = new System.Drawing.Size(0, 20);
            this.lblBigWrite.TabIndex = 10;
            // 
            // lblStrBigWrite
            // 
            this.lblStrBigWrite.AutoSize = true;
            this.lblStrBigWrite.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStrBigWrite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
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
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label12.Location = new System.Drawing.Point(16, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 20);
            this.label12.TabIndex = 9;
            this.label12.Text = "共计：";
            // 
            // panelEx2
            // 
            this.panelEx2.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.LightGray, LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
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
            this.pnlPayInfo.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238))))), LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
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
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.lblStatus.Location = new System.Drawing.Point(57, 25);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(144, 20);
            this.lblStatus.TabIndex = 10;
            // 
            // lblStatusInfo
            // 
            this.lblStatusInfo.AutoEllipsis = true;
            this.lblStatusInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatusInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblStatusInfo.Location = new System.Drawing.Point(57, 48);
            this.lblStatusInfo.Name = "lblStatusInfo";
            this.lblStatusInfo.Size = new System.Drawing.Size(183, 20);
            this.lblStatusInfo.TabIndex = 9;
            // 
            // picStatus
            // 
            this.picStatus.Image = global::WELRITEC.BidBond.Properties.Resources.yiQueRen;
            this.picStatus.Location = new System.Drawing.Point(15, 29);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(32, 32);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStatus.TabIndex = 0;
            this.picStatus.TabStop = false;
            // 
            // pnlContent
            // 
            this.pnlContent.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.Red, LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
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
            this.panelEx5.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238))))), LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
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
            this.pnlTermsTitle.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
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
            this.pnlDB2.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172))))), LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false };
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
            this.lblTerms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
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
            this.pnlProjectListTitle.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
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
            this.pnlDB1.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172))))), LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false };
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
            this.lblBondCert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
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
            this.pnlCertFile.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot, LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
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
            this.pnlGuaranteeEdit.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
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
            this.lblDanWeiStr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDanWeiStr.Location = new System.Drawing.Point(483, 42);
            this.lblDanWeiStr.Name = "lblDanWeiStr";
            this.lblDanWeiStr.Size = new System.Drawing.Size(0, 17);
            this.lblDanWeiStr.TabIndex = 23;
            // 
            // lblDateStr
            // 
            this.lblDateStr.AutoSize = true;
            this.lblDateStr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDateStr.Location = new System.Drawing.Point(483, 12);
            this.lblDateStr.Name = "lblDateStr";
            this.lblDateStr.Size = new System.Drawing.Size(0, 17);
            this.lblDateStr.TabIndex = 23;
            // 
            // lblCurrencyStr
            // 
            this.lblCurrencyStr.AutoSize = true;
            this.lblCurrencyStr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCurrencyStr.Location = new System.Drawing.Point(91, 42);
            this.lblCurrencyStr.Name = "lblCurrencyStr";
            this.lblCurrencyStr.Size = new System.Drawing.Size(0, 17);
            this.lblCurrencyStr.TabIndex = 23;
            // 
            // lblPriceTitleStr
            // 
            this.lblPriceTitleStr.AutoSize = true;
            this.lblPriceTitleStr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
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
            this.pnlMain.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.LightGray, LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
            this.pnlMain.Controls.Add(this.pnlPayVoucherInfo);
            this.pnlMain.Controls.Add(this.pnlVoucherPaymentInfo);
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
            // pnlPayVoucherInfo
            // 
            this.pnlPayVoucherInfo.BackColor = System.Drawing.Color.White;
            this.pnlPayVoucherInfo.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.White, LineWidth = 1F };
            this.pnlPayVoucherInfo.Controls.Add(this.pnlCertFile);
            this.pnlPayVoucherInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPayVoucherInfo.ForeColor = System.Drawing.Color.Black;
            this.pnlPayVoucherInfo.Location = new System.Drawing.Point(0, 462);
            this.pnlPayVoucherInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPayVoucherInfo.Name = "pnlPayVoucherInfo";
            this.pnlPayVoucherInfo.Size = new System.Drawing.Size(796, 120);
            this.pnlPayVoucherInfo.TabIndex = 175;
            // 
            // pnlButton
            // 
            this.pnlButton.BackColor = System.Drawing.Color.White;
            this.pnlButton.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.White, LineWidth = 1F, ShowBottomLine = false };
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
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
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
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnSubmit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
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
            // pnlVoucherPaymentInfo
            // 
            this.pnlVoucherPaymentInfo.BackColor = System.Drawing.Color.White;
            this.pnlVoucherPaymentInfo.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.White, LineWidth = 1F };
            this.pnlVoucherPaymentInfo.Controls.Add(this.panelEx4);
            this.pnlVoucherPaymentInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVoucherPaymentInfo.ForeColor = System.Drawing.Color.Black;
            this.pnlVoucherPaymentInfo.Location = new System.Drawing.Point(0, 318);
            this.pnlVoucherPaymentInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVoucherPaymentInfo.Name = "pnlVoucherPaymentInfo";
            this.pnlVoucherPaymentInfo.Size = new System.Drawing.Size(796, 144);
            this.pnlVoucherPaymentInfo.TabIndex = 176;
            // 
            // panelEx4
            // 
            this.panelEx4.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot, LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
            this.panelEx4.Controls.Add(this.panelEx8);
            this.panelEx4.Controls.Add(this.panelEx9);
            this.panelEx4.Location = new System.Drawing.Point(17, 21);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx4.Size = new System.Drawing.Size(762, 115);
            this.panelEx4.TabIndex = 175;
            // 
            // panelEx8
            // 
            this.panelEx8.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.Red, LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
            this.panelEx8.Controls.Add(this.lblYHZH);
            this.panelEx8.Controls.Add(this.lblYHZHMC);
            this.panelEx8.Controls.Add(this.lblYHLSH);
            this.panelEx8.Controls.Add(this.lblYHZHTitle);
            this.panelEx8.Controls.Add(this.lblYHLSHTitle);
            this.panelEx8.Controls.Add(this.lblYHZHMCTitle);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx8.Location = new System.Drawing.Point(1, 39);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx8.Size = new System.Drawing.Size(760, 75);
            this.panelEx8.TabIndex = 6;
            // 
            // lblYHZH
            // 
            this.lblYHZH.AutoSize = true;
            this.lblYHZH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYHZH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblYHZH.Location = new System.Drawing.Point(491, 17);
            this.lblYHZH.Name = "lblYHZH";
            this.lblYHZH.Size = new System.Drawing.Size(0, 17);
            this.lblYHZH.TabIndex = 68;
            this.lblYHZH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblYHZHMC
            // 
            this.lblYHZHMC.AutoSize = true;
            this.lblYHZHMC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYHZHMC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblYHZHMC.Location = new System.Drawing.Point(108, 48);
            this.lblYHZHMC.Name = "lblYHZHMC";
            this.lblYHZHMC.Size = new System.Drawing.Size(0, 17);
            this.lblYHZHMC.TabIndex = 66;
            this.lblYHZHMC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblYHLSH
            // 
            this.lblYHLSH.AutoSize = true;
            this.lblYHLSH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYHLSH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblYHLSH.Location = new System.Drawing.Point(105, 17);
            this.lblYHLSH.Name = "lblYHLSH";
            this.lblYHLSH.Size = new System.Drawing.Size(0, 17);
            this.lblYHLSH.TabIndex = 65;
            this.lblYHLSH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblYHZHTitle
            // 
            this.lblYHZHTitle.AutoSize = true;
            this.lblYHZHTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYHZHTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblYHZHTitle.Location = new System.Drawing.Point(412, 17);
            this.lblYHZHTitle.Name = "lblYHZHTitle";
            this.lblYHZHTitle.Size = new System.Drawing.Size(68, 17);
            this.lblYHZHTitle.TabIndex = 52;
            this.lblYHZHTitle.Text = "银行账号：";
            this.lblYHZHTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblYHLSHTitle
            // 
            this.lblYHLSHTitle.AutoSize = true;
            this.lblYHLSHTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYHLSHTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblYHLSHTitle.Location = new System.Drawing.Point(17, 17);
            this.lblYHLSHTitle.Name = "lblYHLSHTitle";
            this.lblYHLSHTitle.Size = new System.Drawing.Size(80, 17);
            this.lblYHLSHTitle.TabIndex = 51;
            this.lblYHLSHTitle.Text = "银行流水号：";
            this.lblYHLSHTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblYHZHMCTitle
            // 
            this.lblYHZHMCTitle.AutoSize = true;
            this.lblYHZHMCTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYHZHMCTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblYHZHMCTitle.Location = new System.Drawing.Point(17, 48);
            this.lblYHZHMCTitle.Name = "lblYHZHMCTitle";
            this.lblYHZHMCTitle.Size = new System.Drawing.Size(92, 17);
            this.lblYHZHMCTitle.TabIndex = 58;
            this.lblYHZHMCTitle.Text = "银行账号名称：";
            this.lblYHZHMCTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx9
            // 
            this.panelEx9.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238))))), LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
            this.panelEx9.Controls.Add(this.panelEx12);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx9.Location = new System.Drawing.Point(1, 1);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(760, 38);
            this.panelEx9.TabIndex = 0;
            // 
            // panelEx12
            // 
            this.panelEx12.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
            this.panelEx12.Controls.Add(this.panelEx13);
            this.panelEx12.Controls.Add(this.label13);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx12.Location = new System.Drawing.Point(0, 0);
            this.panelEx12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(111, 38);
            this.panelEx12.TabIndex = 11;
            // 
            // panelEx13
            // 
            this.panelEx13.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172))))), LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false };
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx13.Location = new System.Drawing.Point(0, 36);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(111, 2);
            this.panelEx13.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.label13.Location = new System.Drawing.Point(9, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 19);
            this.label13.TabIndex = 54;
            this.label13.Text = "凭证支付信息";
            // 
            // pnlVoucherInfoChart
            // 
            this.pnlVoucherInfoChart.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot, LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
            this.pnlVoucherInfoChart.Controls.Add(this.panelEx3);
            this.pnlVoucherInfoChart.Controls.Add(this.panelEx7);
            this.pnlVoucherInfoChart.Location = new System.Drawing.Point(17, 21);
            this.pnlVoucherInfoChart.Name = "pnlVoucherInfoChart";
            this.pnlVoucherInfoChart.Padding = new System.Windows.Forms.Padding(1);
            this.pnlVoucherInfoChart.Size = new System.Drawing.Size(762, 141);
            this.pnlVoucherInfoChart.TabIndex = 175;
            // 
            // panelEx7
            // 
            this.panelEx7.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238))))), LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
            this.panelEx7.Controls.Add(this.panelEx10);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx7.Location = new System.Drawing.Point(1, 1);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(760, 38);
            this.panelEx7.TabIndex = 0;
            // 
            // panelEx10
            // 
            this.panelEx10.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
            this.panelEx10.Controls.Add(this.panelEx11);
            this.panelEx10.Controls.Add(this.lblVoucherTitle);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx10.Location = new System.Drawing.Point(0, 0);
            this.panelEx10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(111, 38);
            this.panelEx10.TabIndex = 11;
            // 
            // lblVoucherTitle
            // 
            this.lblVoucherTitle.AutoSize = true;
            this.lblVoucherTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblVoucherTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblVoucherTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblVoucherTitle.Location = new System.Drawing.Point(9, 10);
            this.lblVoucherTitle.Name = "lblVoucherTitle";
            this.lblVoucherTitle.Size = new System.Drawing.Size(93, 19);
            this.lblVoucherTitle.TabIndex = 54;
            this.lblVoucherTitle.Text = "缴费凭证信息";
            // 
            // panelEx11
            // 
            this.panelEx11.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172))))), LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false };
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx11.Location = new System.Drawing.Point(0, 36);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(111, 2);
            this.panelEx11.TabIndex = 2;
            // 
            // panelEx3
            // 
            this.panelEx3.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.Red, LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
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
            // lblRemittanceAmountTitle
            // 
            this.lblRemittanceAmountTitle.AutoSize = true;
            this.lblRemittanceAmountTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceAmountTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRemittanceAmountTitle.Location = new System.Drawing.Point(17, 79);
            this.lblRemittanceAmountTitle.Name = "lblRemittanceAmountTitle";
            this.lblRemittanceAmountTitle.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceAmountTitle.TabIndex = 59;
            this.lblRemittanceAmountTitle.Text = "汇款金额：";
            this.lblRemittanceAmountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceDateTitle
            // 
            this.lblRemittanceDateTitle.AutoSize = true;
            this.lblRemittanceDateTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceDateTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRemittanceDateTitle.Location = new System.Drawing.Point(17, 48);
            this.lblRemittanceDateTitle.Name = "lblRemittanceDateTitle";
            this.lblRemittanceDateTitle.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceDateTitle.TabIndex = 58;
            this.lblRemittanceDateTitle.Text = "汇款时间：";
            this.lblRemittanceDateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceUnitTitle
            // 
            this.lblRemittanceUnitTitle.AutoSize = true;
            this.lblRemittanceUnitTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceUnitTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRemittanceUnitTitle.Location = new System.Drawing.Point(17, 17);
            this.lblRemittanceUnitTitle.Name = "lblRemittanceUnitTitle";
            this.lblRemittanceUnitTitle.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceUnitTitle.TabIndex = 51;
            this.lblRemittanceUnitTitle.Text = "汇款单位：";
            this.lblRemittanceUnitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceUnitBankTitle
            // 
            this.lblRemittanceUnitBankTitle.AutoSize = true;
            this.lblRemittanceUnitBankTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceUnitBankTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRemittanceUnitBankTitle.Location = new System.Drawing.Point(376, 48);
            this.lblRemittanceUnitBankTitle.Name = "lblRemittanceUnitBankTitle";
            this.lblRemittanceUnitBankTitle.Size = new System.Drawing.Size(104, 17);
            this.lblRemittanceUnitBankTitle.TabIndex = 64;
            this.lblRemittanceUnitBankTitle.Text = "汇款单位开户行：";
            this.lblRemittanceUnitBankTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceAccountTitle
            // 
            this.lblRemittanceAccountTitle.AutoSize = true;
            this.lblRemittanceAccountTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceAccountTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRemittanceAccountTitle.Location = new System.Drawing.Point(412, 17);
            this.lblRemittanceAccountTitle.Name = "lblRemittanceAccountTitle";
            this.lblRemittanceAccountTitle.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceAccountTitle.TabIndex = 52;
            this.lblRemittanceAccountTitle.Text = "汇款账号：";
            this.lblRemittanceAccountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemittanceUnit
            // 
            this.lblRemittanceUnit.AutoSize = true;
            this.lblRemittanceUnit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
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
            this.lblRemittanceDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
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
            this.lblRemittanceAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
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
            this.lblRemittanceAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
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
            this.lblRemittanceUnitBank.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRemittanceUnitBank.Location = new System.Drawing.Point(483, 48);
            this.lblRemittanceUnitBank.Name = "lblRemittanceUnitBank";
            this.lblRemittanceUnitBank.Size = new System.Drawing.Size(0, 17);
            this.lblRemittanceUnitBank.TabIndex = 69;
            this.lblRemittanceUnitBank.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlVoucherInfo
            // 
            this.pnlVoucherInfo.BackColor = System.Drawing.Color.White;
            this.pnlVoucherInfo.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.White, LineWidth = 1F };
            this.pnlVoucherInfo.Controls.Add(this.pnlVoucherInfoChart);
            this.pnlVoucherInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVoucherInfo.ForeColor = System.Drawing.Color.Black;
            this.pnlVoucherInfo.Location = new System.Drawing.Point(0, 150);
            this.pnlVoucherInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVoucherInfo.Name = "pnlVoucherInfo";
            this.pnlVoucherInfo.Size = new System.Drawing.Size(796, 168);
            this.pnlVoucherInfo.TabIndex = 174;
            // 
            // FrmShowPayInfozhny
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
            this.Name = "FrmShowPayInfozhny";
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
            this.pnlPayVoucherInfo.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.pnlVoucherPaymentInfo.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.panelEx9.ResumeLayout(false);
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            this.pnlVoucherInfoChart.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlVoucherInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CtrlBondInfo bondInfo;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.Label label12;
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
        private System.Windows.Forms.Label lblDanWeiStr;
        private System.Windows.Forms.Label lblDateStr;
        private System.Windows.Forms.Label lblCurrencyStr;
        private System.Windows.Forms.Label lblPriceTitleStr;
        private Comm.Controls.VCL.LabelRound btnCancel;
        private System.Windows.Forms.FlowLayoutPanel flpTerms;
        private System.Windows.Forms.FlowLayoutPanel flpBondCert;
        private Comm.Controls.VCL.LabelRound btnSubmit;
        private Comm.Controls.VCL.PanelEx pnlPayVoucherInfo;
        private Comm.Controls.VCL.PanelEx pnlButton;
        private Comm.Controls.VCL.PanelEx pnlVoucherPaymentInfo;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.Label lblYHZH;
        private System.Windows.Forms.Label lblYHZHMC;
        private System.Windows.Forms.Label lblYHLSH;
        private System.Windows.Forms.Label lblYHZHTitle;
        private System.Windows.Forms.Label lblYHLSHTitle;
        private System.Windows.Forms.Label lblYHZHMCTitle;
        private Comm.Controls.VCL.PanelEx panelEx9;
        protected internal Comm.Controls.VCL.PanelEx panelEx12;
        protected internal Comm.Controls.VCL.PanelEx panelEx13;
        private System.Windows.Forms.Label label13;
        private Comm.Controls.VCL.PanelEx pnlVoucherInfo;
        private Comm.Controls.VCL.PanelEx pnlVoucherInfoChart;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label lblRemittanceUnitBank;
        private System.Windows.Forms.Label lblRemittanceAccount;
        private System.Windows.Forms.Label lblRemittanceAmount;
        private System.Windows.Forms.Label lblRemittanceDate;
        private System.Windows.Forms.Label lblRemittanceUnit;
        private System.Windows.Forms.Label lblRemittanceAccountTitle;
        private System.Windows.Forms.Label lblRemittanceUnitBankTitle;
        private System.Windows.Forms.Label lblRemittanceUnitTitle;
        private System.Windows.Forms.Label lblRemittanceDateTitle;
        private System.Windows.Forms.Label lblRemittanceAmountTitle;
        private Comm.Controls.VCL.PanelEx panelEx7;
        protected internal Comm.Controls.VCL.PanelEx panelEx10;
        private System.Windows.Forms.Label lblVoucherTitle;
        protected internal Comm.Controls.VCL.PanelEx panelEx11;
    }
}
