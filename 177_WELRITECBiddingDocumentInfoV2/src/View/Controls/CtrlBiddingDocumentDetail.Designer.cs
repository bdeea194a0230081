namespace WELRITEC.BiddingDocumentInfoV2.View.Controls
{
    partial class CtrlBiddingDocumentDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBiddingDocumentDetail));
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.cmsAttachmentstMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsBiddingFile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTechnology = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDocProps = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAppendix = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsEZB = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsOrderInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.cmsPackInfoListMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlShowHide = new Comm.Controls.VCL.PanelEx();
            this.lblShowHide = new Comm.Controls.VCL.LabelRound();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.pnlShow = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlShowAttachments = new System.Windows.Forms.Panel();
            this.pnlAttachmentList = new System.Windows.Forms.Panel();
            this.olvAttachmentList = new ObjectListViewEx.ObjectListView();
            this.olvPicture = new ObjectListViewEx.OLVColumn();
            this.olvName = new ObjectListViewEx.OLVColumn();
            this.olvLook = new ObjectListViewEx.OLVColumn();
            this.olvExport = new ObjectListViewEx.OLVColumn();
            this.pnlTip = new Comm.Controls.VCL.PanelEx();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.pnlAttachments = new Comm.Controls.VCL.PanelEx();
            this.flpAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAttachmentsMore = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentMore = new System.Windows.Forms.Label();
            this.pnlAttachmentTitle = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentTitle = new System.Windows.Forms.Label();
            this.pnlRight = new Comm.Controls.VCL.PanelEx();
            this.pnlClarify = new Comm.Controls.VCL.PanelEx();
            this.panelNo = new Comm.Controls.VCL.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTime = new Comm.Controls.VCL.PanelEx();
            this.pnlShowTime = new Comm.Controls.VCL.PanelEx();
            this.pnlBiddingList = new Comm.Controls.VCL.PanelEx();
            this.pnlBidTitleList = new Comm.Controls.VCL.PanelEx();
            this.pnlSecond = new Comm.Controls.VCL.PanelEx();
            this.pnlExB2 = new Comm.Controls.VCL.PanelEx();
            this.lblSecond = new System.Windows.Forms.Label();
            this.pnlBiddingListMore = new Comm.Controls.VCL.PanelEx();
            this.lblBiddingListMore = new System.Windows.Forms.Label();
            this.pnlFirst = new Comm.Controls.VCL.PanelEx();
            this.pnlExB1 = new Comm.Controls.VCL.PanelEx();
            this.lblFirst = new System.Windows.Forms.Label();
            this.pnlDocumentList = new Comm.Controls.VCL.PanelEx();
            this.panelSubmitQuestion = new Comm.Controls.VCL.PanelEx();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.lblBack = new Comm.Controls.VCL.LabelRound();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlTimeItem = new Comm.Controls.VCL.PanelEx();
            this.tlpCountdownTime = new System.Windows.Forms.TableLayoutPanel();
            this.ttBidInfoName = new System.Windows.Forms.ToolTip(this.components);
            this.cmsExport.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlShowHide.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.pnlShow.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlShowAttachments.SuspendLayout();
            this.pnlAttachmentList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvAttachmentList)).BeginInit();
            this.pnlTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentsMore.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlClarify.SuspendLayout();
            this.panelNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlTime.SuspendLayout();
            this.pnlBiddingList.SuspendLayout();
            this.pnlSecond.SuspendLayout();
            this.pnlBiddingListMore.SuspendLayout();
            this.pnlFirst.SuspendLayout();
            this.pnlDocumentList.SuspendLayout();
            this.panelSubmitQuestion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsAttachmentstMore
            // 
            this.cmsAttachmentstMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsAttachmentstMore.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsAttachmentstMore.Name = "cmsBiddingListMore";
            this.cmsAttachmentstMore.Size = new System.Drawing.Size(61, 4);
            this.cmsAttachmentstMore.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsAttachmentstMore_ItemClicked);
            // 
            // cmsExport
            // 
            this.cmsExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsExport.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsBiddingFile,
            this.cmsTechnology,
            this.cmsDocProps,
            this.cmsAppendix,
            this.toolStripSeparator1,
            this.cmsEZB,
            this.cmsOrderInfo});
            this.cmsExport.Name = "cmsMore";
            this.cmsExport.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsExport.Size = new System.Drawing.Size(195, 154);
            // 
            // cmsBiddingFile
            // 
            this.cmsBiddingFile.Name = "cmsBiddingFile";
            this.cmsBiddingFile.Size = new System.Drawing.Size(194, 24);
            this.cmsBiddingFile.Text = "导出招标文件";
            // 
            // cmsTechnology
            // 
            this.cmsTechnology.Name = "cmsTechnology";
            this.cmsTechnology.Size = new System.Drawing.Size(194, 24);
            this.cmsTechnology.Text = "导出技术规范书";
            // 
            // cmsDocProps
            // 
            this.cmsDocProps.Name = "cmsDocProps";
            this.cmsDocProps.Size = new System.Drawing.Size(194, 24);
            this.cmsDocProps.Text = "导出清单文件";
            // 
            // cmsAppendix
            // 
            this.cmsAppendix.Name = "cmsAppendix";
            this.cmsAppendix.Size = new System.Drawing.Size(194, 24);
            this.cmsAppendix.Text = "导出附件";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
            // 
            // cmsEZB
            // 
            this.cmsEZB.Name = "cmsEZB";
            this.cmsEZB.Size = new System.Drawing.Size(194, 24);
            this.cmsEZB.Text = "导出EZB电子招标文件";
            // 
            // cmsOrderInfo
            // 
            this.cmsOrderInfo.Name = "cmsOrderInfo";
            this.cmsOrderInfo.Size = new System.Drawing.Size(194, 24);
            this.cmsOrderInfo.Text = "订单信息";
            this.cmsOrderInfo.Visible = false;
            // 
            // exportSaveFileDialog
            // 
            this.exportSaveFileDialog.CheckPathExists = false;
            // 
            // cmsPackInfoListMore
            // 
            this.cmsPackInfoListMore.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsPackInfoListMore.Name = "cmsPackInfoListMore";
            this.cmsPackInfoListMore.Size = new System.Drawing.Size(61, 4);
            this.cmsPackInfoListMore.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsPackInfoListMore_ItemClicked);
            // 
            // pnlContent
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlContent.Controls.Add(this.panel1);
            this.pnlContent.Controls.Add(this.pnlDocumentList);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1014, 730);
            this.pnlContent.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlShowHide);
            this.panel1.Controls.Add(this.pnlMain);
            this.panel1.Controls.Add(this.pnlRight);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1014, 690);
            this.panel1.TabIndex = 3;
            // 
            // pnlShowHide
            // 
            this.pnlShowHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlShowHide.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowRightLine = false;
            this.pnlShowHide.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlShowHide.Controls.Add(this.lblShowHide);
            this.pnlShowHide.Location = new System.Drawing.Point(647, 320);
            this.pnlShowHide.Name = "pnlShowHide";
            this.pnlShowHide.Padding = new System.Windows.Forms.Padding(1);
            this.pnlShowHide.Size = new System.Drawing.Size(27, 50);
            this.pnlShowHide.TabIndex = 5;
            this.pnlShowHide.SizeChanged += new System.EventHandler(this.pnlShowHide_SizeChanged);
            // 
            // lblShowHide
            // 
            this.lblShowHide.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblShowHide.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblShowHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowHide.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowHide.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblShowHide.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.zhedie;
            this.lblShowHide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowHide.Location = new System.Drawing.Point(1, 1);
            this.lblShowHide.Name = "lblShowHide";
            this.lblShowHide.Radius = 0;
            this.lblShowHide.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblShowHide.Size = new System.Drawing.Size(25, 48);
            this.lblShowHide.TabIndex = 23;
            this.lblShowHide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowHide.Click += new System.EventHandler(this.lblShowHide_Click);
            this.lblShowHide.MouseEnter += new System.EventHandler(this.lblShowHide_MouseEnter);
            this.lblShowHide.MouseLeave += new System.EventHandler(this.lblShowHide_MouseLeave);
            // 
            // pnlMain
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMain.Controls.Add(this.pnlNoData);
            this.pnlMain.Controls.Add(this.pnlShow);
            this.pnlMain.Controls.Add(this.pnlShowAttachments);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.pnlMain.Size = new System.Drawing.Size(674, 690);
            this.pnlMain.TabIndex = 2;
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            // 
            // pnlNoData
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(237, 295);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 100);
            this.pnlNoData.TabIndex = 104;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.NoData;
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
            this.pnlShow.AutoScroll = true;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlShow.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlShow.Controls.Add(this.pnlLoading);
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShow.Location = new System.Drawing.Point(0, 0);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlShow.Size = new System.Drawing.Size(673, 546);
            this.pnlShow.TabIndex = 3;
            this.pnlShow.SizeChanged += new System.EventHandler(this.pnlShow_SizeChanged);
            // 
            // pnlLoading
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(231, 277);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(200, 100);
            this.pnlLoading.TabIndex = 1;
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
            // pnlShowAttachments
            // 
            this.pnlShowAttachments.Controls.Add(this.pnlAttachmentList);
            this.pnlShowAttachments.Controls.Add(this.pnlAttachments);
            this.pnlShowAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlShowAttachments.Location = new System.Drawing.Point(0, 546);
            this.pnlShowAttachments.Name = "pnlShowAttachments";
            this.pnlShowAttachments.Size = new System.Drawing.Size(673, 144);
            this.pnlShowAttachments.TabIndex = 105;
            // 
            // pnlAttachmentList
            // 
            this.pnlAttachmentList.Controls.Add(this.olvAttachmentList);
            this.pnlAttachmentList.Controls.Add(this.pnlTip);
            this.pnlAttachmentList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlAttachmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachmentList.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachmentList.Name = "pnlAttachmentList";
            this.pnlAttachmentList.Size = new System.Drawing.Size(673, 108);
            this.pnlAttachmentList.TabIndex = 6;
            this.pnlAttachmentList.Visible = false;
            // 
            // olvAttachmentList
            // 
            this.olvAttachmentList.AllColumns.Add(this.olvPicture);
            this.olvAttachmentList.AllColumns.Add(this.olvName);
            this.olvAttachmentList.AllColumns.Add(this.olvLook);
            this.olvAttachmentList.AllColumns.Add(this.olvExport);
            this.olvAttachmentList.AllowSelectNullItem = false;
            this.olvAttachmentList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvAttachmentList.CellEditUseWholeCell = false;
            this.olvAttachmentList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvPicture,
            this.olvName,
            this.olvLook,
            this.olvExport});
            this.olvAttachmentList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvAttachmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvAttachmentList.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvAttachmentList.GridLineStyle.HasLeftLine = false;
            this.olvAttachmentList.GridLineStyle.HasRightLine = false;
            this.olvAttachmentList.GridLineStyle.HasTopLine = false;
            this.olvAttachmentList.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.olvAttachmentList.GridLineStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            this.olvAttachmentList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvAttachmentList.HideSelection = false;
            this.olvAttachmentList.Location = new System.Drawing.Point(0, 27);
            this.olvAttachmentList.Margin = new System.Windows.Forms.Padding(0);
            this.olvAttachmentList.Name = "olvAttachmentList";
            this.olvAttachmentList.RowHeight = 45;
            this.olvAttachmentList.ShowGroups = false;
            this.olvAttachmentList.Size = new System.Drawing.Size(673, 81);
            this.olvAttachmentList.TabIndex = 5;
            this.olvAttachmentList.UseCellFormatEvents = true;
            this.olvAttachmentList.UseCompatibleStateImageBehavior = false;
            this.olvAttachmentList.View = System.Windows.Forms.View.Details;
            this.olvAttachmentList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvAttachmentList_CellClick);
            this.olvAttachmentList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvAttachmentList_CellOver);
            this.olvAttachmentList.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.olvAttachmentList_FormatCell);
            // 
            // olvPicture
            // 
            this.olvPicture.AspectName = "";
            this.olvPicture.ForeColor = System.Drawing.Color.Empty;
            this.olvPicture.Width = 20;
            // 
            // olvName
            // 
            this.olvName.AspectName = "Name";
            this.olvName.FillsFreeSpace = true;
            this.olvName.ForeColor = System.Drawing.Color.Empty;
            this.olvName.Width = 450;
            // 
            // olvLook
            // 
            this.olvLook.ForeColor = System.Drawing.Color.Empty;
            this.olvLook.Width = 150;
            // 
            // olvExport
            // 
            this.olvExport.ForeColor = System.Drawing.Color.Empty;
            this.olvExport.Width = 100;
            // 
            // pnlTip
            // 
            this.pnlTip.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlTip.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlTip.Controls.Add(this.picClose);
            this.pnlTip.Controls.Add(this.lblTip);
            this.pnlTip.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTip.Location = new System.Drawing.Point(0, 0);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Size = new System.Drawing.Size(673, 27);
            this.pnlTip.TabIndex = 4;
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = ((System.Drawing.Image)(resources.GetObject("picClose.Image")));
            this.picClose.Location = new System.Drawing.Point(649, 1);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 7;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.White;
            this.lblTip.Location = new System.Drawing.Point(1, 5);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(68, 17);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "附件列表：";
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlAttachments.Controls.Add(this.flpAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentsMore);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Location = new System.Drawing.Point(0, 108);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(673, 36);
            this.pnlAttachments.TabIndex = 3;
            this.pnlAttachments.Visible = false;
            // 
            // flpAttachments
            // 
            this.flpAttachments.BackColor = System.Drawing.Color.White;
            this.flpAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAttachments.Location = new System.Drawing.Point(100, 0);
            this.flpAttachments.Name = "flpAttachments";
            this.flpAttachments.Size = new System.Drawing.Size(519, 36);
            this.flpAttachments.TabIndex = 107;
            this.flpAttachments.WrapContents = false;
            this.flpAttachments.SizeChanged += new System.EventHandler(this.flpAttachments_SizeChanged);
            // 
            // pnlAttachmentsMore
            // 
            this.pnlAttachmentsMore.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlAttachmentsMore.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlAttachmentsMore.Controls.Add(this.lblAttachmentMore);
            this.pnlAttachmentsMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAttachmentsMore.Location = new System.Drawing.Point(619, 0);
            this.pnlAttachmentsMore.Name = "pnlAttachmentsMore";
            this.pnlAttachmentsMore.Size = new System.Drawing.Size(54, 36);
            this.pnlAttachmentsMore.TabIndex = 3;
            this.pnlAttachmentsMore.Visible = false;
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
            // pnlAttachmentTitle
            // 
            this.pnlAttachmentTitle.BackColor = System.Drawing.Color.FromArgb(226, 236, 245);
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlAttachmentTitle.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlAttachmentTitle.Controls.Add(this.lblAttachmentTitle);
            this.pnlAttachmentTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAttachmentTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new System.Drawing.Size(100, 36);
            this.pnlAttachmentTitle.TabIndex = 2;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachmentTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAttachmentTitle.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.Attachment;
            this.lblAttachmentTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttachmentTitle.Location = new System.Drawing.Point(6, 10);
            this.lblAttachmentTitle.Name = "lblAttachmentTitle";
            this.lblAttachmentTitle.Size = new System.Drawing.Size(89, 17);
            this.lblAttachmentTitle.TabIndex = 0;
            this.lblAttachmentTitle.Text = "附件(10个):";
            this.lblAttachmentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlRight
            // 
            this.pnlRight.AutoScroll = true;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlRight.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlRight.Controls.Add(this.pnlClarify);
            this.pnlRight.Controls.Add(this.pnlTime);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(674, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(340, 690);
            this.pnlRight.TabIndex = 1;
            this.pnlRight.SizeChanged += new System.EventHandler(this.pnlRight_SizeChanged);
            // 
            // pnlClarify
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(242, 242, 242);
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            this.pnlClarify.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlClarify.Controls.Add(this.panelNo);
            this.pnlClarify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClarify.Location = new System.Drawing.Point(0, 340);
            this.pnlClarify.Margin = new System.Windows.Forms.Padding(0);
            this.pnlClarify.Name = "pnlClarify";
            this.pnlClarify.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlClarify.Size = new System.Drawing.Size(340, 350);
            this.pnlClarify.TabIndex = 1;
            // 
            // panelNo
            // 
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelNo.BorderRenderStyle = tBorderRenderStyle13;
            this.panelNo.Controls.Add(this.pictureBox1);
            this.panelNo.Controls.Add(this.label1);
            this.panelNo.Location = new System.Drawing.Point(70, 125);
            this.panelNo.Name = "panelNo";
            this.panelNo.Size = new System.Drawing.Size(200, 100);
            this.panelNo.TabIndex = 105;
            this.panelNo.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.NoData;
            this.pictureBox1.Location = new System.Drawing.Point(66, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(68, 68);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(72, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "没有数据!";
            // 
            // pnlTime
            // 
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlTime.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlTime.Controls.Add(this.pnlShowTime);
            this.pnlTime.Controls.Add(this.pnlBiddingList);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTime.Location = new System.Drawing.Point(0, 0);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(340, 340);
            this.pnlTime.TabIndex = 0;
            // 
            // pnlShowTime
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlShowTime.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlShowTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowTime.Location = new System.Drawing.Point(0, 40);
            this.pnlShowTime.Name = "pnlShowTime";
            this.pnlShowTime.Padding = new System.Windows.Forms.Padding(1);
            this.pnlShowTime.Size = new System.Drawing.Size(340, 300);
            this.pnlShowTime.TabIndex = 4;
            // 
            // pnlBiddingList
            // 
            this.pnlBiddingList.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle16.LineWidth = 1F;
            this.pnlBiddingList.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlBiddingList.Controls.Add(this.pnlBidTitleList);
            this.pnlBiddingList.Controls.Add(this.pnlSecond);
            this.pnlBiddingList.Controls.Add(this.pnlBiddingListMore);
            this.pnlBiddingList.Controls.Add(this.pnlFirst);
            this.pnlBiddingList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBiddingList.Location = new System.Drawing.Point(0, 0);
            this.pnlBiddingList.Name = "pnlBiddingList";
            this.pnlBiddingList.Size = new System.Drawing.Size(340, 40);
            this.pnlBiddingList.TabIndex = 3;
            // 
            // pnlBidTitleList
            // 
            tBorderRenderStyle17.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlBidTitleList.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlBidTitleList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlBidTitleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidTitleList.Location = new System.Drawing.Point(312, 0);
            this.pnlBidTitleList.Name = "pnlBidTitleList";
            this.pnlBidTitleList.Size = new System.Drawing.Size(0, 40);
            this.pnlBidTitleList.TabIndex = 1;
            // 
            // pnlSecond
            // 
            this.pnlSecond.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlSecond.Controls.Add(this.pnlExB2);
            this.pnlSecond.Controls.Add(this.lblSecond);
            this.pnlSecond.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSecond.Location = new System.Drawing.Point(156, 0);
            this.pnlSecond.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSecond.Name = "pnlSecond";
            this.pnlSecond.Size = new System.Drawing.Size(156, 40);
            this.pnlSecond.TabIndex = 3;
            // 
            // pnlExB2
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            this.pnlExB2.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlExB2.Location = new System.Drawing.Point(18, 38);
            this.pnlExB2.Name = "pnlExB2";
            this.pnlExB2.Size = new System.Drawing.Size(120, 2);
            this.pnlExB2.TabIndex = 1;
            // 
            // lblSecond
            // 
            this.lblSecond.AutoEllipsis = true;
            this.lblSecond.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSecond.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSecond.Location = new System.Drawing.Point(18, 11);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(120, 20);
            this.lblSecond.TabIndex = 3;
            this.lblSecond.Text = "第二标段";
            this.lblSecond.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSecond.Click += new System.EventHandler(this.lblSecond_Click);
            // 
            // pnlBiddingListMore
            // 
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlBiddingListMore.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlBiddingListMore.Controls.Add(this.lblBiddingListMore);
            this.pnlBiddingListMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlBiddingListMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBiddingListMore.Location = new System.Drawing.Point(312, 0);
            this.pnlBiddingListMore.Name = "pnlBiddingListMore";
            this.pnlBiddingListMore.Size = new System.Drawing.Size(28, 40);
            this.pnlBiddingListMore.TabIndex = 0;
            // 
            // lblBiddingListMore
            // 
            this.lblBiddingListMore.AutoSize = true;
            this.lblBiddingListMore.Location = new System.Drawing.Point(6, 10);
            this.lblBiddingListMore.Name = "lblBiddingListMore";
            this.lblBiddingListMore.Size = new System.Drawing.Size(17, 17);
            this.lblBiddingListMore.TabIndex = 0;
            this.lblBiddingListMore.Text = "...";
            this.lblBiddingListMore.Click += new System.EventHandler(this.lblBiddingListMore_Click);
            // 
            // pnlFirst
            // 
            tBorderRenderStyle20.LineColor = System.Drawing.Color.FromArgb(141, 158, 181);
            tBorderRenderStyle20.LineWidth = 1F;
            tBorderRenderStyle20.ShowBottomLine = false;
            tBorderRenderStyle20.ShowLeftLine = false;
            tBorderRenderStyle20.ShowRightLine = false;
            tBorderRenderStyle20.ShowTopLine = false;
            this.pnlFirst.BorderRenderStyle = tBorderRenderStyle20;
            this.pnlFirst.Controls.Add(this.pnlExB1);
            this.pnlFirst.Controls.Add(this.lblFirst);
            this.pnlFirst.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFirst.Location = new System.Drawing.Point(0, 0);
            this.pnlFirst.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFirst.Name = "pnlFirst";
            this.pnlFirst.Size = new System.Drawing.Size(156, 40);
            this.pnlFirst.TabIndex = 2;
            // 
            // pnlExB1
            // 
            tBorderRenderStyle21.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle21.LineWidth = 1F;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowRightLine = false;
            this.pnlExB1.BorderRenderStyle = tBorderRenderStyle21;
            this.pnlExB1.Location = new System.Drawing.Point(18, 38);
            this.pnlExB1.Name = "pnlExB1";
            this.pnlExB1.Size = new System.Drawing.Size(120, 2);
            this.pnlExB1.TabIndex = 1;
            // 
            // lblFirst
            // 
            this.lblFirst.AutoEllipsis = true;
            this.lblFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFirst.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFirst.Location = new System.Drawing.Point(18, 10);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(120, 20);
            this.lblFirst.TabIndex = 3;
            this.lblFirst.Text = "第一标段";
            this.lblFirst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFirst.Click += new System.EventHandler(this.lblFirst_Click);
            // 
            // pnlDocumentList
            // 
            this.pnlDocumentList.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle22.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle22.LineWidth = 1F;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowRightLine = false;
            tBorderRenderStyle22.ShowTopLine = false;
            this.pnlDocumentList.BorderRenderStyle = tBorderRenderStyle22;
            this.pnlDocumentList.Controls.Add(this.panelSubmitQuestion);
            this.pnlDocumentList.Controls.Add(this.picBack);
            this.pnlDocumentList.Controls.Add(this.label2);
            this.pnlDocumentList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDocumentList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDocumentList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlDocumentList.Location = new System.Drawing.Point(0, 0);
            this.pnlDocumentList.Name = "pnlDocumentList";
            this.pnlDocumentList.Size = new System.Drawing.Size(1014, 40);
            this.pnlDocumentList.TabIndex = 1;
            // 
            // panelSubmitQuestion
            // 
            this.panelSubmitQuestion.BackColor = System.Drawing.Color.Transparent;
            this.panelSubmitQuestion.BorderRenderStyle = tBorderRenderStyle20;
            this.panelSubmitQuestion.Controls.Add(this.labelRound1);
            this.panelSubmitQuestion.Controls.Add(this.lblBack);
            this.panelSubmitQuestion.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSubmitQuestion.Location = new System.Drawing.Point(672, 0);
            this.panelSubmitQuestion.Name = "panelSubmitQuestion";
            this.panelSubmitQuestion.Size = new System.Drawing.Size(342, 40);
            this.panelSubmitQuestion.TabIndex = 7;
            this.panelSubmitQuestion.Visible = false;
            // 
            // labelRound1
            // 
            this.labelRound1.AutoSize = true;
            this.labelRound1.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.labelRound1.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelRound1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRound1.Location = new System.Drawing.Point(126, 11);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound1.Size = new System.Drawing.Size(65, 19);
            this.labelRound1.TabIndex = 23;
            this.labelRound1.Text = "提出问题";
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBack
            // 
            this.lblBack.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBack.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblBack.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.backsecond;
            this.lblBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBack.Location = new System.Drawing.Point(3, 8);
            this.lblBack.Name = "lblBack";
            this.lblBack.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblBack.Size = new System.Drawing.Size(62, 25);
            this.lblBack.TabIndex = 22;
            this.lblBack.Text = "返回";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBack.Click += new System.EventHandler(this.lblBack_Click);
            // 
            // picBack
            // 
            this.picBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBack.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.backsecond;
            this.picBack.Location = new System.Drawing.Point(2, 8);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(24, 24);
            this.picBack.TabIndex = 2;
            this.picBack.TabStop = false;
            this.picBack.Click += new System.EventHandler(this.picBack_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(32, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "招标文件查看";
            // 
            // pnlTimeItem
            // 
            this.pnlTimeItem.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlTimeItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimeItem.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTimeItem.Location = new System.Drawing.Point(0, 40);
            this.pnlTimeItem.Name = "pnlTimeItem";
            this.pnlTimeItem.Size = new System.Drawing.Size(340, 300);
            this.pnlTimeItem.TabIndex = 3;
            // 
            // tlpCountdownTime
            // 
            this.tlpCountdownTime.ColumnCount = 1;
            this.tlpCountdownTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCountdownTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCountdownTime.Location = new System.Drawing.Point(0, 0);
            this.tlpCountdownTime.Name = "tlpCountdownTime";
            this.tlpCountdownTime.RowCount = 4;
            this.tlpCountdownTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpCountdownTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpCountdownTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpCountdownTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpCountdownTime.Size = new System.Drawing.Size(340, 300);
            this.tlpCountdownTime.TabIndex = 1;
            // 
            // CtrlBiddingDocumentDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlContent);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlBiddingDocumentDetail";
            this.Size = new System.Drawing.Size(1014, 730);
            this.Load += new System.EventHandler(this.CtrlBiddingDocumentDetail_Load);
            this.cmsExport.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlShowHide.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.pnlShow.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlShowAttachments.ResumeLayout(false);
            this.pnlAttachmentList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvAttachmentList)).EndInit();
            this.pnlTip.ResumeLayout(false);
            this.pnlTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentsMore.ResumeLayout(false);
            this.pnlAttachmentsMore.PerformLayout();
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlClarify.ResumeLayout(false);
            this.panelNo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlTime.ResumeLayout(false);
            this.pnlBiddingList.ResumeLayout(false);
            this.pnlSecond.ResumeLayout(false);
            this.pnlBiddingListMore.ResumeLayout(false);
            this.pnlBiddingListMore.PerformLayout();
            this.pnlFirst.ResumeLayout(false);
            this.pnlDocumentList.ResumeLayout(false);
            this.pnlDocumentList.PerformLayout();
            this.panelSubmitQuestion.ResumeLayout(false);
            this.panelSubmitQuestion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlContent;
        private Comm.Controls.VCL.PanelEx pnlRight;
        private Comm.Controls.VCL.PanelEx pnlClarify;
        private Comm.Controls.VCL.PanelEx pnlTime;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlShow;
        private Comm.Controls.VCL.PanelEx pnlDocumentList;
        private System.Windows.Forms.PictureBox picBack;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tlpCountdownTime;
        private System.Windows.Forms.ContextMenuStrip cmsAttachmentstMore;
        private Comm.Controls.VCL.PanelEx pnlLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.ContextMenuStrip cmsExport;
        private System.Windows.Forms.ToolStripMenuItem cmsBiddingFile;
        private System.Windows.Forms.ToolStripMenuItem cmsTechnology;
        private System.Windows.Forms.ToolStripMenuItem cmsDocProps;
        private System.Windows.Forms.ToolStripMenuItem cmsAppendix;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cmsEZB;
        private System.Windows.Forms.ToolStripMenuItem cmsOrderInfo;
        private System.Windows.Forms.SaveFileDialog exportSaveFileDialog;
        private Comm.Controls.VCL.PanelEx pnlBiddingList;
        private Comm.Controls.VCL.PanelEx pnlBiddingListMore;
        private System.Windows.Forms.Label lblBiddingListMore;
        private System.Windows.Forms.ContextMenuStrip cmsPackInfoListMore;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx pnlFirst;
        private System.Windows.Forms.Label lblFirst;
        private Comm.Controls.VCL.PanelEx pnlExB1;
        private Comm.Controls.VCL.PanelEx pnlSecond;
        private System.Windows.Forms.Label lblSecond;
        private Comm.Controls.VCL.PanelEx pnlTimeItem;
        private Comm.Controls.VCL.PanelEx panelSubmitQuestion;
        private Comm.Controls.VCL.LabelRound labelRound1;
        private Comm.Controls.VCL.LabelRound lblBack;
        private Comm.Controls.VCL.PanelEx pnlShowTime;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox picNoData;
        private System.Windows.Forms.Label lblNoData;
        private Comm.Controls.VCL.PanelEx pnlBidTitleList;
        private System.Windows.Forms.ToolTip ttBidInfoName;
        private Comm.Controls.VCL.PanelEx pnlExB2;
        private Comm.Controls.VCL.PanelEx panelNo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx pnlShowHide;
        private Comm.Controls.VCL.LabelRound lblShowHide;
        private System.Windows.Forms.Panel pnlShowAttachments;
        private Comm.Controls.VCL.PanelEx pnlAttachments;
        private System.Windows.Forms.FlowLayoutPanel flpAttachments;
        private Comm.Controls.VCL.PanelEx pnlAttachmentsMore;
        private System.Windows.Forms.Label lblAttachmentMore;
        private Comm.Controls.VCL.PanelEx pnlAttachmentTitle;
        private System.Windows.Forms.Label lblAttachmentTitle;
        private System.Windows.Forms.Panel pnlAttachmentList;
        public ObjectListViewEx.ObjectListView olvAttachmentList;
        private ObjectListViewEx.OLVColumn olvPicture;
        private ObjectListViewEx.OLVColumn olvName;
        private ObjectListViewEx.OLVColumn olvLook;
        private ObjectListViewEx.OLVColumn olvExport;
        private Comm.Controls.VCL.PanelEx pnlTip;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTip;
    }
}
