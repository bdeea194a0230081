namespace WELRITEC.WinBidResultPublic.View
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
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
            this.cmsBiddingListMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAttachmentList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ttBidInfoName = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlBiddingDetailMain = new Comm.Controls.VCL.PanelEx();
            this.pnlBiddingInfoRight = new Comm.Controls.VCL.PanelEx();
            this.pnlShow = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.pnlAttachments = new Comm.Controls.VCL.PanelEx();
            this.flpAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAttachmentTitle = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentTitle = new System.Windows.Forms.Label();
            this.pnlAttachmentsMore = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentMore = new System.Windows.Forms.Label();
            this.pnlRight = new Comm.Controls.VCL.PanelEx();
            this.pnlClarify = new Comm.Controls.VCL.PanelEx();
            this.pnlClarifyList = new Comm.Controls.VCL.PanelEx();
            this.pnlAskQuestions = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblObjection = new System.Windows.Forms.Label();
            this.pnlClarifyTitle = new Comm.Controls.VCL.PanelEx();
            this.pnlTime = new Comm.Controls.VCL.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tlpCountdownTime = new System.Windows.Forms.TableLayoutPanel();
            this.pnlBiddingList = new Comm.Controls.VCL.PanelEx();
            this.flpBiddingList = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBiddingListMore = new Comm.Controls.VCL.PanelEx();
            this.lblBiddingListMore = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlBiddingDetailMain.SuspendLayout();
            this.pnlBiddingInfoRight.SuspendLayout();
            this.pnlShow.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.pnlAttachmentsMore.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlClarify.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlBiddingList.SuspendLayout();
            this.pnlBiddingListMore.SuspendLayout();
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
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.pnlBiddingDetailMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1131, 660);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlBiddingDetailMain
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlBiddingDetailMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlBiddingDetailMain.Controls.Add(this.pnlBiddingInfoRight);
            this.pnlBiddingDetailMain.Controls.Add(this.pnlRight);
            this.pnlBiddingDetailMain.Controls.Add(this.pnlBiddingList);
            this.pnlBiddingDetailMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingDetailMain.Location = new System.Drawing.Point(0, 0);
            this.pnlBiddingDetailMain.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlBiddingDetailMain.Name = "pnlBiddingDetailMain";
            this.pnlBiddingDetailMain.Size = new System.Drawing.Size(1131, 660);
            this.pnlBiddingDetailMain.TabIndex = 0;
            // 
            // pnlBiddingInfoRight
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlBiddingInfoRight.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlBiddingInfoRight.Controls.Add(this.pnlShow);
            this.pnlBiddingInfoRight.Controls.Add(this.pnlAttachments);
            this.pnlBiddingInfoRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingInfoRight.Location = new System.Drawing.Point(0, 36);
            this.pnlBiddingInfoRight.Name = "pnlBiddingInfoRight";
            this.pnlBiddingInfoRight.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlBiddingInfoRight.Size = new System.Drawing.Size(791, 624);
            this.pnlBiddingInfoRight.TabIndex = 5;
            // 
            // pnlShow
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlShow.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlShow.Controls.Add(this.pnlFormLoading);
            this.pnlShow.Controls.Add(this.pnlLoading);
            this.pnlShow.Controls.Add(this.pnlNoData);
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShow.Location = new System.Drawing.Point(1, 0);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Padding = new System.Windows.Forms.Padding(1);
            this.pnlShow.Size = new System.Drawing.Size(789, 583);
            this.pnlShow.TabIndex = 5;
            this.pnlShow.SizeChanged += new System.EventHandler(this.pnlShow_SizeChanged);
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.pictureBox1);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(288, 269);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 105;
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
            this.pictureBox1.Image = global::WELRITEC.WinBidResultPublic.Properties.Resources.loading;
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
            // pnlLoading
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(280, 218);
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
            this.picLoading.TabIndex = 77;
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
            // pnlNoData
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(562, 347);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 100);
            this.pnlNoData.TabIndex = 102;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Image = global::WELRITEC.WinBidResultPublic.Properties.Resources.NoData;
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
            // pnlAttachments
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle7.LineWidth = 1F;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlAttachments.Controls.Add(this.flpAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentsMore);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Location = new System.Drawing.Point(1, 583);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(789, 40);
            this.pnlAttachments.TabIndex = 0;
            this.pnlAttachments.Visible = false;
            // 
            // flpAttachments
            // 
            this.flpAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAttachments.Location = new System.Drawing.Point(100, 0);
            this.flpAttachments.Name = "flpAttachments";
            this.flpAttachments.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.flpAttachments.Size = new System.Drawing.Size(635, 40);
            this.flpAttachments.TabIndex = 3;
            this.flpAttachments.WrapContents = false;
            // 
            // pnlAttachmentTitle
            // 
            this.pnlAttachmentTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlAttachmentTitle.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlAttachmentTitle.Controls.Add(this.lblAttachmentTitle);
            this.pnlAttachmentTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAttachmentTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new System.Drawing.Size(100, 40);
            this.pnlAttachmentTitle.TabIndex = 1;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.Image = global::WELRITEC.WinBidResultPublic.Properties.Resources.Attachment;
            this.lblAttachmentTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttachmentTitle.Location = new System.Drawing.Point(10, 12);
            this.lblAttachmentTitle.Name = "lblAttachmentTitle";
            this.lblAttachmentTitle.Size = new System.Drawing.Size(80, 17);
            this.lblAttachmentTitle.TabIndex = 0;
            this.lblAttachmentTitle.Text = "附件(9个):";
            this.lblAttachmentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlAttachmentsMore
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlAttachmentsMore.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlAttachmentsMore.Controls.Add(this.lblAttachmentMore);
            this.pnlAttachmentsMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAttachmentsMore.Location = new System.Drawing.Point(735, 0);
            this.pnlAttachmentsMore.Name = "pnlAttachmentsMore";
            this.pnlAttachmentsMore.Size = new System.Drawing.Size(54, 40);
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
            // pnlRight
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlRight.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlRight.Controls.Add(this.pnlClarify);
            this.pnlRight.Controls.Add(this.pnlTime);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(791, 36);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(340, 624);
            this.pnlRight.TabIndex = 7;
            this.pnlRight.Visible = false;
            // 
            // pnlClarify
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            this.pnlClarify.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlClarify.Controls.Add(this.pnlClarifyList);
            this.pnlClarify.Controls.Add(this.pnlAskQuestions);
            this.pnlClarify.Controls.Add(this.panelEx2);
            this.pnlClarify.Controls.Add(this.pnlClarifyTitle);
            this.pnlClarify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClarify.Location = new System.Drawing.Point(0, 160);
            this.pnlClarify.Name = "pnlClarify";
            this.pnlClarify.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlClarify.Size = new System.Drawing.Size(340, 464);
            this.pnlClarify.TabIndex = 1;
            // 
            // pnlClarifyList
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            this.pnlClarifyList.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlClarifyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClarifyList.Location = new System.Drawing.Point(0, 41);
            this.pnlClarifyList.Name = "pnlClarifyList";
            this.pnlClarifyList.Padding = new System.Windows.Forms.Padding(1);
            this.pnlClarifyList.Size = new System.Drawing.Size(340, 423);
            this.pnlClarifyList.TabIndex = 4;
            // 
            // pnlAskQuestions
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            this.pnlAskQuestions.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlAskQuestions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAskQuestions.Location = new System.Drawing.Point(0, 41);
            this.pnlAskQuestions.Name = "pnlAskQuestions";
            this.pnlAskQuestions.Padding = new System.Windows.Forms.Padding(1);
            this.pnlAskQuestions.Size = new System.Drawing.Size(340, 423);
            this.pnlAskQuestions.TabIndex = 5;
            // 
            // panelEx2
            // 
            tBorderRenderStyle14.LineWidth = 9F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Controls.Add(this.lblObjection);
            this.panelEx2.Location = new System.Drawing.Point(126, 1);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(67, 39);
            this.panelEx2.TabIndex = 1;
            // 
            // panelEx4
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172)))));
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx4.Location = new System.Drawing.Point(0, 37);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(67, 2);
            this.panelEx4.TabIndex = 2;
            this.panelEx4.Visible = false;
            // 
            // lblObjection
            // 
            this.lblObjection.AutoSize = true;
            this.lblObjection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblObjection.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblObjection.Location = new System.Drawing.Point(15, 11);
            this.lblObjection.Name = "lblObjection";
            this.lblObjection.Size = new System.Drawing.Size(37, 20);
            this.lblObjection.TabIndex = 0;
            this.lblObjection.Text = "异议";
            // 
            // pnlClarifyTitle
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.pnlClarifyTitle.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlClarifyTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlClarifyTitle.Location = new System.Drawing.Point(0, 1);
            this.pnlClarifyTitle.Name = "pnlClarifyTitle";
            this.pnlClarifyTitle.Size = new System.Drawing.Size(340, 40);
            this.pnlClarifyTitle.TabIndex = 0;
            // 
            // pnlTime
            // 
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlTime.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlTime.Controls.Add(this.panel2);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTime.Location = new System.Drawing.Point(0, 0);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(340, 160);
            this.pnlTime.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tlpCountdownTime);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(340, 160);
            this.panel2.TabIndex = 4;
            // 
            // tlpCountdownTime
            // 
            this.tlpCountdownTime.ColumnCount = 1;
            this.tlpCountdownTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCountdownTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCountdownTime.Location = new System.Drawing.Point(0, 0);
            this.tlpCountdownTime.Name = "tlpCountdownTime";
            this.tlpCountdownTime.RowCount = 1;
            this.tlpCountdownTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCountdownTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCountdownTime.Size = new System.Drawing.Size(340, 160);
            this.tlpCountdownTime.TabIndex = 1;
            // 
            // pnlBiddingList
            // 
            this.pnlBiddingList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.pnlBiddingList.BorderRenderStyle = tBorderRenderStyle18;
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
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlBiddingListMore.BorderRenderStyle = tBorderRenderStyle19;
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
            // 
            this.lblBiddingListMore.AutoSize = true;
            this.lblBiddingListMore.Location = new System.Drawing.Point(19, 10);
            this.lblBiddingListMore.Name = "lblBiddingListMore";
            this.lblBiddingListMore.Size = new System.Drawing.Size(17, 17);
            this.lblBiddingListMore.TabIndex = 0;
            this.lblBiddingListMore.Text = "...";
            this.lblBiddingListMore.Click += new System.EventHandler(this.lblBiddingListMore_Click);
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
            this.pnlMain.ResumeLayout(false);
            this.pnlBiddingDetailMain.ResumeLayout(false);
            this.pnlBiddingInfoRight.ResumeLayout(false);
            this.pnlShow.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.pnlAttachmentsMore.ResumeLayout(false);
            this.pnlAttachmentsMore.PerformLayout();
            this.pnlRight.ResumeLayout(false);
            this.pnlClarify.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlBiddingList.ResumeLayout(false);
            this.pnlBiddingListMore.ResumeLayout(false);
            this.pnlBiddingListMore.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlBiddingDetailMain;
        private Comm.Controls.VCL.PanelEx pnlBiddingInfoRight;
        private Comm.Controls.VCL.PanelEx pnlBiddingList;
        private System.Windows.Forms.FlowLayoutPanel flpBiddingList;
        private Comm.Controls.VCL.PanelEx pnlBiddingListMore;
        private System.Windows.Forms.Label lblBiddingListMore;
        private Comm.Controls.VCL.PanelEx pnlAttachments;
        private System.Windows.Forms.FlowLayoutPanel flpAttachments;
        private Comm.Controls.VCL.PanelEx pnlAttachmentTitle;
        private System.Windows.Forms.Label lblAttachmentTitle;
        private Comm.Controls.VCL.PanelEx pnlAttachmentsMore;
        private System.Windows.Forms.Label lblAttachmentMore;
        private System.Windows.Forms.ContextMenuStrip cmsBiddingListMore;
        private System.Windows.Forms.ContextMenuStrip cmsAttachmentList;
        private Comm.Controls.VCL.PanelEx pnlShow;
        private Comm.Controls.VCL.PanelEx pnlLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.ToolTip ttBidInfoName;
        private Comm.Controls.VCL.PanelEx pnlRight;
        private Comm.Controls.VCL.PanelEx pnlClarify;
        private Comm.Controls.VCL.PanelEx pnlClarifyList;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label lblObjection;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx pnlClarifyTitle;
        private Comm.Controls.VCL.PanelEx pnlTime;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tlpCountdownTime;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox picNoData;
        private System.Windows.Forms.Label lblNoData;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoadingText;
        private Comm.Controls.VCL.PanelEx pnlAskQuestions;
    }
}
