namespace WELRITEC.PlatformTransactionServiceFee.View
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBiddingDocumentList = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.tlvBidNoticeList = new ObjectListViewEx.TreeListView();
            this.ocnPayStatus = new ObjectListViewEx.OLVColumn();
            this.ocnBidWinNoticeName = new ObjectListViewEx.OLVColumn();
            this.ocnPrice = new ObjectListViewEx.OLVColumn();
            this.ocnBidWinServicePayType = new ObjectListViewEx.OLVColumn();
            this.ocnPay = new ObjectListViewEx.OLVColumn();
            this.ocnDownloadInvoice = new ObjectListViewEx.OLVColumn();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.descTaskRender = new ObjectListViewEx.DescribedTaskRendererEx();
            this.brDownload = new ObjectListViewEx.BarRenderer();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlTip = new System.Windows.Forms.Panel();
            this.lblTipMessage = new System.Windows.Forms.Label();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.picCloseTip = new System.Windows.Forms.PictureBox();
            this.treeRendererEx1 = new ObjectListViewEx.TreeRendererEx();
            this.describedTaskRendererEx1 = new ObjectListViewEx.DescribedTaskRendererEx();
            this.columnButtonRenderer1 = new ObjectListViewEx.ColumnButtonRenderer();
            this.cmsExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsOper = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.flagRendererEx1 = new ObjectListViewEx.FlagRendererEx();
            this.exportSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ctrlBidWinningNotice1 = new WELRITEC.PlatformTransactionServiceFee.View.Controls.CtrlBidWinningNotice();
            this.pnlBiddingDocumentList.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidNoticeList)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlTip.SuspendLayout();
            this.pnlClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).BeginInit();
            this.cmsExport.SuspendLayout();
            this.cmsOper.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBiddingDocumentList
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBiddingDocumentList.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBiddingDocumentList.Controls.Add(this.pnlLoading);
            this.pnlBiddingDocumentList.Controls.Add(this.tlvBidNoticeList);
            this.pnlBiddingDocumentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingDocumentList.Location = new System.Drawing.Point(0, 75);
            this.pnlBiddingDocumentList.Name = "pnlBiddingDocumentList";
            this.pnlBiddingDocumentList.Size = new System.Drawing.Size(906, 642);
            this.pnlBiddingDocumentList.TabIndex = 0;
            // 
            // pnlLoading
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(353, 181);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(200, 100);
            this.pnlLoading.TabIndex = 2;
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
            // tlvBidNoticeList
            // 
            this.tlvBidNoticeList.AllColumns.Add(this.ocnPayStatus);
            this.tlvBidNoticeList.AllColumns.Add(this.ocnBidWinNoticeName);
            this.tlvBidNoticeList.AllColumns.Add(this.ocnPrice);
            this.tlvBidNoticeList.AllColumns.Add(this.ocnBidWinServicePayType);
            this.tlvBidNoticeList.AllColumns.Add(this.ocnPay);
            this.tlvBidNoticeList.AllColumns.Add(this.ocnDownloadInvoice);
            this.tlvBidNoticeList.AllowSelectNullItem = false;
            this.tlvBidNoticeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvBidNoticeList.CellEditUseWholeCell = false;
            this.tlvBidNoticeList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ocnPayStatus,
            this.ocnBidWinNoticeName,
            this.ocnPrice,
            this.ocnBidWinServicePayType,
            this.ocnPay,
            this.ocnDownloadInvoice});
            this.tlvBidNoticeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvBidNoticeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvBidNoticeList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tlvBidNoticeList.FullRowSelect = true;
            this.tlvBidNoticeList.GridLineStyle.HasLeftLine = false;
            this.tlvBidNoticeList.GridLineStyle.HasRightLine = false;
            this.tlvBidNoticeList.GridLineStyle.HasTopLine = false;
            this.tlvBidNoticeList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(181, 181, 181);
            this.tlvBidNoticeList.GridLineStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.tlvBidNoticeList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvBidNoticeList.HideSelection = false;
            this.tlvBidNoticeList.HotItemStyle = this.hotItemStyle1;
            this.tlvBidNoticeList.Location = new System.Drawing.Point(0, 0);
            this.tlvBidNoticeList.Name = "tlvBidNoticeList";
            this.tlvBidNoticeList.RowHeight = 65;
            this.tlvBidNoticeList.SelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.tlvBidNoticeList.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tlvBidNoticeList.ShowGroups = false;
            this.tlvBidNoticeList.Size = new System.Drawing.Size(906, 642);
            this.tlvBidNoticeList.TabIndex = 0;
            this.tlvBidNoticeList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.tlvBidNoticeList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tlvBidNoticeList.UseCellFormatEvents = true;
            this.tlvBidNoticeList.UseCompatibleStateImageBehavior = false;
            this.tlvBidNoticeList.UseHotItem = true;
            this.tlvBidNoticeList.View = System.Windows.Forms.View.Details;
            this.tlvBidNoticeList.VirtualMode = true;
            this.tlvBidNoticeList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvBidNoticeList_CellClick);
            this.tlvBidNoticeList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvBidNoticeList_CellOver);
            this.tlvBidNoticeList.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.tlvBidNoticeList_FormatCell);
            // 
            // ocnPayStatus
            // 
            this.ocnPayStatus.AspectName = "";
            this.ocnPayStatus.ForeColor = System.Drawing.Color.Empty;
            this.ocnPayStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnPayStatus.Width = 120;
            // 
            // ocnBidWinNoticeName
            // 
            this.ocnBidWinNoticeName.AspectName = "NoticeTitle";
            this.ocnBidWinNoticeName.FillsFreeSpace = true;
            this.ocnBidWinNoticeName.ForeColor = System.Drawing.Color.Empty;
            this.ocnBidWinNoticeName.Width = 220;
            // 
            // ocnPrice
            // 
            this.ocnPrice.AspectName = "BailAmount";
            this.ocnPrice.ForeColor = System.Drawing.Color.Empty;
            this.ocnPrice.Width = 80;
            // 
            // ocnBidWinServicePayType
            // 
            this.ocnBidWinServicePayType.ForeColor = System.Drawing.Color.Empty;
            this.ocnBidWinServicePayType.Width = 100;
            // 
            // ocnPay
            // 
            this.ocnPay.ForeColor = System.Drawing.Color.Empty;
            this.ocnPay.Width = 80;
            // 
            // ocnDownloadInvoice
            // 
            this.ocnDownloadInvoice.ForeColor = System.Drawing.Color.Empty;
            this.ocnDownloadInvoice.Text = "";
            this.ocnDownloadInvoice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnDownloadInvoice.Width = 80;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.hotItemStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            // 
            // descTaskRender
            // 
            this.descTaskRender.CellPadding = new System.Drawing.Rectangle(4, 6, 0, 0);
            this.descTaskRender.DescriptionAspectName = "Price";
            this.descTaskRender.DescriptionColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.descTaskRender.DescriptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.DescriptionSpacing = 6;
            this.descTaskRender.MinorDescriptionAspectName = "";
            this.descTaskRender.Offset = new System.Drawing.Size(6, 16);
            this.descTaskRender.TitleColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.descTaskRender.TitleDescriptionSpace = 14;
            this.descTaskRender.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.UseGdiTextRendering = false;
            // 
            // brDownload
            // 
            this.brDownload.BackgroundColor = System.Drawing.Color.Transparent;
            this.brDownload.FillColor = System.Drawing.Color.MediumVioletRed;
            this.brDownload.FrameColor = System.Drawing.Color.White;
            this.brDownload.FrameWidth = 0F;
            this.brDownload.GradientEndColor = System.Drawing.Color.Green;
            this.brDownload.GradientStartColor = System.Drawing.Color.Transparent;
            this.brDownload.Offset = new System.Drawing.Size(3, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTop.Controls.Add(this.picHelp);
            this.pnlTop.Controls.Add(this.ctrlPaging);
            this.pnlTop.Controls.Add(this.lblRefresh);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(906, 40);
            this.pnlTop.TabIndex = 0;
            // 
            // picHelp
            // 
            this.picHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHelp.Image = global::WELRITEC.PlatformTransactionServiceFee.Properties.Resources.help;
            this.picHelp.Location = new System.Drawing.Point(162, 13);
            this.picHelp.Name = "picHelp";
            this.picHelp.Size = new System.Drawing.Size(16, 16);
            this.picHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHelp.TabIndex = 81;
            this.picHelp.TabStop = false;
            this.picHelp.Visible = false;
            this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.Transparent;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(638, 7);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(256, 25);
            this.ctrlPaging.TabIndex = 80;
            this.ctrlPaging.Visible = false;
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Image = global::WELRITEC.PlatformTransactionServiceFee.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(105, 12);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(51, 17);
            this.lblRefresh.TabIndex = 79;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(12, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(79, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "中标通知书";
            // 
            // pnlMain
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlMain.Controls.Add(this.pnlBiddingDocumentList);
            this.pnlMain.Controls.Add(this.pnlTip);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(906, 717);
            this.pnlMain.TabIndex = 2;
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            // 
            // pnlTip
            // 
            this.pnlTip.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.pnlTip.Controls.Add(this.lblTipMessage);
            this.pnlTip.Controls.Add(this.pnlClose);
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTip.Location = new System.Drawing.Point(0, 40);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Size = new System.Drawing.Size(906, 35);
            this.pnlTip.TabIndex = 59;
            this.pnlTip.Visible = false;
            // 
            // lblTipMessage
            // 
            this.lblTipMessage.AutoEllipsis = true;
            this.lblTipMessage.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.lblTipMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTipMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTipMessage.ForeColor = System.Drawing.Color.Red;
            this.lblTipMessage.Location = new System.Drawing.Point(0, 0);
            this.lblTipMessage.Margin = new System.Windows.Forms.Padding(1);
            this.lblTipMessage.Name = "lblTipMessage";
            this.lblTipMessage.Padding = new System.Windows.Forms.Padding(1);
            this.lblTipMessage.Size = new System.Drawing.Size(870, 35);
            this.lblTipMessage.TabIndex = 0;
            this.lblTipMessage.Text = "缴纳平台交易服务费后才能查看中标通知书！";
            this.lblTipMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlClose
            // 
            this.pnlClose.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.pnlClose.Controls.Add(this.picCloseTip);
            this.pnlClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlClose.Location = new System.Drawing.Point(870, 0);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(36, 35);
            this.pnlClose.TabIndex = 58;
            // 
            // picCloseTip
            // 
            this.picCloseTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCloseTip.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.picCloseTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseTip.Image = global::WELRITEC.PlatformTransactionServiceFee.Properties.Resources.reject1;
            this.picCloseTip.Location = new System.Drawing.Point(6, 2);
            this.picCloseTip.Name = "picCloseTip";
            this.picCloseTip.Size = new System.Drawing.Size(25, 25);
            this.picCloseTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCloseTip.TabIndex = 1;
            this.picCloseTip.TabStop = false;
            this.picCloseTip.Click += new System.EventHandler(this.picCloseTip_Click_1);
            // 
            // treeRendererEx1
            // 
            this.treeRendererEx1.FillTwoBackColor = false;
            this.treeRendererEx1.IsShowGlyphs = false;
            this.treeRendererEx1.IsShowLines = false;
            this.treeRendererEx1.LittleRectangleBackColor = System.Drawing.Color.Empty;
            this.treeRendererEx1.LittleRectangleWidth = 0;
            this.treeRendererEx1.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererEx1.UseTriangles = false;
            // 
            // describedTaskRendererEx1
            // 
            this.describedTaskRendererEx1.Offset = new System.Drawing.Size(3, 0);
            // 
            // columnButtonRenderer1
            // 
            this.columnButtonRenderer1.ButtonPadding = new System.Drawing.Size(10, 10);
            this.columnButtonRenderer1.Offset = new System.Drawing.Size(3, 0);
            // 
            // cmsExport
            // 
            this.cmsExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.cmsExport.Name = "cmsExport";
            this.cmsExport.Size = new System.Drawing.Size(149, 48);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem3.Text = "导出招标文件";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem4.Text = "导出ezb文件";
            // 
            // cmsOper
            // 
            this.cmsOper.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsOper.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
            this.cmsOper.Name = "cmsOper";
            this.cmsOper.Size = new System.Drawing.Size(125, 48);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem5.Text = "立即查看";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem6.Text = "重新下载";
            // 
            // flagRendererEx1
            // 
            this.flagRendererEx1.Offset = new System.Drawing.Size(3, 0);
            // 
            // exportSaveFileDialog
            // 
            this.exportSaveFileDialog.CheckPathExists = false;
            // 
            // ctrlBidWinningNotice1
            // 
            this.ctrlBidWinningNotice1.BackColor = System.Drawing.Color.White;
            this.ctrlBidWinningNotice1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlBidWinningNotice1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlBidWinningNotice1.Location = new System.Drawing.Point(0, 0);
            this.ctrlBidWinningNotice1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlBidWinningNotice1.Name = "ctrlBidWinningNotice1";
            this.ctrlBidWinningNotice1.Size = new System.Drawing.Size(906, 717);
            this.ctrlBidWinningNotice1.TabIndex = 3;
            this.ctrlBidWinningNotice1.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 717);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.ctrlBidWinningNotice1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmMain";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.pnlBiddingDocumentList.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidNoticeList)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlTip.ResumeLayout(false);
            this.pnlClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).EndInit();
            this.cmsExport.ResumeLayout(false);
            this.cmsOper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlTop;
        private System.Windows.Forms.Label lblTitle;
        private Comm.Controls.VCL.PanelEx pnlBiddingDocumentList;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private ObjectListViewEx.TreeListView tlvBidNoticeList;
        private ObjectListViewEx.OLVColumn ocnPayStatus;
        private ObjectListViewEx.BarRenderer brDownload;
        private ObjectListViewEx.TreeRendererEx treeRendererEx1;
        private ObjectListViewEx.DescribedTaskRendererEx describedTaskRendererEx1;
        private ObjectListViewEx.ColumnButtonRenderer columnButtonRenderer1;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.ContextMenuStrip cmsExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ContextMenuStrip cmsOper;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private ObjectListViewEx.FlagRendererEx flagRendererEx1;
        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging;
        private System.Windows.Forms.SaveFileDialog exportSaveFileDialog;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
        private ObjectListViewEx.DescribedTaskRendererEx descTaskRender;
        private ObjectListViewEx.OLVColumn ocnDownloadInvoice;
        private ObjectListViewEx.OLVColumn ocnBidWinNoticeName;
        private ObjectListViewEx.OLVColumn ocnPay;
        private System.Windows.Forms.Panel pnlTip;
        private System.Windows.Forms.Label lblTipMessage;
        private System.Windows.Forms.Panel pnlClose;
        private System.Windows.Forms.PictureBox picCloseTip;
        private System.Windows.Forms.PictureBox picHelp;
        private ObjectListViewEx.OLVColumn ocnPrice;
        private ObjectListViewEx.OLVColumn ocnBidWinServicePayType;
        private Comm.Controls.VCL.PanelEx pnlLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblLoading;
        private WELRITEC.PlatformTransactionServiceFee.View.Controls.CtrlBidWinningNotice ctrlBidWinningNotice1;
    }
}
