namespace WELRITEC.BidWinNotice
{
    partial class FrmMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle28 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle29 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle30 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle31 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle32 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle33 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle34 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle35 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle36 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle37 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle38 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle39 = new Comm.Controls.VCL.TBorderRenderStyle();

            this.cmsBiddingListMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAttachmentList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ttBidInfoName = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlBiddingDetailMain = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlBidWinningServiceFee = new Comm.Controls.VCL.PanelEx();
            this.pnlBidWinningServiceFeeBackGround = new Comm.Controls.VCL.PanelEx();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.lblBidWinningServiceFeeTitle = new System.Windows.Forms.Label();

            this.pnlBiddingInfoRight = new Comm.Controls.VCL.PanelEx();
            this.pnlAttachments = new Comm.Controls.VCL.PanelEx();
            this.flpAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAttachmentTitle = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentTitle = new System.Windows.Forms.Label();
            this.pnlAttachmentsMore = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentMore = new System.Windows.Forms.Label();
            this.pnlShow = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlBiddingList = new Comm.Controls.VCL.PanelEx();
            this.flpBiddingList = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBiddingListMore = new Comm.Controls.VCL.PanelEx();
            this.lblBiddingListMore = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblExport = new System.Windows.Forms.Label();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlBiddingDetailMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBidWinningServiceFee.SuspendLayout();
            this.pnlTitle.SuspendLayout();

