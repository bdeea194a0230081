namespace WELRITEC.ShoppingCartAndOrder
{
    partial class CtrlOrder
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlOrder));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picQuestion = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.lblSerio = new System.Windows.Forms.Label();
            this.ctrlSearch1 = new WELRITEC.FormBase.Controls.CtrlSearch();
            this.lblDateRange = new System.Windows.Forms.Label();
            this.pnlBlueLine = new System.Windows.Forms.Panel();
            this.lblFinishOrder = new System.Windows.Forms.Label();
            this.lblNoPayOrder = new System.Windows.Forms.Label();
            this.lblNaviAllOrder = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.fpnlOrderList = new System.Windows.Forms.FlowLayoutPanel();
            this.cmsOfDateRange = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miDateRange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPageCount = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tms20 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm30 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.ctrlPaging1 = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlInquiryCanSerch = new Comm.Controls.VCL.PanelEx();
            this.tbxEndTime = new System.Windows.Forms.DateTimePicker();
            this.tbxStartTime = new System.Windows.Forms.DateTimePicker();
            this.tbxTenderName = new System.Windows.Forms.TextBox();
            this.tbxOrderNo = new System.Windows.Forms.TextBox();
            this.lblCencel = new Comm.Controls.VCL.LabelRound();
            this.tbxTenderNo = new System.Windows.Forms.TextBox();
            this.lblSerch = new Comm.Controls.VCL.LabelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbltel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlTip = new System.Windows.Forms.Panel();
            this.picCloseTip = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQuestion)).BeginInit();
            this.panel2.SuspendLayout();
            this.cmsOfDateRange.SuspendLayout();
            this.cmsPageCount.SuspendLayout();
            this.pnlPage.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlInquiryCanSerch.SuspendLayout();
            this.pnlTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.panel1.Controls.Add(this.picQuestion);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1005, 40);
            this.panel1.TabIndex = 0;
            // 
            // picQuestion
            // 
            this.picQuestion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picQuestion.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.help;
            this.picQuestion.Location = new System.Drawing.Point(79, 13);
            this.picQuestion.Name = "picQuestion";
            this.picQuestion.Size = new System.Drawing.Size(15, 15);
            this.picQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picQuestion.TabIndex = 5;
            this.picQuestion.TabStop = false;
            this.picQuestion.Visible = false;
            this.picQuestion.Click += new System.EventHandler(this.PicQuestion_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.label1.Location = new System.Drawing.Point(17, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "我的订单";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblRefresh);
            this.panel2.Controls.Add(this.lblSerio);
            this.panel2.Controls.Add(this.ctrlSearch1);
            this.panel2.Controls.Add(this.lblDateRange);
            this.panel2.Controls.Add(this.pnlBlueLine);
            this.panel2.Controls.Add(this.lblFinishOrder);
            this.panel2.Controls.Add(this.lblNoPayOrder);
            this.panel2.Controls.Add(this.lblNaviAllOrder);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 70);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.panel2.Size = new System.Drawing.Size(1005, 40);
            this.panel2.TabIndex = 1;
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.refresh1;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(277, 12);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(52, 17);
            this.lblRefresh.TabIndex = 53;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // lblSerio
            // 
            this.lblSerio.AutoEllipsis = true;
            this.lblSerio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSerio.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSerio.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.gaojisousuo;
            this.lblSerio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSerio.Location = new System.Drawing.Point(543, 12);
            this.lblSerio.Name = "lblSerio";
            this.lblSerio.Size = new System.Drawing.Size(73, 17);
            this.lblSerio.TabIndex = 51;
            this.lblSerio.Text = "高级查询";
            this.lblSerio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSerio.Click += new System.EventHandler(this.lblSerio_Click);
            // 
            // ctrlSearch1
            // 
            this.ctrlSearch1.BackColor = System.Drawing.Color.White;
            this.ctrlSearch1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlSearch1.Location = new System.Drawing.Point(345, 5);
            this.ctrlSearch1.Name = "ctrlSearch1";
            this.ctrlSearch1.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlSearch1.Size = new System.Drawing.Size(271, 30);
            this.ctrlSearch1.TabIndex = 52;
            // 
            // lblDateRange
            // 
            this.lblDateRange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDateRange.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDateRange.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDateRange.Image = ((System.Drawing.Image)(resources.GetObject("lblDateRange.Image")));
            this.lblDateRange.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateRange.Location = new System.Drawing.Point(871, 0);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblDateRange.Size = new System.Drawing.Size(124, 39);
            this.lblDateRange.TabIndex = 50;
            this.lblDateRange.Text = "近半年的订单";
            this.lblDateRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDateRange.Visible = false;
            this.lblDateRange.Click += new System.EventHandler(this.lblDateRange_Click);
            // 
            // pnlBlueLine
            // 
            this.pnlBlueLine.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.pnlBlueLine.Location = new System.Drawing.Point(8, 37);
            this.pnlBlueLine.Name = "pnlBlueLine";
            this.pnlBlueLine.Size = new System.Drawing.Size(70, 2);
            this.pnlBlueLine.TabIndex = 2;
            // 
            // lblFinishOrder
            // 
            this.lblFinishOrder.AutoSize = true;
            this.lblFinishOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFinishOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFinishOrder.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.lblFinishOrder.Location = new System.Drawing.Point(177, 12);
            this.lblFinishOrder.Name = "lblFinishOrder";
            this.lblFinishOrder.Size = new System.Drawing.Size(68, 17);
            this.lblFinishOrder.TabIndex = 1;
            this.lblFinishOrder.Text = "已支付订单";
            this.lblFinishOrder.Click += new System.EventHandler(this.lblNaviOrder_Click);
            // 
            // lblNoPayOrder
            // 
            this.lblNoPayOrder.AutoSize = true;
            this.lblNoPayOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNoPayOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblNoPayOrder.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.lblNoPayOrder.Location = new System.Drawing.Point(91, 12);
            this.lblNoPayOrder.Name = "lblNoPayOrder";
            this.lblNoPayOrder.Size = new System.Drawing.Size(68, 17);
            this.lblNoPayOrder.TabIndex = 1;
            this.lblNoPayOrder.Text = "未支付订单";
            this.lblNoPayOrder.Click += new System.EventHandler(this.lblNaviOrder_Click);
            // 
            // lblNaviAllOrder
            // 
            this.lblNaviAllOrder.AutoSize = true;
            this.lblNaviAllOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNaviAllOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblNaviAllOrder.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblNaviAllOrder.Location = new System.Drawing.Point(17, 12);
            this.lblNaviAllOrder.Name = "lblNaviAllOrder";
            this.lblNaviAllOrder.Size = new System.Drawing.Size(56, 17);
            this.lblNaviAllOrder.TabIndex = 1;
            this.lblNaviAllOrder.Text = "全部订单";
            this.lblNaviAllOrder.Click += new System.EventHandler(this.lblNaviOrder_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Silver;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 39);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(995, 1);
            this.panel4.TabIndex = 0;
            // 
            // fpnlOrderList
            // 
            this.fpnlOrderList.AutoScroll = true;
            this.fpnlOrderList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fpnlOrderList.Location = new System.Drawing.Point(0, 542);
            this.fpnlOrderList.Name = "fpnlOrderList";
            this.fpnlOrderList.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.fpnlOrderList.Size = new System.Drawing.Size(1005, 16);
            this.fpnlOrderList.TabIndex = 6;
            this.fpnlOrderList.Visible = false;
            this.fpnlOrderList.SizeChanged += new System.EventHandler(this.fpnlOrderList_SizeChanged);
            // 
            // cmsOfDateRange
            // 
            this.cmsOfDateRange.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsOfDateRange.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsOfDateRange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDateRange,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripMenuItem17});
            this.cmsOfDateRange.Name = "cmsOfDateRange";
            this.cmsOfDateRange.Size = new System.Drawing.Size(156, 129);
            // 
            // miDateRange
            // 
            this.miDateRange.AutoSize = false;
            this.miDateRange.Name = "miDateRange";
            this.miDateRange.Size = new System.Drawing.Size(172, 25);
            this.miDateRange.Tag = "0";
            this.miDateRange.Text = "所有订单";
            this.miDateRange.Click += new System.EventHandler(this.miDateRange_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.AutoSize = false;
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem14.Tag = "1";
            this.toolStripMenuItem14.Text = "近1个月的订单";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.miDateRange_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.AutoSize = false;
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem15.Tag = "3";
            this.toolStripMenuItem15.Text = "近3个月的订单";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.miDateRange_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.AutoSize = false;
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem16.Tag = "6";
            this.toolStripMenuItem16.Text = "近半年的订单";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.miDateRange_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.AutoSize = false;
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem17.Tag = "12";
            this.toolStripMenuItem17.Text = "近一年的订单";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.miDateRange_Click);
            // 
            // cmsPageCount
            // 
            this.cmsPageCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsPageCount.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsPageCount.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm5,
            this.tsm10,
            this.tms20,
            this.tsm30});
            this.cmsPageCount.Name = "cmsOfDateRange";
            this.cmsPageCount.Size = new System.Drawing.Size(135, 104);
            // 
            // tsm5
            // 
            this.tsm5.AutoSize = false;
            this.tsm5.Name = "tsm5";
            this.tsm5.Size = new System.Drawing.Size(172, 25);
            this.tsm5.Tag = "5";
            this.tsm5.Text = "每页 5 条";
            this.tsm5.Click += new System.EventHandler(this.pageCount_Click);
            // 
            // tsm10
            // 
            this.tsm10.AutoSize = false;
            this.tsm10.Name = "tsm10";
            this.tsm10.Size = new System.Drawing.Size(172, 25);
            this.tsm10.Tag = "10";
            this.tsm10.Text = "每页 10 条";
            this.tsm10.Click += new System.EventHandler(this.pageCount_Click);
            // 
            // tms20
            // 
            this.tms20.AutoSize = false;
            this.tms20.Name = "tms20";
            this.tms20.Size = new System.Drawing.Size(172, 25);
            this.tms20.Tag = "20";
            this.tms20.Text = "每页 20 条";
            this.tms20.Click += new System.EventHandler(this.pageCount_Click);
            // 
            // tsm30
            // 
            this.tsm30.AutoSize = false;
            this.tsm30.Name = "tsm30";
            this.tsm30.Size = new System.Drawing.Size(172, 25);
            this.tsm30.Tag = "30";
            this.tsm30.Text = "每页 30 条";
            this.tsm30.Click += new System.EventHandler(this.pageCount_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 110);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pnlMain.Size = new System.Drawing.Size(1005, 456);
            this.pnlMain.TabIndex = 165;
            // 
            // pnlPage
            // 
            this.pnlPage.BackColor = System.Drawing.Color.White;
            this.pnlPage.Controls.Add(this.ctrlPaging1);
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPage.Location = new System.Drawing.Point(705, 0);
            this.pnlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(300, 30);
            this.pnlPage.TabIndex = 3;
            this.pnlPage.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6_Paint);
            // 
            // ctrlPaging1
            // 
            this.ctrlPaging1.BackColor = System.Drawing.Color.White;
            this.ctrlPaging1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging1.Location = new System.Drawing.Point(34, 2);
            this.ctrlPaging1.Name = "ctrlPaging1";
            this.ctrlPaging1.Size = new System.Drawing.Size(256, 25);
            this.ctrlPaging1.TabIndex = 4;
            this.ctrlPaging1.SizeChanged += new System.EventHandler(this.ctrlPaging1_SizeChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.pnlPage);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 566);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1005, 30);
            this.panel3.TabIndex = 2;
            // 
            // pnlInquiryCanSerch
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlInquiryCanSerch.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlInquiryCanSerch.Controls.Add(this.tbxEndTime);
            this.pnlInquiryCanSerch.Controls.Add(this.tbxStartTime);
            this.pnlInquiryCanSerch.Controls.Add(this.tbxTenderName);
            this.pnlInquiryCanSerch.Controls.Add(this.tbxOrderNo);
            this.pnlInquiryCanSerch.Controls.Add(this.lblCencel);
            this.pnlInquiryCanSerch.Controls.Add(this.tbxTenderNo);
            this.pnlInquiryCanSerch.Controls.Add(this.lblSerch);
            this.pnlInquiryCanSerch.Controls.Add(this.label3);
            this.pnlInquiryCanSerch.Controls.Add(this.label10);
            this.pnlInquiryCanSerch.Controls.Add(this.lbltel);
            this.pnlInquiryCanSerch.Controls.Add(this.label14);
            this.pnlInquiryCanSerch.Controls.Add(this.label2);
            this.pnlInquiryCanSerch.Location = new System.Drawing.Point(546, 73);
            this.pnlInquiryCanSerch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlInquiryCanSerch.Name = "pnlInquiryCanSerch";
            this.pnlInquiryCanSerch.Size = new System.Drawing.Size(327, 220);
            this.pnlInquiryCanSerch.TabIndex = 166;
            this.pnlInquiryCanSerch.Visible = false;
            // 
            // tbxEndTime
            // 
            this.tbxEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxEndTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxEndTime.CustomFormat = "yyyy-MM-dd";
            this.tbxEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbxEndTime.Location = new System.Drawing.Point(205, 140);
            this.tbxEndTime.Name = "tbxEndTime";
            this.tbxEndTime.Size = new System.Drawing.Size(110, 23);
            this.tbxEndTime.TabIndex = 127;
            this.tbxEndTime.ValueChanged += new System.EventHandler(this.tbxEndTime_ValueChanged);
            // 
            // tbxStartTime
            // 
            this.tbxStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxStartTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxStartTime.CustomFormat = "yyyy-MM-dd";
            this.tbxStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbxStartTime.Location = new System.Drawing.Point(75, 140);
            this.tbxStartTime.Name = "tbxStartTime";
            this.tbxStartTime.Size = new System.Drawing.Size(110, 23);
            this.tbxStartTime.TabIndex = 127;
            this.tbxStartTime.ValueChanged += new System.EventHandler(this.tbxStartTime_ValueChanged);
            // 
            // tbxTenderName
            // 
            this.tbxTenderName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxTenderName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxTenderName.Location = new System.Drawing.Point(75, 55);
            this.tbxTenderName.MaxLength = 200;
            this.tbxTenderName.Multiline = true;
            this.tbxTenderName.Name = "tbxTenderName";
            this.tbxTenderName.Size = new System.Drawing.Size(240, 26);
            this.tbxTenderName.TabIndex = 2;
            // 
            // tbxOrderNo
            // 
            this.tbxOrderNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxOrderNo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxOrderNo.Location = new System.Drawing.Point(75, 11);
            this.tbxOrderNo.MaxLength = 200;
            this.tbxOrderNo.Multiline = true;
            this.tbxOrderNo.Name = "tbxOrderNo";
            this.tbxOrderNo.Size = new System.Drawing.Size(240, 26);
            this.tbxOrderNo.TabIndex = 1;
            // 
            // lblCencel
            // 
            this.lblCencel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblCencel.BackColor = System.Drawing.Color.White;
            this.lblCencel.BorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCencel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCencel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCencel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCencel.Location = new System.Drawing.Point(167, 181);
            this.lblCencel.Name = "lblCencel";
            this.lblCencel.Radius = 0;
            this.lblCencel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCencel.Size = new System.Drawing.Size(100, 30);
            this.lblCencel.TabIndex = 126;
            this.lblCencel.Text = "取消";
            this.lblCencel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCencel.Click += new System.EventHandler(this.lblCencel_Click);
            // 
            // tbxTenderNo
            // 
            this.tbxTenderNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxTenderNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxTenderNo.Location = new System.Drawing.Point(75, 96);
            this.tbxTenderNo.MaxLength = 200;
            this.tbxTenderNo.Multiline = true;
            this.tbxTenderNo.Name = "tbxTenderNo";
            this.tbxTenderNo.Size = new System.Drawing.Size(240, 26);
            this.tbxTenderNo.TabIndex = 3;
            // 
            // lblSerch
            // 
            this.lblSerch.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSerch.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSerch.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSerch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSerch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSerch.ForeColor = System.Drawing.Color.White;
            this.lblSerch.Location = new System.Drawing.Point(59, 181);
            this.lblSerch.Name = "lblSerch";
            this.lblSerch.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblSerch.Size = new System.Drawing.Size(100, 30);
            this.lblSerch.TabIndex = 125;
            this.lblSerch.Text = "搜索";
            this.lblSerch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSerch.Click += new System.EventHandler(this.lblSerch_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label3.Location = new System.Drawing.Point(188, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 17);
            this.label3.TabIndex = 107;
            this.label3.Text = "-";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label10.Location = new System.Drawing.Point(8, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 17);
            this.label10.TabIndex = 107;
            this.label10.Text = "项目名称：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbltel
            // 
            this.lbltel.AutoSize = true;
            this.lbltel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbltel.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lbltel.Location = new System.Drawing.Point(8, 17);
            this.lbltel.Name = "lbltel";
            this.lbltel.Size = new System.Drawing.Size(68, 17);
            this.lbltel.TabIndex = 107;
            this.lbltel.Text = "订单编号：";
            this.lbltel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label14.Location = new System.Drawing.Point(8, 143);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 17);
            this.label14.TabIndex = 110;
            this.label14.Text = "购买时间：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label2.Location = new System.Drawing.Point(8, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 110;
            this.label2.Text = "项目编号：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTip
            // 
            this.pnlTip.Controls.Add(this.picCloseTip);
            this.pnlTip.Controls.Add(this.lblTip);
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTip.Location = new System.Drawing.Point(0, 40);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Size = new System.Drawing.Size(1005, 30);
            this.pnlTip.TabIndex = 9;
            this.pnlTip.Visible = false;
            // 
            // picCloseTip
            // 
            this.picCloseTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCloseTip.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.picCloseTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseTip.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.reject1;
            this.picCloseTip.Location = new System.Drawing.Point(975, 3);
            this.picCloseTip.Name = "picCloseTip";
            this.picCloseTip.Size = new System.Drawing.Size(25, 25);
            this.picCloseTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCloseTip.TabIndex = 1;
            this.picCloseTip.TabStop = false;
            this.picCloseTip.Click += new System.EventHandler(this.PicCloseTip_Click);
            // 
            // lblTip
            // 
            this.lblTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTip.AutoEllipsis = true;
            this.lblTip.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(0, 0);
            this.lblTip.Margin = new System.Windows.Forms.Padding(1);
            this.lblTip.Name = "lblTip";
            this.lblTip.Padding = new System.Windows.Forms.Padding(1);
            this.lblTip.Size = new System.Drawing.Size(1005, 30);
            this.lblTip.TabIndex = 0;
            this.lblTip.Text = "如您已付款成功，但支付状态未改变，请点击“我已付款”按钮，刷新支付状态。";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlInquiryCanSerch);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.fpnlOrderList);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTip);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlOrder";
            this.Size = new System.Drawing.Size(1005, 596);
            this.SizeChanged += new System.EventHandler(this.FrmOrder_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQuestion)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.cmsOfDateRange.ResumeLayout(false);
            this.cmsPageCount.ResumeLayout(false);
            this.pnlPage.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlInquiryCanSerch.ResumeLayout(false);
            this.pnlInquiryCanSerch.PerformLayout();
            this.pnlTip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel fpnlOrderList;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblFinishOrder;
        private System.Windows.Forms.Label lblNoPayOrder;
        private System.Windows.Forms.Label lblNaviAllOrder;
        private System.Windows.Forms.Panel pnlBlueLine;
        private System.Windows.Forms.Label lblDateRange;
        private System.Windows.Forms.ContextMenuStrip cmsOfDateRange;
        private System.Windows.Forms.ToolStripMenuItem miDateRange;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ContextMenuStrip cmsPageCount;
        private System.Windows.Forms.ToolStripMenuItem tsm5;
        private System.Windows.Forms.ToolStripMenuItem tsm10;
        private System.Windows.Forms.ToolStripMenuItem tms20;
        private System.Windows.Forms.ToolStripMenuItem tsm30;
        private System.Windows.Forms.Timer timer1;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging1;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.Panel panel3;
        protected internal Comm.Controls.VCL.PanelEx pnlInquiryCanSerch;
        protected internal System.Windows.Forms.DateTimePicker tbxEndTime;
        protected internal System.Windows.Forms.DateTimePicker tbxStartTime;
        protected internal System.Windows.Forms.TextBox tbxTenderName;
        protected internal System.Windows.Forms.TextBox tbxOrderNo;
        protected internal Comm.Controls.VCL.LabelRound lblCencel;
        protected internal System.Windows.Forms.TextBox tbxTenderNo;
        protected internal Comm.Controls.VCL.LabelRound lblSerch;
        protected internal System.Windows.Forms.Label label3;
        protected internal System.Windows.Forms.Label label10;
        protected internal System.Windows.Forms.Label lbltel;
        protected internal System.Windows.Forms.Label label14;
        protected internal System.Windows.Forms.Label label2;
        protected internal System.Windows.Forms.Label lblSerio;
        private WELRITEC.FormBase.Controls.CtrlSearch ctrlSearch1;
        protected internal System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.Panel pnlTip;
        private System.Windows.Forms.PictureBox picCloseTip;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.PictureBox picQuestion;
    }
}
