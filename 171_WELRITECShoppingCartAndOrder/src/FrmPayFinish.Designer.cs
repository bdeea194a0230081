namespace WELRITEC.ShoppingCartAndOrder
{
    partial class FrmPayFinish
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPayFinish));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbltel = new System.Windows.Forms.Label();
            this.lblLinkman = new System.Windows.Forms.Label();
            this.panelBidLoading = new System.Windows.Forms.Panel();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblPayMode = new System.Windows.Forms.Label();
            this.lblDowload = new Comm.Controls.VCL.LabelRound();
            this.pnlAddAttachment = new Comm.Controls.VCL.PanelEx();
            this.lblExamine = new System.Windows.Forms.Label();
            this.lblAgin = new Comm.Controls.VCL.LabelRound();
            this.lblWaringInfo = new System.Windows.Forms.Label();
            this.lblVPayStatus = new System.Windows.Forms.Label();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblInvoiceType = new System.Windows.Forms.Label();
            this.lblTaxNo = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lablePayMode = new System.Windows.Forms.Label();
            this.lblPayTime = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblCreateTime = new System.Windows.Forms.Label();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanelGroups = new System.Windows.Forms.FlowLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.headerFormatStyle2 = new ObjectListViewEx.HeaderFormatStyle();
            this.lblMore = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblContentTel = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlStauts = new Comm.Controls.VCL.PanelEx();
            this.lblFuZhi = new Comm.Controls.VCL.LabelRound();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlInvoce = new Comm.Controls.VCL.PanelEx();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblTaxNo2 = new System.Windows.Forms.Label();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.lblRegisteTel = new System.Windows.Forms.Label();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblMailInfo = new System.Windows.Forms.Label();
            this.lblBank = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panelBidLoading.SuspendLayout();
            this.pnlAddAttachment.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlStauts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlInvoce.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.pnlTop.Controls.Add(this.picClose);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(1, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1016, 30);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = WELRITEC.ShoppingCartAndOrder.Properties.Resources.close_01;
            this.picClose.Location = new System.Drawing.Point(984, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 5;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(1, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = " 订单详情";
            // 
            // lbltel
            // 
            this.lbltel.AutoSize = true;
            this.lbltel.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbltel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbltel.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lbltel.Location = new System.Drawing.Point(276, 21);
            this.lbltel.Name = "lbltel";
            this.lbltel.Size = new System.Drawing.Size(79, 19);
            this.lbltel.TabIndex = 52;
            this.lbltel.Text = "联系电话：";
            // 
            // lblLinkman
            // 
            this.lblLinkman.AutoSize = true;
            this.lblLinkman.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkman.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblLinkman.Location = new System.Drawing.Point(20, 21);
            this.lblLinkman.Name = "lblLinkman";
            this.lblLinkman.Size = new System.Drawing.Size(65, 19);
            this.lblLinkman.TabIndex = 51;
            this.lblLinkman.Text = "联系人：";
            // 
            // panelBidLoading
            // 
            this.panelBidLoading.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.panelBidLoading.Controls.Add(this.lblRemainingTime);
            this.panelBidLoading.Controls.Add(this.lblSpeed);
            this.panelBidLoading.Controls.Add(this.lblFileSize);
            this.panelBidLoading.Controls.Add(this.lblDes);
            this.panelBidLoading.Controls.Add(this.progressBar);
            this.panelBidLoading.Location = new System.Drawing.Point(235, 264);
            this.panelBidLoading.Name = "panelBidLoading";
            this.panelBidLoading.Size = new System.Drawing.Size(547, 126);
            this.panelBidLoading.TabIndex = 175;
            this.panelBidLoading.Visible = false;
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingTime.AutoEllipsis = true;
            this.lblRemainingTime.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(381, 87);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(140, 14);
            this.lblRemainingTime.TabIndex = 25;
            this.lblRemainingTime.Text = "剩余时间：";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(205, 87);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(68, 17);
            this.lblSpeed.TabIndex = 25;
            this.lblSpeed.Text = "下载速度：";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileSize.ForeColor = System.Drawing.Color.White;
            this.lblFileSize.Location = new System.Drawing.Point(22, 87);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(68, 17);
            this.lblFileSize.TabIndex = 24;
            this.lblFileSize.Text = "文件大小：";
            // 
            // lblDes
            // 
            this.lblDes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDes.AutoEllipsis = true;
            this.lblDes.BackColor = System.Drawing.Color.Transparent;
            this.lblDes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDes.ForeColor = System.Drawing.Color.White;
            this.lblDes.Location = new System.Drawing.Point(21, 34);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(500, 14);
            this.lblDes.TabIndex = 23;
            this.lblDes.Text = "正在下载文件...";
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBar.Location = new System.Drawing.Point(24, 64);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(497, 10);
            this.progressBar.TabIndex = 22;
            // 
            // lblPayMode
            // 
            this.lblPayMode.AutoSize = true;
            this.lblPayMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPayMode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayMode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPayMode.Location = new System.Drawing.Point(105, 16);
            this.lblPayMode.Name = "lblPayMode";
            this.lblPayMode.Size = new System.Drawing.Size(0, 20);
            this.lblPayMode.TabIndex = 166;
            this.lblPayMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDowload
            // 
            this.lblDowload.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblDowload.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblDowload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDowload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDowload.ForeColor = System.Drawing.Color.White;
            this.lblDowload.Location = new System.Drawing.Point(190, 83);
            this.lblDowload.Name = "lblDowload";
            this.lblDowload.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblDowload.Size = new System.Drawing.Size(70, 26);
            this.lblDowload.TabIndex = 165;
            this.lblDowload.Text = "下载发票";
            this.lblDowload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDowload.Click += new System.EventHandler(this.lblDowload_Click);
            // 
            // pnlAddAttachment
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlAddAttachment.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlAddAttachment.Controls.Add(this.lblExamine);
            this.pnlAddAttachment.Controls.Add(this.lblAgin);
            this.pnlAddAttachment.Controls.Add(this.lblWaringInfo);
            this.pnlAddAttachment.Controls.Add(this.lblVPayStatus);
            this.pnlAddAttachment.Location = new System.Drawing.Point(90, 35);
            this.pnlAddAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAddAttachment.Name = "pnlAddAttachment";
            this.pnlAddAttachment.Size = new System.Drawing.Size(220, 87);
            this.pnlAddAttachment.TabIndex = 165;
            // 
            // lblExamine
            // 
            this.lblExamine.AutoSize = true;
            this.lblExamine.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblExamine.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
            this.lblExamine.Location = new System.Drawing.Point(63, 26);
            this.lblExamine.Name = "lblExamine";
            this.lblExamine.Size = new System.Drawing.Size(93, 34);
            this.lblExamine.TabIndex = 51;
            this.lblExamine.Text = "审核中";
            this.lblExamine.Visible = false;
            // 
            // lblAgin
            // 
            this.lblAgin.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblAgin.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblAgin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAgin.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgin.ForeColor = System.Drawing.Color.White;
            this.lblAgin.Location = new System.Drawing.Point(74, 59);
            this.lblAgin.Name = "lblAgin";
            this.lblAgin.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAgin.Size = new System.Drawing.Size(70, 26);
            this.lblAgin.TabIndex = 165;
            this.lblAgin.Text = "重新下单";
            this.lblAgin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAgin.Visible = false;
            this.lblAgin.Click += new System.EventHandler(this.lblAgin_Click);
            // 
            // lblWaringInfo
            // 
            this.lblWaringInfo.AutoSize = true;
            this.lblWaringInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWaringInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblWaringInfo.ForeColor = System.Drawing.Color.Red;
            this.lblWaringInfo.Location = new System.Drawing.Point(39, 35);
            this.lblWaringInfo.Name = "lblWaringInfo";
            this.lblWaringInfo.Size = new System.Drawing.Size(140, 17);
            this.lblWaringInfo.TabIndex = 164;
            this.lblWaringInfo.Text = "凭证金额与购买商品不符";
            this.lblWaringInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWaringInfo.Visible = false;
            // 
            // lblVPayStatus
            // 
            this.lblVPayStatus.AutoSize = true;
            this.lblVPayStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblVPayStatus.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblVPayStatus.ForeColor = System.Drawing.Color.Red;
            this.lblVPayStatus.Location = new System.Drawing.Point(50, 10);
            this.lblVPayStatus.Name = "lblVPayStatus";
            this.lblVPayStatus.Size = new System.Drawing.Size(120, 25);
            this.lblVPayStatus.TabIndex = 164;
            this.lblVPayStatus.Text = "凭证审核失败";
            this.lblVPayStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVPayStatus.Visible = false;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlLoading.BackColor = System.Drawing.Color.DimGray;
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(308, 300);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(400, 98);
            this.pnlLoading.TabIndex = 163;
            this.pnlLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(129, 35);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(130, 20);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "正在加载订单信息...";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(231, 234, 238);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(400, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1, 125);
            this.flowLayoutPanel1.TabIndex = 156;
            // 
            // lblInvoiceType
            // 
            this.lblInvoiceType.AutoSize = true;
            this.lblInvoiceType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblInvoiceType.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblInvoiceType.Location = new System.Drawing.Point(104, 85);
            this.lblInvoiceType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblInvoiceType.Name = "lblInvoiceType";
            this.lblInvoiceType.Size = new System.Drawing.Size(0, 20);
            this.lblInvoiceType.TabIndex = 155;
            this.lblInvoiceType.SizeChanged += new System.EventHandler(this.lblInvoiceType_SizeChanged);
            // 
            // lblTaxNo
            // 
            this.lblTaxNo.AutoEllipsis = true;
            this.lblTaxNo.AutoSize = true;
            this.lblTaxNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTaxNo.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTaxNo.Location = new System.Drawing.Point(354, 123);
            this.lblTaxNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTaxNo.Name = "lblTaxNo";
            this.lblTaxNo.Size = new System.Drawing.Size(80, 17);
            this.lblTaxNo.TabIndex = 148;
            this.lblTaxNo.Text = "纳税识别号：";
            this.lblTaxNo.SizeChanged += new System.EventHandler(this.lblTaxNo_SizeChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTitle.Location = new System.Drawing.Point(44, 123);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(250, 20);
            this.lblTitle.TabIndex = 147;
            this.lblTitle.Text = "发票抬头：";
            // 
            // lablePayMode
            // 
            this.lablePayMode.AutoSize = true;
            this.lablePayMode.BackColor = System.Drawing.Color.Transparent;
            this.lablePayMode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lablePayMode.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lablePayMode.Location = new System.Drawing.Point(20, 16);
            this.lablePayMode.Name = "lablePayMode";
            this.lablePayMode.Size = new System.Drawing.Size(79, 19);
            this.lablePayMode.TabIndex = 54;
            this.lablePayMode.Text = "支付方式：";
            // 
            // lblPayTime
            // 
            this.lblPayTime.AutoSize = true;
            this.lblPayTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayTime.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPayTime.Location = new System.Drawing.Point(756, 87);
            this.lblPayTime.Name = "lblPayTime";
            this.lblPayTime.Size = new System.Drawing.Size(0, 20);
            this.lblPayTime.TabIndex = 51;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label10.Location = new System.Drawing.Point(788, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 20);
            this.label10.TabIndex = 51;
            this.label10.Text = "完成支付";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.label12.Location = new System.Drawing.Point(556, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(253, 20);
            this.label12.TabIndex = 51;
            this.label12.Text = "--------------------------------------->\r\n";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label9.Location = new System.Drawing.Point(515, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 20);
            this.label9.TabIndex = 51;
            this.label9.Text = "创建订单";
            // 
            // lblCreateTime
            // 
            this.lblCreateTime.AutoSize = true;
            this.lblCreateTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCreateTime.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblCreateTime.Location = new System.Drawing.Point(481, 87);
            this.lblCreateTime.Name = "lblCreateTime";
            this.lblCreateTime.Size = new System.Drawing.Size(0, 20);
            this.lblCreateTime.TabIndex = 51;
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.AutoSize = true;
            this.lblOrderNo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblOrderNo.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblOrderNo.Location = new System.Drawing.Point(20, 15);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Size = new System.Drawing.Size(65, 19);
            this.lblOrderNo.TabIndex = 51;
            this.lblOrderNo.Text = "订单号：";
            this.lblOrderNo.SizeChanged += new System.EventHandler(this.lblOrderNo_SizeChanged);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.pnlMain.Controls.Add(this.panelEx7);
            this.pnlMain.Controls.Add(this.panelEx6);
            this.pnlMain.Controls.Add(this.panelEx3);
            this.pnlMain.Controls.Add(this.panelEx4);
            this.pnlMain.Controls.Add(this.panelEx2);
            this.pnlMain.Controls.Add(this.panelEx1);
            this.pnlMain.Controls.Add(this.pnlStauts);
            this.pnlMain.Controls.Add(this.panelBidLoading);
            this.pnlMain.Controls.Add(this.pnlLoading);
            this.pnlMain.Controls.Add(this.pnlInvoce);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 30);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(12);
            this.pnlMain.Size = new System.Drawing.Size(1016, 699);
            this.pnlMain.TabIndex = 56;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx7.Controls.Add(this.panel2);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.Location = new System.Drawing.Point(12, 403);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(992, 284);
            this.panelEx7.TabIndex = 177;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowLayoutPanelGroups);
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(992, 284);
            this.panel2.TabIndex = 56;
            // 
            // flowLayoutPanelGroups
            // 
            this.flowLayoutPanelGroups.AutoScroll = true;
            this.flowLayoutPanelGroups.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelGroups.Location = new System.Drawing.Point(0, 27);
            this.flowLayoutPanelGroups.Name = "flowLayoutPanelGroups";
            this.flowLayoutPanelGroups.Size = new System.Drawing.Size(992, 257);
            this.flowLayoutPanelGroups.TabIndex = 5;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Controls.Add(this.label4);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(992, 27);
            this.panel9.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label4.Location = new System.Drawing.Point(18, 7);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 19);
            this.label4.TabIndex = 122;
            this.label4.Text = "商品信息";
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(12, 391);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(992, 12);
            this.panelEx6.TabIndex = 176;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx3.Controls.Add(this.lblMore);
            this.panelEx3.Controls.Add(this.label7);
            this.panelEx3.Controls.Add(this.lblAmount);
            this.panelEx3.Controls.Add(this.lblPayMode);
            this.panelEx3.Controls.Add(this.label5);
            this.panelEx3.Controls.Add(this.lblDowload);
            this.panelEx3.Controls.Add(this.lblTaxNo);
            this.panelEx3.Controls.Add(this.lablePayMode);
            this.panelEx3.Controls.Add(this.lblTitle);
            this.panelEx3.Controls.Add(this.lblInvoiceType);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(12, 231);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(992, 160);
            this.panelEx3.TabIndex = 61;
            // 
            // headerFormatStyle2
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle2.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Pressed = headerStateStyle3;
            // 
            // lblMore
            // 
            this.lblMore.AutoEllipsis = true;
            this.lblMore.BackColor = System.Drawing.Color.White;
            this.lblMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMore.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblMore.Image = WELRITEC.ShoppingCartAndOrder.Properties.Resources.组2;
            this.lblMore.Location = new System.Drawing.Point(608, 123);
            this.lblMore.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMore.Name = "lblMore";
            this.lblMore.Size = new System.Drawing.Size(46, 19);
            this.lblMore.TabIndex = 167;
            this.lblMore.MouseEnter += new System.EventHandler(this.lblMore_MouseEnter);
            this.lblMore.MouseLeave += new System.EventHandler(this.lblMore_MouseLeave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label7.Location = new System.Drawing.Point(20, 86);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 19);
            this.label7.TabIndex = 55;
            this.label7.Text = "发票信息：";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAmount.ForeColor = System.Drawing.Color.Red;
            this.lblAmount.Location = new System.Drawing.Point(105, 51);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(0, 19);
            this.lblAmount.TabIndex = 166;
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label5.Location = new System.Drawing.Point(20, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 19);
            this.label5.TabIndex = 55;
            this.label5.Text = "支付金额：";
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(12, 219);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(992, 12);
            this.panelEx4.TabIndex = 60;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx2.Controls.Add(this.lblContentTel);
            this.panelEx2.Controls.Add(this.lblContent);
            this.panelEx2.Controls.Add(this.lbltel);
            this.panelEx2.Controls.Add(this.lblLinkman);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(12, 159);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(992, 60);
            this.panelEx2.TabIndex = 59;
            // 
            // lblContentTel
            // 
            this.lblContentTel.AutoSize = true;
            this.lblContentTel.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContentTel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblContentTel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblContentTel.Location = new System.Drawing.Point(361, 20);
            this.lblContentTel.Name = "lblContentTel";
            this.lblContentTel.Size = new System.Drawing.Size(0, 20);
            this.lblContentTel.TabIndex = 168;
            this.lblContentTel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContent.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblContent.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblContent.Location = new System.Drawing.Point(91, 20);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(0, 20);
            this.lblContent.TabIndex = 167;
            this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(12, 147);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(992, 12);
            this.panelEx1.TabIndex = 58;
            // 
            // pnlStauts
            // 
            this.pnlStauts.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlStauts.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlStauts.Controls.Add(this.lblFuZhi);
            this.pnlStauts.Controls.Add(this.flowLayoutPanel1);
            this.pnlStauts.Controls.Add(this.lblOrderNo);
            this.pnlStauts.Controls.Add(this.pnlAddAttachment);
            this.pnlStauts.Controls.Add(this.lblCreateTime);
            this.pnlStauts.Controls.Add(this.label9);
            this.pnlStauts.Controls.Add(this.pictureBox2);
            this.pnlStauts.Controls.Add(this.label12);
            this.pnlStauts.Controls.Add(this.pictureBox1);
            this.pnlStauts.Controls.Add(this.label10);
            this.pnlStauts.Controls.Add(this.lblPayTime);
            this.pnlStauts.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStauts.Location = new System.Drawing.Point(12, 12);
            this.pnlStauts.Name = "pnlStauts";
            this.pnlStauts.Size = new System.Drawing.Size(992, 135);
            this.pnlStauts.TabIndex = 57;
            // 
            // lblFuZhi
            // 
            this.lblFuZhi.AutoSize = true;
            this.lblFuZhi.BorderColor = System.Drawing.Color.White;
            this.lblFuZhi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFuZhi.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFuZhi.ForeColor = System.Drawing.Color.FromArgb(0, 157, 217);
            this.lblFuZhi.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblFuZhi.Location = new System.Drawing.Point(212, 15);
            this.lblFuZhi.Name = "lblFuZhi";
            this.lblFuZhi.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblFuZhi.Size = new System.Drawing.Size(37, 19);
            this.lblFuZhi.TabIndex = 0;
            this.lblFuZhi.Text = "复制";
            this.lblFuZhi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblFuZhi.Click += new System.EventHandler(this.lblFuZhi_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = WELRITEC.ShoppingCartAndOrder.Properties.Resources.ShenHe;
            this.pictureBox2.Location = new System.Drawing.Point(806, 13);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 25);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 57;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = WELRITEC.ShoppingCartAndOrder.Properties.Resources.order;
            this.pictureBox1.Location = new System.Drawing.Point(534, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 25);
            this.pictureBox1.TabIndex = 57;
            this.pictureBox1.TabStop = false;
            // 
            // pnlInvoce
            // 
            this.pnlInvoce.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle9.LineWidth = 1F;
            this.pnlInvoce.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlInvoce.Controls.Add(this.lblAddress);
            this.pnlInvoce.Controls.Add(this.lblTaxNo2);
            this.pnlInvoce.Controls.Add(this.lblTitle2);
            this.pnlInvoce.Controls.Add(this.lblRegisteTel);
            this.pnlInvoce.Controls.Add(this.lblAccount);
            this.pnlInvoce.Controls.Add(this.lblMailInfo);
            this.pnlInvoce.Controls.Add(this.lblBank);
            this.pnlInvoce.ForeColor = System.Drawing.Color.Black;
            this.pnlInvoce.Location = new System.Drawing.Point(17, 223);
            this.pnlInvoce.Margin = new System.Windows.Forms.Padding(0);
            this.pnlInvoce.Name = "pnlInvoce";
            this.pnlInvoce.Padding = new System.Windows.Forms.Padding(1);
            this.pnlInvoce.Size = new System.Drawing.Size(650, 131);
            this.pnlInvoce.TabIndex = 170;
            this.pnlInvoce.Visible = false;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoEllipsis = true;
            this.lblAddress.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            this.lblAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddress.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAddress.Location = new System.Drawing.Point(8, 42);
            this.lblAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(370, 19);
            this.lblAddress.TabIndex = 154;
            this.lblAddress.Text = "注册地址：";
            // 
            // lblTaxNo2
            // 
            this.lblTaxNo2.AutoEllipsis = true;
            this.lblTaxNo2.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            this.lblTaxNo2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTaxNo2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTaxNo2.Location = new System.Drawing.Point(379, 8);
            this.lblTaxNo2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTaxNo2.Name = "lblTaxNo2";
            this.lblTaxNo2.Size = new System.Drawing.Size(265, 20);
            this.lblTaxNo2.TabIndex = 148;
            this.lblTaxNo2.Text = "纳税人识别号：";
            // 
            // lblTitle2
            // 
            this.lblTitle2.AutoEllipsis = true;
            this.lblTitle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            this.lblTitle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTitle2.Location = new System.Drawing.Point(8, 8);
            this.lblTitle2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(370, 20);
            this.lblTitle2.TabIndex = 147;
            this.lblTitle2.Text = "发票抬头：发票抬头发票抬头发票抬头发票抬头发票抬头发票抬头发票抬头发票抬头";
            // 
            // lblRegisteTel
            // 
            this.lblRegisteTel.AutoEllipsis = true;
            this.lblRegisteTel.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            this.lblRegisteTel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRegisteTel.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRegisteTel.Location = new System.Drawing.Point(403, 42);
            this.lblRegisteTel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRegisteTel.Name = "lblRegisteTel";
            this.lblRegisteTel.Size = new System.Drawing.Size(242, 19);
            this.lblRegisteTel.TabIndex = 151;
            this.lblRegisteTel.Text = "注册电话：";
            // 
            // lblAccount
            // 
            this.lblAccount.AutoEllipsis = true;
            this.lblAccount.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            this.lblAccount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAccount.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAccount.Location = new System.Drawing.Point(403, 73);
            this.lblAccount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(242, 19);
            this.lblAccount.TabIndex = 152;
            this.lblAccount.Text = "银行账户：";
            // 
            // lblMailInfo
            // 
            this.lblMailInfo.AutoEllipsis = true;
            this.lblMailInfo.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            this.lblMailInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMailInfo.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblMailInfo.Location = new System.Drawing.Point(8, 104);
            this.lblMailInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMailInfo.Name = "lblMailInfo";
            this.lblMailInfo.Size = new System.Drawing.Size(370, 19);
            this.lblMailInfo.TabIndex = 153;
            this.lblMailInfo.Text = "发票邮寄地址：";
            // 
            // lblBank
            // 
            this.lblBank.AutoEllipsis = true;
            this.lblBank.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            this.lblBank.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBank.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblBank.Location = new System.Drawing.Point(8, 73);
            this.lblBank.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(370, 19);
            this.lblBank.TabIndex = 153;
            this.lblBank.Text = "开户银行：";
            // 
            // FrmPayFinish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1018, 730);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmPayFinish";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "结算页面";
            this.Load += new System.EventHandler(this.FrmPayInfo_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panelBidLoading.ResumeLayout(false);
            this.panelBidLoading.PerformLayout();
            this.pnlAddAttachment.ResumeLayout(false);
            this.pnlAddAttachment.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlStauts.ResumeLayout(false);
            this.pnlStauts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlInvoce.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbltel;
        private System.Windows.Forms.Label lblLinkman;
        private System.Windows.Forms.Label lblTaxNo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lablePayMode;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelGroups;
        private System.Windows.Forms.Label lblInvoiceType;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.Label lblExamine;
        private System.Windows.Forms.Label lblPayTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblCreateTime;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Label lblWaringInfo;
        private System.Windows.Forms.Label lblVPayStatus;
        private Comm.Controls.VCL.PanelEx pnlAddAttachment;
        private Comm.Controls.VCL.LabelRound lblAgin;
        private Comm.Controls.VCL.LabelRound lblDowload;
        private System.Windows.Forms.Label lblPayMode;
        private System.Windows.Forms.Panel panelBidLoading;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.ProgressBar progressBar;
        private Comm.Controls.VCL.PanelEx pnlStauts;
        private Comm.Controls.VCL.LabelRound lblFuZhi;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblMore;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx pnlInvoce;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblTaxNo2;
        private System.Windows.Forms.Label lblTitle2;
        private System.Windows.Forms.Label lblRegisteTel;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.Label lblContentTel;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.Label lblMailInfo;
        protected internal ObjectListViewEx.HeaderFormatStyle headerFormatStyle2;
    }
}
