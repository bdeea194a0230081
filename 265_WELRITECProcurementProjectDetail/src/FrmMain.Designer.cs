namespace WELRITEC.ProcurementProjectDetail.View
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle24 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBiddingDetailMain = new Comm.Controls.VCL.PanelEx();
            this.pnlBiddingInfoRight = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pbLoadingData = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.pnlShow = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pnlAttachments = new Comm.Controls.VCL.PanelEx();
            this.flpAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAttachmentTitle = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentTitle = new System.Windows.Forms.Label();
            this.pnlAttachmentsMore = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentMore = new System.Windows.Forms.Label();
            this.pnlBiddingDetailLeft = new Comm.Controls.VCL.PanelEx();
            this.pnlTime = new Comm.Controls.VCL.PanelEx();
            this.pnlTimeItem = new Comm.Controls.VCL.PanelEx();
            this.pnlParticipate = new Comm.Controls.VCL.PanelEx();
            this.btnParticipate = new System.Windows.Forms.Button();
            this.pnlBiddingList = new Comm.Controls.VCL.PanelEx();
            this.lblFileTitle = new System.Windows.Forms.Label();
            this.pnlBiddingListMore = new Comm.Controls.VCL.PanelEx();
            this.lblBiddingListMore = new System.Windows.Forms.Label();
            this.cmsBiddingListMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAttachmentList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ttBidInfoName = new System.Windows.Forms.ToolTip(this.components);
            this.ttMore = new System.Windows.Forms.ToolTip(this.components);
            this.ttAttachmentDownload = new System.Windows.Forms.ToolTip(this.components);
            this.flpBiddingList = new WELRITEC.BiddingInfo.View.Controls.PanelScroll();
            this.ctrlTimeItem1 = new WELRITEC.CountdownTime.CtrlTimeItem();
            this.pnlMain.SuspendLayout();
            this.pnlBiddingDetailMain.SuspendLayout();
            this.pnlBiddingInfoRight.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.pnlShow.SuspendLayout();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.pnlAttachmentsMore.SuspendLayout();
            this.pnlBiddingDetailLeft.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlParticipate.SuspendLayout();
            this.pnlBiddingList.SuspendLayout();
            this.pnlBiddingListMore.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBiddingDetailMain);
            this.pnlMain.Controls.Add(this.pnlBiddingList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1131, 660);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlBiddingDetailMain
            // 
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlBiddingDetailMain.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlBiddingDetailMain.Controls.Add(this.pnlBiddingInfoRight);
            this.pnlBiddingDetailMain.Controls.Add(this.pnlBiddingDetailLeft);
            this.pnlBiddingDetailMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingDetailMain.Location = new System.Drawing.Point(0, 36);
            this.pnlBiddingDetailMain.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlBiddingDetailMain.Name = "pnlBiddingDetailMain";
            this.pnlBiddingDetailMain.Size = new System.Drawing.Size(1131, 624);
            this.pnlBiddingDetailMain.TabIndex = 0;
            // 
            // pnlBiddingInfoRight
            // 
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlBiddingInfoRight.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlBiddingInfoRight.Controls.Add(this.pnlLoading);
            this.pnlBiddingInfoRight.Controls.Add(this.pnlNoData);
            this.pnlBiddingInfoRight.Controls.Add(this.pnlShow);
            this.pnlBiddingInfoRight.Controls.Add(this.pnlAttachments);
            this.pnlBiddingInfoRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingInfoRight.Location = new System.Drawing.Point(0, 0);
            this.pnlBiddingInfoRight.Name = "pnlBiddingInfoRight";
            this.pnlBiddingInfoRight.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlBiddingInfoRight.Size = new System.Drawing.Size(791, 624);
            this.pnlBiddingInfoRight.TabIndex = 5;
            // 
            // pnlLoading
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(294, 161);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(200, 100);
            this.pnlLoading.TabIndex = 0;
            this.pnlLoading.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.White;
            this.picLoading.Image = global::WELRITEC.ProcurementProjectDetail.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(14, 36);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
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
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.pbLoadingData);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(292, 267);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Full;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 102;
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
            // pbLoadingData
            // 
            this.pbLoadingData.BackColor = System.Drawing.Color.Transparent;
            this.pbLoadingData.Image = global::WELRITEC.ProcurementProjectDetail.Properties.Resources.loading;
            this.pbLoadingData.Location = new System.Drawing.Point(11, 9);
            this.pbLoadingData.Name = "pbLoadingData";
            this.pbLoadingData.Size = new System.Drawing.Size(32, 32);
            this.pbLoadingData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLoadingData.TabIndex = 24;
            this.pbLoadingData.TabStop = false;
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
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(294, 237);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlNoData.TabIndex = 99;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Image = global::WELRITEC.ProcurementProjectDetail.Properties.Resources.nodata;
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
            // pnlShow
            // 
            this.pnlShow.Controls.Add(this.webBrowser1);
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShow.Location = new System.Drawing.Point(1, 0);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Size = new System.Drawing.Size(789, 583);
            this.pnlShow.TabIndex = 5;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(789, 583);
            this.webBrowser1.TabIndex = 0;
            // 
            // pnlAttachments
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle18.LineWidth = 1F;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlAttachments.Controls.Add(this.flpAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentsMore);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Location = new System.Drawing.Point(1, 583);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlAttachments.Size = new System.Drawing.Size(789, 40);
            this.pnlAttachments.TabIndex = 0;
            this.pnlAttachments.Visible = false;
            // 
            // flpAttachments
            // 
            this.flpAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAttachments.Location = new System.Drawing.Point(100, 1);
            this.flpAttachments.Name = "flpAttachments";
            this.flpAttachments.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.flpAttachments.Size = new System.Drawing.Size(635, 39);
            this.flpAttachments.TabIndex = 3;
            this.flpAttachments.WrapContents = false;
            // 
            // pnlAttachmentTitle
            // 
            this.pnlAttachmentTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlAttachmentTitle.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlAttachmentTitle.Controls.Add(this.lblAttachmentTitle);
            this.pnlAttachmentTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAttachmentTitle.Location = new System.Drawing.Point(0, 1);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new System.Drawing.Size(100, 39);
            this.pnlAttachmentTitle.TabIndex = 1;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachmentTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblAttachmentTitle.Image = global::WELRITEC.ProcurementProjectDetail.Properties.Resources.Attachment;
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
            tBorderRenderStyle20.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle20.LineWidth = 1F;
            tBorderRenderStyle20.ShowBottomLine = false;
            tBorderRenderStyle20.ShowRightLine = false;
            tBorderRenderStyle20.ShowTopLine = false;
            this.pnlAttachmentsMore.BorderRenderStyle = tBorderRenderStyle20;
            this.pnlAttachmentsMore.Controls.Add(this.lblAttachmentMore);
            this.pnlAttachmentsMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAttachmentsMore.Location = new System.Drawing.Point(735, 1);
            this.pnlAttachmentsMore.Name = "pnlAttachmentsMore";
            this.pnlAttachmentsMore.Size = new System.Drawing.Size(54, 39);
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
            // 
            // pnlBiddingDetailLeft
            // 
            tBorderRenderStyle21.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle21.LineWidth = 1F;
            tBorderRenderStyle21.ShowBottomLine = false;
            tBorderRenderStyle21.ShowRightLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.pnlBiddingDetailLeft.BorderRenderStyle = tBorderRenderStyle21;
            this.pnlBiddingDetailLeft.Controls.Add(this.pnlTime);
            this.pnlBiddingDetailLeft.Controls.Add(this.pnlParticipate);
            this.pnlBiddingDetailLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBiddingDetailLeft.Location = new System.Drawing.Point(791, 0);
            this.pnlBiddingDetailLeft.Name = "pnlBiddingDetailLeft";
            this.pnlBiddingDetailLeft.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBiddingDetailLeft.Size = new System.Drawing.Size(340, 624);
            this.pnlBiddingDetailLeft.TabIndex = 2;
            this.pnlBiddingDetailLeft.Visible = false;
            // 
            // pnlTime
            // 
            tBorderRenderStyle22.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle22.LineWidth = 1F;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowRightLine = false;
            this.pnlTime.BorderRenderStyle = tBorderRenderStyle22;
            this.pnlTime.Controls.Add(this.pnlTimeItem);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTime.Location = new System.Drawing.Point(1, 61);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTime.Size = new System.Drawing.Size(338, 562);
            this.pnlTime.TabIndex = 4;
            // 
            // pnlTimeItem
            // 
            this.pnlTimeItem.AutoSize = true;
            tBorderRenderStyle23.LineWidth = 1F;
            tBorderRenderStyle23.ShowBottomLine = false;
            tBorderRenderStyle23.ShowLeftLine = false;
            tBorderRenderStyle23.ShowRightLine = false;
            tBorderRenderStyle23.ShowTopLine = false;
            this.pnlTimeItem.BorderRenderStyle = tBorderRenderStyle23;
            this.pnlTimeItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTimeItem.Location = new System.Drawing.Point(1, 1);
            this.pnlTimeItem.Name = "pnlTimeItem";
            this.pnlTimeItem.Size = new System.Drawing.Size(336, 0);
            this.pnlTimeItem.TabIndex = 2;
            // 
            // pnlParticipate
            // 
            this.pnlParticipate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(241)))), ((int)(((byte)(249)))));
            tBorderRenderStyle24.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle24.LineWidth = 1F;
            tBorderRenderStyle24.ShowBottomLine = false;
            tBorderRenderStyle24.ShowLeftLine = false;
            tBorderRenderStyle24.ShowRightLine = false;
            tBorderRenderStyle24.ShowTopLine = false;
            this.pnlParticipate.BorderRenderStyle = tBorderRenderStyle24;
            this.pnlParticipate.Controls.Add(this.btnParticipate);
            this.pnlParticipate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlParticipate.Location = new System.Drawing.Point(1, 1);
            this.pnlParticipate.Name = "pnlParticipate";
            this.pnlParticipate.Size = new System.Drawing.Size(338, 60);
            this.pnlParticipate.TabIndex = 3;
            // 
            // btnParticipate
            // 
            this.btnParticipate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnParticipate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnParticipate.FlatAppearance.BorderSize = 0;
            this.btnParticipate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParticipate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnParticipate.ForeColor = System.Drawing.Color.White;
            this.btnParticipate.Location = new System.Drawing.Point(109, 10);
            this.btnParticipate.Name = "btnParticipate";
            this.btnParticipate.Size = new System.Drawing.Size(120, 40);
            this.btnParticipate.TabIndex = 0;
            this.btnParticipate.Text = "我要参与";
            this.btnParticipate.UseVisualStyleBackColor = false;
            this.btnParticipate.Click += new System.EventHandler(this.btnParticipate_Click);
            // 
            // pnlBiddingList
            // 
            this.pnlBiddingList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle25.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle25.LineWidth = 1F;
            tBorderRenderStyle25.ShowBottomLine = false;
            tBorderRenderStyle25.ShowLeftLine = false;
            tBorderRenderStyle25.ShowRightLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.pnlBiddingList.BorderRenderStyle = tBorderRenderStyle25;
            this.pnlBiddingList.Controls.Add(this.flpBiddingList);
            this.pnlBiddingList.Controls.Add(this.lblFileTitle);
            this.pnlBiddingList.Controls.Add(this.pnlBiddingListMore);
            this.pnlBiddingList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBiddingList.Location = new System.Drawing.Point(0, 0);
            this.pnlBiddingList.Name = "pnlBiddingList";
            this.pnlBiddingList.Size = new System.Drawing.Size(1131, 36);
            this.pnlBiddingList.TabIndex = 2;
            // 
            // lblFileTitle
            // 
            this.lblFileTitle.AutoSize = true;
            this.lblFileTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblFileTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblFileTitle.Location = new System.Drawing.Point(8, 8);
            this.lblFileTitle.Name = "lblFileTitle";
            this.lblFileTitle.Size = new System.Drawing.Size(65, 19);
            this.lblFileTitle.TabIndex = 24;
            this.lblFileTitle.Text = "采购文件";
            this.lblFileTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBiddingListMore
            // 
            tBorderRenderStyle26.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle26.LineWidth = 1F;
            tBorderRenderStyle26.ShowBottomLine = false;
            tBorderRenderStyle26.ShowRightLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.pnlBiddingListMore.BorderRenderStyle = tBorderRenderStyle26;
            this.pnlBiddingListMore.Controls.Add(this.lblBiddingListMore);
            this.pnlBiddingListMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlBiddingListMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBiddingListMore.Location = new System.Drawing.Point(1077, 0);
            this.pnlBiddingListMore.Name = "pnlBiddingListMore";
            this.pnlBiddingListMore.Size = new System.Drawing.Size(54, 36);
            this.pnlBiddingListMore.TabIndex = 0;
            // 
            // lblBiddingListMore
            // 
            this.lblBiddingListMore.Location = new System.Drawing.Point(11, 9);
            this.lblBiddingListMore.Name = "lblBiddingListMore";
            this.lblBiddingListMore.Size = new System.Drawing.Size(30, 18);
            this.lblBiddingListMore.TabIndex = 0;
            this.lblBiddingListMore.Text = "...";
            this.lblBiddingListMore.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ttMore.SetToolTip(this.lblBiddingListMore, "更多");
            // 
            // cmsBiddingListMore
            // 
            this.cmsBiddingListMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsBiddingListMore.Name = "cmsBiddingListMore";
            this.cmsBiddingListMore.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsAttachmentList
            // 
            this.cmsAttachmentList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsAttachmentList.Name = "cmsBiddingListMore";
            this.cmsAttachmentList.Size = new System.Drawing.Size(61, 4);
            // 
            // flpBiddingList
            // 
            this.flpBiddingList.AutoScroll = true;
            tBorderRenderStyle27.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle27.LineWidth = 1F;
            tBorderRenderStyle27.ShowBottomLine = false;
            tBorderRenderStyle27.ShowLeftLine = false;
            tBorderRenderStyle27.ShowRightLine = false;
            tBorderRenderStyle27.ShowTopLine = false;
            this.flpBiddingList.BorderRenderStyle = tBorderRenderStyle27;
            this.flpBiddingList.Cursor = System.Windows.Forms.Cursors.Default;
            this.flpBiddingList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBiddingList.Location = new System.Drawing.Point(0, 0);
            this.flpBiddingList.Name = "flpBiddingList";
            this.flpBiddingList.Size = new System.Drawing.Size(1077, 36);
            this.flpBiddingList.TabIndex = 3;
            // 
            // ctrlTimeItem1
            // 
            this.ctrlTimeItem1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlTimeItem1.Location = new System.Drawing.Point(0, 0);
            this.ctrlTimeItem1.Name = "ctrlTimeItem1";
            this.ctrlTimeItem1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ctrlTimeItem1.Size = new System.Drawing.Size(347, 68);
            this.ctrlTimeItem1.TabIndex = 0;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1131, 660);
            this.Controls.Add(this.pnlFormLoading);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMain";
            this.Text = "Form1";
            this.pnlMain.ResumeLayout(false);
            this.pnlBiddingDetailMain.ResumeLayout(false);
            this.pnlBiddingInfoRight.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.pnlShow.ResumeLayout(false);
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.pnlAttachmentsMore.ResumeLayout(false);
            this.pnlAttachmentsMore.PerformLayout();
            this.pnlBiddingDetailLeft.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.pnlParticipate.ResumeLayout(false);
            this.pnlBiddingList.ResumeLayout(false);
            this.pnlBiddingList.PerformLayout();
            this.pnlBiddingListMore.ResumeLayout(false);
            this.pnlBiddingListMore.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected internal System.Windows.Forms.Panel pnlMain;
        protected internal Comm.Controls.VCL.PanelEx pnlBiddingDetailMain;
        protected internal Comm.Controls.VCL.PanelEx pnlBiddingInfoRight;
        protected internal Comm.Controls.VCL.PanelEx pnlBiddingList;
        protected internal Comm.Controls.VCL.PanelEx pnlAttachments;
        protected internal System.Windows.Forms.FlowLayoutPanel flpAttachments;
        protected internal Comm.Controls.VCL.PanelEx pnlAttachmentTitle;
        protected internal System.Windows.Forms.Label lblAttachmentTitle;
        protected internal Comm.Controls.VCL.PanelEx pnlAttachmentsMore;
        protected internal System.Windows.Forms.Label lblAttachmentMore;
        protected internal System.Windows.Forms.ContextMenuStrip cmsBiddingListMore;
        protected internal System.Windows.Forms.ContextMenuStrip cmsAttachmentList;
        protected internal System.Windows.Forms.Panel pnlShow;
        protected internal Comm.Controls.VCL.PanelEx pnlLoading;
        protected internal System.Windows.Forms.PictureBox picLoading;
        protected internal System.Windows.Forms.Label lblLoading;
        protected internal System.Windows.Forms.ToolTip ttBidInfoName;
        protected internal System.Windows.Forms.ToolTip ttMore;
        protected internal Comm.Controls.VCL.PanelEx pnlNoData;
        protected internal System.Windows.Forms.PictureBox picNoData;
        protected internal System.Windows.Forms.Label lblNoData;
        protected internal System.Windows.Forms.ToolTip ttAttachmentDownload;
        protected internal WELRITEC.CountdownTime.CtrlTimeItem ctrlTimeItem1;
        protected internal System.Windows.Forms.Label lblFileTitle;
        protected internal Comm.Controls.VCL.PanelEx pnlBiddingDetailLeft;
        protected internal Comm.Controls.VCL.PanelEx pnlTime;
        protected internal Comm.Controls.VCL.PanelEx pnlTimeItem;
        protected internal System.Windows.Forms.Button btnParticipate;
        protected internal WELRITEC.BiddingInfo.View.Controls.PanelScroll flpBiddingList;
        protected internal Comm.Controls.VCL.PanelEx pnlBiddingListMore;
        protected internal System.Windows.Forms.Label lblBiddingListMore;
        protected internal Comm.Controls.VCL.PanelRound pnlFormLoading;
        protected internal System.Windows.Forms.Label lblRetry;
        protected internal System.Windows.Forms.PictureBox pbLoadingData;
        protected internal System.Windows.Forms.Label lblLoadingText;
        protected internal System.Windows.Forms.WebBrowser webBrowser1;
        protected internal Comm.Controls.VCL.PanelEx pnlParticipate;
    }
}
