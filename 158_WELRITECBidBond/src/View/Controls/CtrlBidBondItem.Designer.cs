namespace WELRITEC.BidBond.View.Controls
{
    partial class CtrlBidBondItem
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlBankLineNumber = new Comm.Controls.VCL.PanelEx();
            this.lblBankLineNumber = new System.Windows.Forms.Label();
            this.panelBankName = new Comm.Controls.VCL.PanelEx();
            this.lblBankName = new System.Windows.Forms.Label();
            this.panelAccountInfo = new Comm.Controls.VCL.PanelEx();
            this.lblAccountInfo = new System.Windows.Forms.Label();
            this.panelAccountName = new Comm.Controls.VCL.PanelEx();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.panelName = new Comm.Controls.VCL.PanelEx();
            this.lblName = new System.Windows.Forms.Label();
            this.lblAccountGenerate = new System.Windows.Forms.Label();
            this.pnlAccountInfo = new Comm.Controls.VCL.PanelEx();
            this.lblCopy = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlPrice = new Comm.Controls.VCL.PanelEx();
            this.lblBailPriceMsg = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.pnlPayTime = new Comm.Controls.VCL.PanelEx();
            this.lblPayTime = new System.Windows.Forms.Label();
            this.pnlTime = new Comm.Controls.VCL.PanelEx();
            this.lblDeadLine = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlTransferType = new Comm.Controls.VCL.PanelEx();
            this.lblTransferType = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.pnlOnline = new Comm.Controls.VCL.PanelEx();
            this.lblDowlaodOper = new System.Windows.Forms.Label();
            this.lblOnline = new System.Windows.Forms.Label();
            this.pnlBankFlow = new Comm.Controls.VCL.PanelEx();
            this.lbLookBankFlow = new System.Windows.Forms.Label();
            this.lblBankFlow = new System.Windows.Forms.Label();
            this.pnlPay = new Comm.Controls.VCL.PanelEx();
            this.lblPay = new System.Windows.Forms.Label();
            this.pnlCert = new Comm.Controls.VCL.PanelEx();
            this.lblOper = new System.Windows.Forms.Label();
            this.pnlGuaranteeCert = new Comm.Controls.VCL.PanelEx();
            this.lblGuaranteeTip = new System.Windows.Forms.Label();
            this.lblApplyGuaranteeCert = new System.Windows.Forms.Label();
            this.pnlDownLoadGuaranteeCertInvoice = new Comm.Controls.VCL.PanelEx();
            this.lblDownLoadGuaranteeCertInvoice = new System.Windows.Forms.Label();
            this.pnlPayStatus = new Comm.Controls.VCL.PanelEx();
            this.lblPayStatus = new Comm.Controls.VCL.LabelRound();
            this.cmsUrl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblTransferTypeTip = new System.Windows.Forms.Label();
            this.cdPay = new CtrlCountTimeItem();
            this.pnlMain.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlBankLineNumber.SuspendLayout();
            this.panelBankName.SuspendLayout();
            this.panelAccountInfo.SuspendLayout();
            this.panelAccountName.SuspendLayout();
            this.panelName.SuspendLayout();
            this.pnlAccountInfo.SuspendLayout();
            this.pnlPrice.SuspendLayout();
            this.pnlPayTime.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlTransferType.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlOnline.SuspendLayout();
            this.pnlBankFlow.SuspendLayout();
            this.pnlPay.SuspendLayout();
            this.pnlCert.SuspendLayout();
            this.pnlGuaranteeCert.SuspendLayout();
            this.pnlDownLoadGuaranteeCertInvoice.SuspendLayout();
            this.pnlPayStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.pnlContent);
            this.pnlMain.Controls.Add(this.pnlPrice);
            this.pnlMain.Controls.Add(this.pnlPayTime);
            this.pnlMain.Controls.Add(this.pnlTime);
            this.pnlMain.Controls.Add(this.pnlTransferType);
            this.pnlMain.Controls.Add(this.panelEx1);
            this.pnlMain.Controls.Add(this.pnlOnline);
            this.pnlMain.Controls.Add(this.pnlBankFlow);
            this.pnlMain.Controls.Add(this.pnlPay);
            this.pnlMain.Controls.Add(this.pnlCert);
            this.pnlMain.Controls.Add(this.pnlGuaranteeCert);
            this.pnlMain.Controls.Add(this.pnlDownLoadGuaranteeCertInvoice);
            this.pnlMain.Controls.Add(this.pnlPayStatus);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(0, 0, 16, 1);
            this.pnlMain.Size = new System.Drawing.Size(1583, 115);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlContent
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlContent.Controls.Add(this.pnlBankLineNumber);
            this.pnlContent.Controls.Add(this.panelBankName);
            this.pnlContent.Controls.Add(this.panelAccountInfo);
            this.pnlContent.Controls.Add(this.panelAccountName);
            this.pnlContent.Controls.Add(this.panelName);
            this.pnlContent.Controls.Add(this.lblAccountGenerate);
            this.pnlContent.Controls.Add(this.pnlAccountInfo);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(78, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(230, 114);
            this.pnlContent.TabIndex = 11;
            // 
            // pnlBankLineNumber
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlBankLineNumber.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlBankLineNumber.Controls.Add(this.lblBankLineNumber);
            this.pnlBankLineNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBankLineNumber.Location = new System.Drawing.Point(0, 91);
            this.pnlBankLineNumber.Name = "pnlBankLineNumber";
            this.pnlBankLineNumber.Size = new System.Drawing.Size(230, 20);
            this.pnlBankLineNumber.TabIndex = 12;
            // 
            // lblBankLineNumber
            // 
            this.lblBankLineNumber.AutoEllipsis = true;
            this.lblBankLineNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBankLineNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankLineNumber.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblBankLineNumber.Location = new System.Drawing.Point(0, 0);
            this.lblBankLineNumber.Name = "lblBankLineNumber";
            this.lblBankLineNumber.Size = new System.Drawing.Size(230, 20);
            this.lblBankLineNumber.TabIndex = 4;
            this.lblBankLineNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblBankLineNumber.Click += new System.EventHandler(this.lblAccountInfo_Click);
            // 
            // panelBankName
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelBankName.BorderRenderStyle = tBorderRenderStyle4;
            this.panelBankName.Controls.Add(this.lblBankName);
            this.panelBankName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBankName.Location = new System.Drawing.Point(0, 71);
            this.panelBankName.Name = "panelBankName";
            this.panelBankName.Size = new System.Drawing.Size(230, 20);
            this.panelBankName.TabIndex = 11;
            // 
            // lblBankName
            // 
            this.lblBankName.AutoEllipsis = true;
            this.lblBankName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBankName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankName.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblBankName.Location = new System.Drawing.Point(0, 0);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(230, 20);
            this.lblBankName.TabIndex = 4;
            this.lblBankName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.toolTip1.SetToolTip(this.lblBankName, "鼠标单击复制开户行");
            this.lblBankName.Click += new System.EventHandler(this.lblAccountInfo_Click);
            // 
            // panelAccountInfo
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelAccountInfo.BorderRenderStyle = tBorderRenderStyle5;
            this.panelAccountInfo.Controls.Add(this.lblAccountInfo);
            this.panelAccountInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccountInfo.Location = new System.Drawing.Point(0, 51);
            this.panelAccountInfo.Name = "panelAccountInfo";
            this.panelAccountInfo.Size = new System.Drawing.Size(230, 20);
            this.panelAccountInfo.TabIndex = 5;
            // 
            // lblAccountInfo
            // 
            this.lblAccountInfo.AutoEllipsis = true;
            this.lblAccountInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAccountInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccountInfo.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblAccountInfo.Location = new System.Drawing.Point(0, 0);
            this.lblAccountInfo.Name = "lblAccountInfo";
            this.lblAccountInfo.Size = new System.Drawing.Size(230, 20);
            this.lblAccountInfo.TabIndex = 2;
            this.lblAccountInfo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.toolTip1.SetToolTip(this.lblAccountInfo, "鼠标单击复制账号信息");
            this.lblAccountInfo.Click += new System.EventHandler(this.lblAccountInfo_Click);
            // 
            // panelAccountName
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelAccountName.BorderRenderStyle = tBorderRenderStyle6;
            this.panelAccountName.Controls.Add(this.lblAccountName);
            this.panelAccountName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccountName.Location = new System.Drawing.Point(0, 31);
            this.panelAccountName.Name = "panelAccountName";
            this.panelAccountName.Size = new System.Drawing.Size(230, 20);
            this.panelAccountName.TabIndex = 6;
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoEllipsis = true;
            this.lblAccountName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAccountName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccountName.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblAccountName.Location = new System.Drawing.Point(0, 0);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(230, 20);
            this.lblAccountName.TabIndex = 4;
            this.lblAccountName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblAccountName.Click += new System.EventHandler(this.lblAccountInfo_Click);
            // 
            // panelName
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelName.BorderRenderStyle = tBorderRenderStyle7;
            this.panelName.Controls.Add(this.lblName);
            this.panelName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelName.Location = new System.Drawing.Point(0, 0);
            this.panelName.Name = "panelName";
            this.panelName.Size = new System.Drawing.Size(230, 31);
            this.panelName.TabIndex = 4;
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.Location = new System.Drawing.Point(0, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(230, 20);
            this.lblName.TabIndex = 0;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblName.Click += new System.EventHandler(this.LblName_Click);
            // 
            // lblAccountGenerate
            // 
            this.lblAccountGenerate.AutoEllipsis = true;
            this.lblAccountGenerate.AutoSize = true;
            this.lblAccountGenerate.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblAccountGenerate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblAccountGenerate.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblAccountGenerate.Location = new System.Drawing.Point(6, 55);
            this.lblAccountGenerate.MinimumSize = new System.Drawing.Size(0, 21);
            this.lblAccountGenerate.Name = "lblAccountGenerate";
            this.lblAccountGenerate.Size = new System.Drawing.Size(236, 21);
            this.lblAccountGenerate.TabIndex = 3;
            this.lblAccountGenerate.Text = "保证金帐号正在生成中，请稍后再来查看！";
            this.toolTip1.SetToolTip(this.lblAccountGenerate, "可在公告中查看主帐号");
            this.lblAccountGenerate.Visible = false;
            // 
            // pnlAccountInfo
            // 
            this.pnlAccountInfo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlAccountInfo.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlAccountInfo.Controls.Add(this.lblCopy);
            this.pnlAccountInfo.Controls.Add(this.label1);
            this.pnlAccountInfo.Controls.Add(this.label3);
            this.pnlAccountInfo.Controls.Add(this.label2);
            this.pnlAccountInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlAccountInfo.Name = "pnlAccountInfo";
            this.pnlAccountInfo.Size = new System.Drawing.Size(259, 64);
            this.pnlAccountInfo.TabIndex = 2;
            // 
            // lblCopy
            // 
            this.lblCopy.AutoSize = true;
            this.lblCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCopy.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblCopy.Location = new System.Drawing.Point(222, 3);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(32, 17);
            this.lblCopy.TabIndex = 5;
            this.lblCopy.Text = "复制";
            this.lblCopy.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label1.Location = new System.Drawing.Point(5, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "开   户   行：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label3.Location = new System.Drawing.Point(5, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "户         名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label2.Location = new System.Drawing.Point(5, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "保证金帐号：";
            // 
            // pnlPrice
            // 
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlPrice.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlPrice.Controls.Add(this.lblBailPriceMsg);
            this.pnlPrice.Controls.Add(this.lblPrice);
            this.pnlPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPrice.Location = new System.Drawing.Point(308, 0);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new System.Drawing.Size(100, 114);
            this.pnlPrice.TabIndex = 7;
            // 
            // lblBailPriceMsg
            // 
            this.lblBailPriceMsg.AutoEllipsis = true;
            this.lblBailPriceMsg.AutoSize = true;
            this.lblBailPriceMsg.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.lblBailPriceMsg.Location = new System.Drawing.Point(6, 69);
            this.lblBailPriceMsg.Name = "lblBailPriceMsg";
            this.lblBailPriceMsg.Size = new System.Drawing.Size(59, 17);
            this.lblBailPriceMsg.TabIndex = 1;
            this.lblBailPriceMsg.Text = "当前余额:";
            this.lblBailPriceMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBailPriceMsg.Visible = false;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoEllipsis = true;
            this.lblPrice.AutoSize = true;
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblPrice.Location = new System.Drawing.Point(6, 39);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(0, 17);
            this.lblPrice.TabIndex = 0;
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPayTime
            // 
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlPayTime.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlPayTime.Controls.Add(this.lblPayTime);
            this.pnlPayTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPayTime.Location = new System.Drawing.Point(408, 0);
            this.pnlPayTime.Name = "pnlPayTime";
            this.pnlPayTime.Size = new System.Drawing.Size(196, 114);
            this.pnlPayTime.TabIndex = 1;
            this.pnlPayTime.Visible = false;
            // 
            // lblPayTime
            // 
            this.lblPayTime.AutoEllipsis = true;
            this.lblPayTime.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblPayTime.Location = new System.Drawing.Point(4, 39);
            this.lblPayTime.Name = "lblPayTime";
            this.lblPayTime.Size = new System.Drawing.Size(190, 17);
            this.lblPayTime.TabIndex = 10;
            this.lblPayTime.Text = "支付时间：2021-12-30 12:21:00";
            this.lblPayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTime
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlTime.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlTime.Controls.Add(this.lblDeadLine);
            this.pnlTime.Controls.Add(this.cdPay);
            this.pnlTime.Controls.Add(this.label8);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTime.Location = new System.Drawing.Point(604, 0);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(192, 114);
            this.pnlTime.TabIndex = 8;
            this.pnlTime.Visible = false;
            // 
            // lblDeadLine
            // 
            this.lblDeadLine.AutoEllipsis = true;
            this.lblDeadLine.Location = new System.Drawing.Point(4, 62);
            this.lblDeadLine.Name = "lblDeadLine";
            this.lblDeadLine.Size = new System.Drawing.Size(161, 17);
            this.lblDeadLine.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "缴纳剩余：";
            // 
            // pnlTransferType
            // 
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlTransferType.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlTransferType.Controls.Add(this.lblTransferTypeTip);
            this.pnlTransferType.Controls.Add(this.lblTransferType);
            this.pnlTransferType.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTransferType.Location = new System.Drawing.Point(796, 0);
            this.pnlTransferType.MinimumSize = new System.Drawing.Size(155, 94);
            this.pnlTransferType.Name = "pnlTransferType";
            this.pnlTransferType.Size = new System.Drawing.Size(155, 114);
            this.pnlTransferType.TabIndex = 9;
            // 
            // lblTransferType
            // 
            this.lblTransferType.AutoEllipsis = true;
            this.lblTransferType.AutoSize = true;
            this.lblTransferType.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblTransferType.Location = new System.Drawing.Point(3, 39);
            this.lblTransferType.Name = "lblTransferType";
            this.lblTransferType.Size = new System.Drawing.Size(0, 17);
            this.lblTransferType.TabIndex = 0;
            this.lblTransferType.SizeChanged += new System.EventHandler(this.lblTransferType_SizeChanged);
            // 
            // panelEx1
            // 
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx1.Controls.Add(this.lblPrompt);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx1.Location = new System.Drawing.Point(951, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(85, 114);
            this.panelEx1.TabIndex = 13;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoEllipsis = true;
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrompt.ForeColor = System.Drawing.Color.Red;
            this.lblPrompt.Location = new System.Drawing.Point(3, 45);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(0, 20);
            this.lblPrompt.TabIndex = 0;
            this.lblPrompt.Visible = false;
            this.lblPrompt.SizeChanged += new System.EventHandler(this.lblPrompt_SizeChanged);
            // 
            // pnlOnline
            // 
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlOnline.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlOnline.Controls.Add(this.lblDowlaodOper);
            this.pnlOnline.Controls.Add(this.lblOnline);
            this.pnlOnline.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlOnline.Location = new System.Drawing.Point(1036, 0);
            this.pnlOnline.Name = "pnlOnline";
            this.pnlOnline.Size = new System.Drawing.Size(85, 114);
            this.pnlOnline.TabIndex = 14;
            this.pnlOnline.Visible = false;
            // 
            // lblDowlaodOper
            // 
            this.lblDowlaodOper.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblDowlaodOper.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDowlaodOper.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblDowlaodOper.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblDowlaodOper.Image = WELRITEC.BidBond.Properties.Resources.download;
            this.lblDowlaodOper.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDowlaodOper.Location = new System.Drawing.Point(6, 39);
            this.lblDowlaodOper.Name = "lblDowlaodOper";
            this.lblDowlaodOper.Size = new System.Drawing.Size(72, 17);
            this.lblDowlaodOper.TabIndex = 2;
            this.lblDowlaodOper.Tag = "";
            this.lblDowlaodOper.Text = "下载凭证";
            this.lblDowlaodOper.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDowlaodOper.Visible = false;
            this.lblDowlaodOper.Click += new System.EventHandler(this.lblDowlaodOper_Click);
            // 
            // lblOnline
            // 
            this.lblOnline.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblOnline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOnline.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblOnline.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblOnline.Image = WELRITEC.BidBond.Properties.Resources.pay;
            this.lblOnline.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOnline.Location = new System.Drawing.Point(6, 39);
            this.lblOnline.Name = "lblOnline";
            this.lblOnline.Size = new System.Drawing.Size(72, 17);
            this.lblOnline.TabIndex = 1;
            this.lblOnline.Tag = "";
            this.lblOnline.Text = "支付";
            this.lblOnline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOnline.Click += new System.EventHandler(this.lblOnline_Click);
            // 
            // pnlBankFlow
            // 
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlBankFlow.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlBankFlow.Controls.Add(this.lbLookBankFlow);
            this.pnlBankFlow.Controls.Add(this.lblBankFlow);
            this.pnlBankFlow.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBankFlow.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.pnlBankFlow.Location = new System.Drawing.Point(1121, 0);
            this.pnlBankFlow.Name = "pnlBankFlow";
            this.pnlBankFlow.Size = new System.Drawing.Size(84, 114);
            this.pnlBankFlow.TabIndex = 12;
            this.pnlBankFlow.Visible = false;
            // 
            // lbLookBankFlow
            // 
            this.lbLookBankFlow.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lbLookBankFlow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbLookBankFlow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbLookBankFlow.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lbLookBankFlow.Image = WELRITEC.BidBond.Properties.Resources.look;
            this.lbLookBankFlow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbLookBankFlow.Location = new System.Drawing.Point(5, 39);
            this.lbLookBankFlow.Name = "lbLookBankFlow";
            this.lbLookBankFlow.Size = new System.Drawing.Size(72, 17);
            this.lbLookBankFlow.TabIndex = 2;
            this.lbLookBankFlow.Tag = "";
            this.lbLookBankFlow.Text = "查看回执";
            this.lbLookBankFlow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbLookBankFlow.Visible = false;
            this.lbLookBankFlow.Click += new System.EventHandler(this.lblDowlaodOper_Click);
            // 
            // lblBankFlow
            // 
            this.lblBankFlow.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblBankFlow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBankFlow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblBankFlow.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblBankFlow.Image = WELRITEC.BidBond.Properties.Resources.pay;
            this.lblBankFlow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBankFlow.Location = new System.Drawing.Point(6, 39);
            this.lblBankFlow.Name = "lblBankFlow";
            this.lblBankFlow.Size = new System.Drawing.Size(71, 17);
            this.lblBankFlow.TabIndex = 1;
            this.lblBankFlow.Text = "关联流水";
            this.lblBankFlow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBankFlow.Click += new System.EventHandler(this.lblBankFlow_Click);
            // 
            // pnlPay
            // 
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.pnlPay.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlPay.Controls.Add(this.lblPay);
            this.pnlPay.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPay.Location = new System.Drawing.Point(1205, 0);
            this.pnlPay.Name = "pnlPay";
            this.pnlPay.Size = new System.Drawing.Size(85, 114);
            this.pnlPay.TabIndex = 10;
            this.pnlPay.Visible = false;
            // 
            // lblPay
            // 
            this.lblPay.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPay.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblPay.Image = WELRITEC.BidBond.Properties.Resources.pay;
            this.lblPay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPay.Location = new System.Drawing.Point(6, 39);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(72, 17);
            this.lblPay.TabIndex = 1;
            this.lblPay.Text = "支付";
            this.lblPay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPay.Click += new System.EventHandler(this.lblPay_Click);
            // 
            // pnlCert
            // 
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlCert.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlCert.Controls.Add(this.lblOper);
            this.pnlCert.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCert.Location = new System.Drawing.Point(1290, 0);
            this.pnlCert.Name = "pnlCert";
            this.pnlCert.Size = new System.Drawing.Size(85, 114);
            this.pnlCert.TabIndex = 6;
            this.pnlCert.Visible = false;
            // 
            // lblOper
            // 
            this.lblOper.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblOper.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOper.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblOper.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblOper.Image = WELRITEC.BidBond.Properties.Resources.upPingZheng;
            this.lblOper.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOper.Location = new System.Drawing.Point(6, 39);
            this.lblOper.Name = "lblOper";
            this.lblOper.Size = new System.Drawing.Size(72, 17);
            this.lblOper.TabIndex = 1;
            this.lblOper.Text = "上传凭证";
            this.lblOper.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOper.Click += new System.EventHandler(this.lblOper_Click);
            // 
            // pnlGuaranteeCert
            // 
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.pnlGuaranteeCert.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlGuaranteeCert.Controls.Add(this.lblGuaranteeTip);
            this.pnlGuaranteeCert.Controls.Add(this.lblApplyGuaranteeCert);
            this.pnlGuaranteeCert.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlGuaranteeCert.Location = new System.Drawing.Point(1375, 0);
            this.pnlGuaranteeCert.Name = "pnlGuaranteeCert";
            this.pnlGuaranteeCert.Size = new System.Drawing.Size(107, 114);
            this.pnlGuaranteeCert.TabIndex = 7;
            this.pnlGuaranteeCert.Visible = false;
            this.pnlGuaranteeCert.VisibleChanged += new System.EventHandler(this.pnlGuaranteeCert_VisibleChanged);
            // 
            // lblGuaranteeTip
            // 
            this.lblGuaranteeTip.AutoEllipsis = true;
            this.lblGuaranteeTip.ForeColor = System.Drawing.Color.FromArgb(252, 162, 0);
            this.lblGuaranteeTip.Location = new System.Drawing.Point(5, 60);
            this.lblGuaranteeTip.Name = "lblGuaranteeTip";
            this.lblGuaranteeTip.Size = new System.Drawing.Size(98, 49);
            this.lblGuaranteeTip.TabIndex = 2;
            this.toolTip1.SetToolTip(this.lblGuaranteeTip, "点击复制");
            this.lblGuaranteeTip.Visible = false;
            this.lblGuaranteeTip.Click += new System.EventHandler(this.lblGuaranteeTip_Click);
            // 
            // lblApplyGuaranteeCert
            // 
            this.lblApplyGuaranteeCert.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblApplyGuaranteeCert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblApplyGuaranteeCert.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblApplyGuaranteeCert.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblApplyGuaranteeCert.Image = WELRITEC.BidBond.Properties.Resources.payInfo;
            this.lblApplyGuaranteeCert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblApplyGuaranteeCert.Location = new System.Drawing.Point(6, 39);
            this.lblApplyGuaranteeCert.Name = "lblApplyGuaranteeCert";
            this.lblApplyGuaranteeCert.Size = new System.Drawing.Size(72, 17);
            this.lblApplyGuaranteeCert.TabIndex = 1;
            this.lblApplyGuaranteeCert.Text = "电子保函";
            this.lblApplyGuaranteeCert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblApplyGuaranteeCert.Click += new System.EventHandler(this.lblApplyGuaranteeCert_Click);
            // 
            // pnlDownLoadGuaranteeCertInvoice
            // 
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlDownLoadGuaranteeCertInvoice.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlDownLoadGuaranteeCertInvoice.Controls.Add(this.lblDownLoadGuaranteeCertInvoice);
            this.pnlDownLoadGuaranteeCertInvoice.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDownLoadGuaranteeCertInvoice.Location = new System.Drawing.Point(1482, 0);
            this.pnlDownLoadGuaranteeCertInvoice.Name = "pnlDownLoadGuaranteeCertInvoice";
            this.pnlDownLoadGuaranteeCertInvoice.Size = new System.Drawing.Size(85, 114);
            this.pnlDownLoadGuaranteeCertInvoice.TabIndex = 15;
            this.pnlDownLoadGuaranteeCertInvoice.Visible = false;
            // 
            // lblDownLoadGuaranteeCertInvoice
            // 
            this.lblDownLoadGuaranteeCertInvoice.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblDownLoadGuaranteeCertInvoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownLoadGuaranteeCertInvoice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblDownLoadGuaranteeCertInvoice.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblDownLoadGuaranteeCertInvoice.Image = WELRITEC.BidBond.Properties.Resources.download;
            this.lblDownLoadGuaranteeCertInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDownLoadGuaranteeCertInvoice.Location = new System.Drawing.Point(6, 39);
            this.lblDownLoadGuaranteeCertInvoice.Name = "lblDownLoadGuaranteeCertInvoice";
            this.lblDownLoadGuaranteeCertInvoice.Size = new System.Drawing.Size(72, 17);
            this.lblDownLoadGuaranteeCertInvoice.TabIndex = 1;
            this.lblDownLoadGuaranteeCertInvoice.Text = "保函开票";
            this.lblDownLoadGuaranteeCertInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDownLoadGuaranteeCertInvoice.Click += new System.EventHandler(this.lblDownLoadGuaranteeCertInvoice_Click);
            // 
            // pnlPayStatus
            // 
            tBorderRenderStyle20.LineWidth = 1F;
            tBorderRenderStyle20.ShowBottomLine = false;
            tBorderRenderStyle20.ShowLeftLine = false;
            tBorderRenderStyle20.ShowRightLine = false;
            tBorderRenderStyle20.ShowTopLine = false;
            this.pnlPayStatus.BorderRenderStyle = tBorderRenderStyle20;
            this.pnlPayStatus.Controls.Add(this.lblPayStatus);
            this.pnlPayStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPayStatus.Location = new System.Drawing.Point(0, 0);
            this.pnlPayStatus.Name = "pnlPayStatus";
            this.pnlPayStatus.Size = new System.Drawing.Size(78, 114);
            this.pnlPayStatus.TabIndex = 1;
            // 
            // lblPayStatus
            // 
            this.lblPayStatus.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPayStatus.AutoSize = true;
            this.lblPayStatus.BackColor = System.Drawing.Color.FromArgb(73, 172, 30);
            this.lblPayStatus.BorderColor = System.Drawing.Color.FromArgb(73, 172, 30);
            this.lblPayStatus.ForeColor = System.Drawing.Color.White;
            this.lblPayStatus.Location = new System.Drawing.Point(12, 49);
            this.lblPayStatus.Name = "lblPayStatus";
            this.lblPayStatus.Radius = 0;
            this.lblPayStatus.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblPayStatus.Size = new System.Drawing.Size(44, 17);
            this.lblPayStatus.TabIndex = 2;
            this.lblPayStatus.Text = "已支付";
            this.lblPayStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmsUrl
            // 
            this.cmsUrl.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsUrl.Name = "cmsHasReceive";
            this.cmsUrl.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsUrl.Size = new System.Drawing.Size(61, 4);
            // 
            // lblTransferTypeTip
            // 
            this.lblTransferTypeTip.AutoEllipsis = true;
            this.lblTransferTypeTip.ForeColor = System.Drawing.Color.Red;
            this.lblTransferTypeTip.Location = new System.Drawing.Point(3, 61);
            this.lblTransferTypeTip.Name = "lblTransferTypeTip";
            this.lblTransferTypeTip.Size = new System.Drawing.Size(146, 49);
            this.lblTransferTypeTip.TabIndex = 3;
            this.lblTransferTypeTip.Visible = false;
            // 
            // cdPay
            // 
            this.cdPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cdPay.Location = new System.Drawing.Point(0, 35);
            this.cdPay.Name = "cdPay";
            this.cdPay.Size = new System.Drawing.Size(124, 24);
            this.cdPay.TabIndex = 0;
            // 
            // CtrlBidBondItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBidBondItem";
            this.Size = new System.Drawing.Size(1583, 115);
            this.SizeChanged += new System.EventHandler(this.CtrlBidBondItem_SizeChanged);
            this.pnlMain.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlBankLineNumber.ResumeLayout(false);
            this.panelBankName.ResumeLayout(false);
            this.panelAccountInfo.ResumeLayout(false);
            this.panelAccountName.ResumeLayout(false);
            this.panelName.ResumeLayout(false);
            this.pnlAccountInfo.ResumeLayout(false);
            this.pnlAccountInfo.PerformLayout();
            this.pnlPrice.ResumeLayout(false);
            this.pnlPrice.PerformLayout();
            this.pnlPayTime.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.pnlTransferType.ResumeLayout(false);
            this.pnlTransferType.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlOnline.ResumeLayout(false);
            this.pnlBankFlow.ResumeLayout(false);
            this.pnlPay.ResumeLayout(false);
            this.pnlCert.ResumeLayout(false);
            this.pnlGuaranteeCert.ResumeLayout(false);
            this.pnlDownLoadGuaranteeCertInvoice.ResumeLayout(false);
            this.pnlPayStatus.ResumeLayout(false);
            this.pnlPayStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlPayStatus;
        private Comm.Controls.VCL.PanelEx pnlPayTime;
        private Comm.Controls.VCL.PanelEx pnlCert;
        private System.Windows.Forms.Label lblOper;
        private Comm.Controls.VCL.PanelEx pnlTransferType;
        private System.Windows.Forms.Label lblTransferType;
        private Comm.Controls.VCL.PanelEx pnlTime;
        private System.Windows.Forms.Label lblDeadLine;
        private System.Windows.Forms.Label label8;
        private Comm.Controls.VCL.PanelEx pnlPrice;
        private System.Windows.Forms.Label lblPrice;
        private Comm.Controls.VCL.LabelRound lblPayStatus;
        private System.Windows.Forms.Label lblPayTime;
        private Comm.Controls.VCL.PanelEx pnlGuaranteeCert;
        private System.Windows.Forms.Label lblApplyGuaranteeCert;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelEx pnlPay;
        private System.Windows.Forms.Label lblPay;
        private Comm.Controls.VCL.PanelEx pnlContent;
        private Comm.Controls.VCL.PanelEx panelAccountName;
        private System.Windows.Forms.Label lblAccountName;
        private Comm.Controls.VCL.PanelEx panelBankName;
        private System.Windows.Forms.Label lblBankName;
        private Comm.Controls.VCL.PanelEx panelAccountInfo;
        private System.Windows.Forms.Label lblAccountInfo;
        private Comm.Controls.VCL.PanelEx panelName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblAccountGenerate;
        private Comm.Controls.VCL.PanelEx pnlAccountInfo;
        private System.Windows.Forms.Label lblCopy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx pnlBankFlow;
        private System.Windows.Forms.Label lblBankFlow;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlOnline;
        private System.Windows.Forms.Label lblOnline;
        private System.Windows.Forms.Label lblDowlaodOper;
        private System.Windows.Forms.Label lbLookBankFlow;
        private System.Windows.Forms.ContextMenuStrip cmsUrl;
        private Comm.Controls.VCL.PanelEx pnlBankLineNumber;
        private System.Windows.Forms.Label lblBankLineNumber;
        private CtrlCountTimeItem cdPay;
        private System.Windows.Forms.Label lblBailPriceMsg;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblGuaranteeTip;
        private Comm.Controls.VCL.PanelEx pnlDownLoadGuaranteeCertInvoice;
        private System.Windows.Forms.Label lblDownLoadGuaranteeCertInvoice;
        private System.Windows.Forms.Label lblTransferTypeTip;
    }
}