            this.pnlBiddingInfoRight.SuspendLayout();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.pnlAttachmentsMore.SuspendLayout();
            this.pnlShow.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlBiddingList.SuspendLayout();
            this.pnlBiddingListMore.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsBiddingListMore
            // 
            this.cmsBiddingListMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsBiddingListMore.Name = "cmsBiddingListMore";
            this.cmsBiddingListMore.Size = new System.Drawing.Size(61, 4);
            this.cmsBiddingListMore.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsBiddingListMore_ItemClicked);
            // 
            // cmsAttachmentList
            // 
            this.cmsAttachmentList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsAttachmentList.Name = "cmsBiddingListMore";
            this.cmsAttachmentList.Size = new System.Drawing.Size(61, 4);
            this.cmsAttachmentList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsAttachmentList_ItemClicked);
            // 
            // pnlMain
            // 
            tBorderRenderStyle25.LineWidth = 1F;
            tBorderRenderStyle25.ShowBottomLine = false;
            tBorderRenderStyle25.ShowLeftLine = false;
            tBorderRenderStyle25.ShowRightLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle25;
            this.pnlMain.Controls.Add(this.pnlBiddingDetailMain);
            this.pnlMain.Controls.Add(this.panelEx1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1131, 660);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlBiddingDetailMain
            // 
            tBorderRenderStyle26.LineWidth = 1F;
            tBorderRenderStyle26.ShowBottomLine = false;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowRightLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.pnlBiddingDetailMain.BorderRenderStyle = tBorderRenderStyle26;
            this.pnlBiddingDetailMain.Controls.Add(this.panel1);
            this.pnlBiddingDetailMain.Controls.Add(this.pnlBiddingList);
            this.pnlBiddingDetailMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingDetailMain.Location = new System.Drawing.Point(0, 40);
            this.pnlBiddingDetailMain.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlBiddingDetailMain.Name = "pnlBiddingDetailMain";
            this.pnlBiddingDetailMain.Size = new System.Drawing.Size(1131, 620);
            this.pnlBiddingDetailMain.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlBidWinningServiceFee);
            this.panel1.Controls.Add(this.pnlBiddingInfoRight);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1131, 584);
            this.panel1.TabIndex = 7;
            // 
            // pnlBidWinningServiceFee
            // 
            this.pnlBidWinningServiceFee.AutoScroll = true;
            tBorderRenderStyle27.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle27.LineWidth = 1F;
            tBorderRenderStyle27.ShowBottomLine = false;
            this.pnlBidWinningServiceFee.BorderRenderStyle = tBorderRenderStyle27;
            this.pnlBidWinningServiceFee.Controls.Add(this.pnlBidWinningServiceFeeBackGround);
            this.pnlBidWinningServiceFee.Controls.Add(this.pnlTitle);
            this.pnlBidWinningServiceFee.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBidWinningServiceFee.Location = new System.Drawing.Point(831, 0);
            this.pnlBidWinningServiceFee.Name = "pnlBidWinningServiceFee";
            this.pnlBidWinningServiceFee.Size = new System.Drawing.Size(300, 584);
            this.pnlBidWinningServiceFee.TabIndex = 7;
            // 
            // pnlBidWinningServiceFeeBackGround
            // 
            tBorderRenderStyle28.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle28.LineWidth = 1F;
            this.pnlBidWinningServiceFeeBackGround.BorderRenderStyle = tBorderRenderStyle28;
            this.pnlBidWinningServiceFeeBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidWinningServiceFeeBackGround.Location = new System.Drawing.Point(0, 35);
            this.pnlBidWinningServiceFeeBackGround.Name = "pnlBidWinningServiceFeeBackGround";
            this.pnlBidWinningServiceFeeBackGround.Size = new System.Drawing.Size(300, 549);
            this.pnlBidWinningServiceFeeBackGround.TabIndex = 107;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle29.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle29.LineWidth = 1F;
            tBorderRenderStyle29.ShowBottomLine = false;
            tBorderRenderStyle29.ShowLeftLine = false;
            tBorderRenderStyle29.ShowRightLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle29;
            this.pnlTitle.Controls.Add(this.lblBidWinningServiceFeeTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTitle.Size = new System.Drawing.Size(300, 35);
            this.pnlTitle.TabIndex = 106;
            // 
            // lblBidWinningServiceFeeTitle
            // 
            this.lblBidWinningServiceFeeTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBidWinningServiceFeeTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBidWinningServiceFeeTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidWinningServiceFeeTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBidWinningServiceFeeTitle.Location = new System.Drawing.Point(1, 1);
            this.lblBidWinningServiceFeeTitle.Name = "lblBidWinningServiceFeeTitle";
            this.lblBidWinningServiceFeeTitle.Size = new System.Drawing.Size(298, 33);
            this.lblBidWinningServiceFeeTitle.TabIndex = 1;
            this.lblBidWinningServiceFeeTitle.Text = "中标服务费";
            this.lblBidWinningServiceFeeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // pnlBiddingInfoRight
            // 
            tBorderRenderStyle30.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle30.LineWidth = 1F;
            tBorderRenderStyle30.ShowBottomLine = false;
            tBorderRenderStyle30.ShowLeftLine = false;
            tBorderRenderStyle30.ShowTopLine = false;
            this.pnlBiddingInfoRight.BorderRenderStyle = tBorderRenderStyle30;
            this.pnlBiddingInfoRight.Controls.Add(this.pnlAttachments);
            this.pnlBiddingInfoRight.Controls.Add(this.pnlShow);
            this.pnlBiddingInfoRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBiddingInfoRight.Location = new System.Drawing.Point(0, 0);
            this.pnlBiddingInfoRight.Name = "pnlBiddingInfoRight";
            this.pnlBiddingInfoRight.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlBiddingInfoRight.Size = new System.Drawing.Size(834, 584);
            this.pnlBiddingInfoRight.TabIndex = 5;
            // 
            // pnlAttachments
            // 
            tBorderRenderStyle31.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle31.LineWidth = 1F;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle31;
            this.pnlAttachments.Controls.Add(this.flpAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentsMore);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Location = new System.Drawing.Point(1, 539);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(832, 44);
            this.pnlAttachments.TabIndex = 0;
            this.pnlAttachments.Visible = false;
            // 
            // flpAttachments
            // 
            this.flpAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAttachments.Location = new System.Drawing.Point(100, 0);
            this.flpAttachments.Name = "flpAttachments";
            this.flpAttachments.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.flpAttachments.Size = new System.Drawing.Size(678, 44);
            this.flpAttachments.TabIndex = 3;
            this.flpAttachments.WrapContents = false;
            // 
            // pnlAttachmentTitle
            // 
            this.pnlAttachmentTitle.BackColor = System.Drawing.Color.FromArgb(226, 236, 245);
            tBorderRenderStyle32.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle32.LineWidth = 1F;
            tBorderRenderStyle32.ShowBottomLine = false;
            tBorderRenderStyle32.ShowLeftLine = false;
            tBorderRenderStyle32.ShowTopLine = false;
            this.pnlAttachmentTitle.BorderRenderStyle = tBorderRenderStyle32;
            this.pnlAttachmentTitle.Controls.Add(this.lblAttachmentTitle);
            this.pnlAttachmentTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAttachmentTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new System.Drawing.Size(100, 44);
            this.pnlAttachmentTitle.TabIndex = 1;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttachmentTitle.Location = new System.Drawing.Point(10, 14);
            this.lblAttachmentTitle.Name = "lblAttachmentTitle";
            this.lblAttachmentTitle.Size = new System.Drawing.Size(80, 17);
            this.lblAttachmentTitle.TabIndex = 0;
            this.lblAttachmentTitle.Text = "附件(0个):";
            this.lblAttachmentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlAttachmentsMore
            // 
            tBorderRenderStyle33.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle33.LineWidth = 1F;
            tBorderRenderStyle33.ShowBottomLine = false;
            tBorderRenderStyle33.ShowRightLine = false;
            tBorderRenderStyle33.ShowTopLine = false;
            this.pnlAttachmentsMore.BorderRenderStyle = tBorderRenderStyle33;
            this.pnlAttachmentsMore.Controls.Add(this.lblAttachmentMore);
            this.pnlAttachmentsMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAttachmentsMore.Location = new System.Drawing.Point(778, 0);
            this.pnlAttachmentsMore.Name = "pnlAttachmentsMore";
            this.pnlAttachmentsMore.Size = new System.Drawing.Size(54, 44);
            this.pnlAttachmentsMore.TabIndex = 0;
            // 
            // lblAttachmentMore
            // 
            this.lblAttachmentMore.AutoSize = true;

            this.lblAttachmentMore.Location = new System.Drawing.Point(19, 10);
            this.lblAttachmentMore.Name = "lblAttachmentMore";
            this.lblAttachmentMore.Size = new System.Drawing.Size(17, 17);
            this.lblAttachmentMore.TabIndex = 0;
            this.lblAttachmentMore.Text = "...";
            this.lblAttachmentMore.Click += new System.EventHandler(this.lblAttachmentMore_Click);
            // 
            // pnlShow
            // 
            tBorderRenderStyle34.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle34.LineWidth = 1F;
            tBorderRenderStyle34.ShowLeftLine = false;
            this.pnlShow.BorderRenderStyle = tBorderRenderStyle34;
            this.pnlShow.Controls.Add(this.pnlFormLoading);
            this.pnlShow.Controls.Add(this.pnlNoData);
            this.pnlShow.Controls.Add(this.pnlLoading);
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShow.Location = new System.Drawing.Point(1, 0);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Padding = new System.Windows.Forms.Padding(1);
            this.pnlShow.Size = new System.Drawing.Size(832, 583);
            this.pnlShow.TabIndex = 5;
            this.pnlShow.SizeChanged += new System.EventHandler(this.pnlShow_SizeChanged);
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.pictureBox1);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(230, 265);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 104;
            this.pnlFormLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = System.Drawing.Color.Transparent;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.White;
            this.lblRetry.Location = new System.Drawing.Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WELRITEC.BidWinNotice.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(11, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // pnlNoData
            // 
            tBorderRenderStyle35.LineWidth = 1F;
            tBorderRenderStyle35.ShowBottomLine = false;
            tBorderRenderStyle35.ShowLeftLine = false;
            tBorderRenderStyle35.ShowRightLine = false;
            tBorderRenderStyle35.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle35;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(426, 234);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 100);
            this.pnlNoData.TabIndex = 103;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Image = global::WELRITEC.BidWinNotice.Properties.Resources.NoData;
            this.picNoData.Location = new System.Drawing.Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new System.Drawing.Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoEllipsis = true;

            this.lblNoData.Location = new System.Drawing.Point(72, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(71, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有数据!";
            // 
            // pnlLoading
            // 
            tBorderRenderStyle36.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle36.LineWidth = 1F;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle36;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(205, 234);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(200, 100);
            this.pnlLoading.TabIndex = 0;
            this.pnlLoading.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.White;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(14, 36);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.TabIndex = 78;
            this.picLoading.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;

            this.lblLoading.Location = new System.Drawing.Point(52, 44);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(125, 17);
            this.lblLoading.TabIndex = 1;
            this.lblLoading.Text = "文件下载中，请稍后...";
            // 
            // pnlBiddingList
            // 
            this.pnlBiddingList.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle37.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle37.LineWidth = 1F;
            this.pnlBiddingList.BorderRenderStyle = tBorderRenderStyle37;
            this.pnlBiddingList.Controls.Add(this.flpBiddingList);
            this.pnlBiddingList.Controls.Add(this.pnlBiddingListMore);
            this.pnlBiddingList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBiddingList.Location = new System.Drawing.Point(0, 0);
            this.pnlBiddingList.Name = "pnlBiddingList";
            this.pnlBiddingList.Size = new System.Drawing.Size(1131, 36);
            this.pnlBiddingList.TabIndex = 2;
            this.pnlBiddingList.Visible = false;
            // 
            // flpBiddingList
            // 
            this.flpBiddingList.Cursor = System.Windows.Forms.Cursors.Default;
            this.flpBiddingList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBiddingList.Location = new System.Drawing.Point(0, 0);
            this.flpBiddingList.Name = "flpBiddingList";
            this.flpBiddingList.Size = new System.Drawing.Size(1077, 36);
            this.flpBiddingList.TabIndex = 3;
            this.flpBiddingList.WrapContents = false;
            this.flpBiddingList.MouseHover += new System.EventHandler(this.flpBiddingList_MouseHover);
            // 
            // pnlBiddingListMore
            // 
            tBorderRenderStyle38.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle38.LineWidth = 1F;
            tBorderRenderStyle38.ShowBottomLine = false;
            tBorderRenderStyle38.ShowRightLine = false;
            tBorderRenderStyle38.ShowTopLine = false;
            this.pnlBiddingListMore.BorderRenderStyle = tBorderRenderStyle38;
            this.pnlBiddingListMore.Controls.Add(this.lblBiddingListMore);
            this.pnlBiddingListMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlBiddingListMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBiddingListMore.Location = new System.Drawing.Point(1077, 0);
            this.pnlBiddingListMore.Name = "pnlBiddingListMore";
            this.pnlBiddingListMore.Size = new System.Drawing.Size(54, 36);
            this.pnlBiddingListMore.TabIndex = 0;
            this.pnlBiddingListMore.Visible = false;
            this.pnlBiddingListMore.Click += new System.EventHandler(this.lblBiddingListMore_Click);
            // 
            // lblBiddingListMore

            this.lblBiddingListMore.AutoSize = true;
            this.lblBiddingListMore.Location = new System.Drawing.Point(19, 10);
            this.lblBiddingListMore.Name = "lblBiddingListMore";
            this.lblBiddingListMore.Size = new System.Drawing.Size(17, 17);
            this.lblBiddingListMore.TabIndex = 0;
            this.lblBiddingListMore.Text = "...";
            this.lblBiddingListMore.Click += new System.EventHandler(this.lblBiddingListMore_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle39.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle39.LineWidth = 1F;
            tBorderRenderStyle39.ShowLeftLine = false;
            tBorderRenderStyle39.ShowRightLine = false;
            tBorderRenderStyle39.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle39;
            this.panelEx1.Controls.Add(this.lblExport);
            this.panelEx1.Controls.Add(this.lblRefresh);
            this.panelEx1.Controls.Add(this.lblTitle);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1131, 40);
            this.panelEx1.TabIndex = 1;
            // 
            // lblExport
            // 
            this.lblExport.AutoEllipsis = true;
            this.lblExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExport.Enabled = false;
            this.lblExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExport.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblExport.Image = global::WELRITEC.BidWinNotice.Properties.Resources.Export;
            this.lblExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExport.Location = new System.Drawing.Point(135, 13);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(54, 17);
            this.lblExport.TabIndex = 16;
            this.lblExport.Text = "导出";
            this.lblExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExport.Click += new System.EventHandler(this.lblExport_Click);
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRefresh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRefresh.Image = global::WELRITEC.BidWinNotice.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(63, 13);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(54, 17);
            this.lblRefresh.TabIndex = 14;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;

            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(12, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(51, 19);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "通知书";
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1131, 660);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMain";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.pnlMain.ResumeLayout(false);
            this.pnlBiddingDetailMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlBidWinningServiceFee.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);

            this.pnlBiddingInfoRight.ResumeLayout(false);
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.pnlAttachmentsMore.ResumeLayout(false);
            this.pnlAttachmentsMore.PerformLayout();
            this.pnlShow.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlBiddingList.ResumeLayout(false);
            this.pnlBiddingListMore.ResumeLayout(false);
            this.pnlBiddingListMore.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);



        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmsBiddingListMore;

        private System.Windows.Forms.ContextMenuStrip cmsAttachmentList;



        private System.Windows.Forms.ToolTip ttBidInfoName;

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlBiddingDetailMain;

        private Comm.Controls.VCL.PanelEx pnlBiddingList;
        private System.Windows.Forms.FlowLayoutPanel flpBiddingList;
        private Comm.Controls.VCL.PanelEx pnlBiddingListMore;
        private System.Windows.Forms.Label lblBiddingListMore;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx pnlShow;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoadingText;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox picNoData;
        private System.Windows.Forms.Label lblNoData;
        private Comm.Controls.VCL.PanelEx pnlLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblLoading;

        /// <summary>
        /// 中标服务费功能
        /// </summary>
        private Comm.Controls.VCL.PanelEx pnlBidWinningServiceFee;
        private Comm.Controls.VCL.PanelEx pnlTitle;
        private System.Windows.Forms.Label lblBidWinningServiceFeeTitle;

        private Comm.Controls.VCL.PanelEx pnlBiddingInfoRight;
        private Comm.Controls.VCL.PanelEx pnlAttachments;
        private System.Windows.Forms.FlowLayoutPanel flpAttachments;
        private Comm.Controls.VCL.PanelEx pnlAttachmentTitle;
        private System.Windows.Forms.Label lblAttachmentTitle;
        private Comm.Controls.VCL.PanelEx pnlAttachmentsMore;
        private System.Windows.Forms.Label lblAttachmentMore;
        private Comm.Controls.VCL.PanelEx pnlBidWinningServiceFeeBackGround;

        /// <summary>
        /// 项目详情导出
        /// </summary>
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblExport;
    }
}
