namespace WELRITEC.BiddingAndProcurementInfo.View.Controls
{
    partial class FrmBiddingList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBiddingList));
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlBidding = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.fastOlvBiddingList = new ObjectListViewEx.FastObjectListView();
            this.oCnBidStatus = new ObjectListViewEx.OLVColumn();
            this.olvColumn2 = new ObjectListViewEx.OLVColumn();
            this.descTaskRender = new ObjectListViewEx.DescribedTaskRendererEx();
            this.olvColType = new ObjectListViewEx.OLVColumn();
            this.olvColInfo = new ObjectListViewEx.OLVColumn();
            this.olvColOperat = new ObjectListViewEx.OLVColumn();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.ctrlSearch1 = new WELRITEC.FormBase.Controls.CtrlSearch();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.lblType = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.lblName = new System.Windows.Forms.Label();
            this.imgNaviList = new System.Windows.Forms.ImageList(this.components);
            this.treeRendererCategory = new ObjectListViewEx.TreeRendererEx();
            this.imgOper = new System.Windows.Forms.ImageList(this.components);
            this.cmsType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsOfBulletinType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miBulletinType = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.trInvent = new ObjectListViewEx.TreeRendererEx();
            this.ttInfo = new System.Windows.Forms.ToolTip(this.components);
            this.trBidList = new ObjectListViewEx.TreeRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx1.SuspendLayout();
            this.pnlBidding.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastOlvBiddingList)).BeginInit();
            this.panelEx4.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.cmsOfBulletinType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.pnlBidding);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1020, 601);
            this.panelEx1.TabIndex = 0;
            // 
            // pnlBidding
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlBidding.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlBidding.Controls.Add(this.pnlMain);
            this.pnlBidding.Controls.Add(this.panelEx4);
            this.pnlBidding.Controls.Add(this.pnlTop);
            this.pnlBidding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidding.Location = new System.Drawing.Point(0, 0);
            this.pnlBidding.Name = "pnlBidding";
            this.pnlBidding.Size = new System.Drawing.Size(1020, 601);
            this.pnlBidding.TabIndex = 5;
            // 
            // pnlMain
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMain.Controls.Add(this.fastOlvBiddingList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 100);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.pnlMain.Size = new System.Drawing.Size(1020, 501);
            this.pnlMain.TabIndex = 3;
            // 
            // fastOlvBiddingList
            // 
            this.fastOlvBiddingList.AllColumns.Add(this.oCnBidStatus);
            this.fastOlvBiddingList.AllColumns.Add(this.olvColumn2);
            this.fastOlvBiddingList.AllColumns.Add(this.olvColType);
            this.fastOlvBiddingList.AllColumns.Add(this.olvColInfo);
            this.fastOlvBiddingList.AllColumns.Add(this.olvColOperat);
            this.fastOlvBiddingList.AllowSelectNullItem = false;
            this.fastOlvBiddingList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fastOlvBiddingList.CellEditUseWholeCell = false;
            this.fastOlvBiddingList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.oCnBidStatus,
            this.olvColumn2,
            this.olvColType,
            this.olvColInfo,
            this.olvColOperat});
            this.fastOlvBiddingList.Cursor = System.Windows.Forms.Cursors.Default;
            this.fastOlvBiddingList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastOlvBiddingList.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fastOlvBiddingList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.fastOlvBiddingList.FullRowSelect = true;
            this.fastOlvBiddingList.GridLineStyle.HasLeftLine = false;
            this.fastOlvBiddingList.GridLineStyle.HasRightLine = false;
            this.fastOlvBiddingList.GridLineStyle.HasTopLine = false;
            this.fastOlvBiddingList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fastOlvBiddingList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.fastOlvBiddingList.HideSelection = false;
            this.fastOlvBiddingList.HotItemStyle = this.hotItemStyle1;
            this.fastOlvBiddingList.Location = new System.Drawing.Point(1, 1);
            this.fastOlvBiddingList.Name = "fastOlvBiddingList";
            this.fastOlvBiddingList.RowHeight = 65;
            this.fastOlvBiddingList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.fastOlvBiddingList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.fastOlvBiddingList.ShowGroups = false;
            this.fastOlvBiddingList.Size = new System.Drawing.Size(1019, 500);
            this.fastOlvBiddingList.TabIndex = 1;
            this.fastOlvBiddingList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.fastOlvBiddingList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.fastOlvBiddingList.UseCellFormatEvents = true;
            this.fastOlvBiddingList.UseCompatibleStateImageBehavior = false;
            this.fastOlvBiddingList.UseHotItem = true;
            this.fastOlvBiddingList.View = System.Windows.Forms.View.Details;
            this.fastOlvBiddingList.VirtualMode = true;
            this.fastOlvBiddingList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.fastOlvBiddingList_CellClick);
            this.fastOlvBiddingList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.fastOlvBiddingList_CellOver);
            this.fastOlvBiddingList.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.fastOlvBiddingList_FormatCell);
            this.fastOlvBiddingList.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.fastOlvBiddingList_ItemMouseHover);
            this.fastOlvBiddingList.SizeChanged += new System.EventHandler(this.fastOlvBiddingList_SizeChanged);
            // 
            // oCnBidStatus
            // 
            this.oCnBidStatus.AspectName = "BidStatus";
            this.oCnBidStatus.ForeColor = System.Drawing.Color.Empty;
            this.oCnBidStatus.IsVisible = false;
            this.oCnBidStatus.Width = 0;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "Title";
            this.olvColumn2.FillsFreeSpace = true;
            this.olvColumn2.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn2.Renderer = this.descTaskRender;
            this.olvColumn2.Width = 200;
            // 
            // descTaskRender
            // 
            this.descTaskRender.CellPadding = new System.Drawing.Rectangle(4, 6, 0, 0);
            this.descTaskRender.DescriptionAspectName = "Desc";
            this.descTaskRender.DescriptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.descTaskRender.DescriptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.DescriptionSpacing = 6;
            this.descTaskRender.MinorDescriptionAspectName = "";
            this.descTaskRender.Offset = new System.Drawing.Size(6, 16);
            this.descTaskRender.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.descTaskRender.TitleDescriptionSpace = 14;
            this.descTaskRender.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.UseGdiTextRendering = false;
            // 
            // olvColType
            // 
            this.olvColType.AspectName = "BulletinType";
            this.olvColType.ForeColor = System.Drawing.Color.Empty;
            this.olvColType.Width = 90;
            // 
            // olvColInfo
            // 
            this.olvColInfo.AspectName = "Info";
            this.olvColInfo.ForeColor = System.Drawing.Color.Empty;
            this.olvColInfo.Width = 200;
            this.olvColInfo.WordWrap = true;
            // 
            // olvColOperat
            // 
            this.olvColOperat.ForeColor = System.Drawing.Color.Empty;
            this.olvColOperat.Width = 160;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // panelEx4
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx4.Controls.Add(this.ctrlSearch1);
            this.panelEx4.Controls.Add(this.ctrlPaging);
            this.panelEx4.Controls.Add(this.lblType);
            this.panelEx4.Controls.Add(this.lblTime);
            this.panelEx4.Controls.Add(this.lblRefresh);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 40);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1020, 60);
            this.panelEx4.TabIndex = 0;
            // 
            // ctrlSearch1
            // 
            this.ctrlSearch1.BackColor = System.Drawing.Color.White;
            this.ctrlSearch1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlSearch1.Location = new System.Drawing.Point(252, 14);
            this.ctrlSearch1.Name = "ctrlSearch1";
            this.ctrlSearch1.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlSearch1.Size = new System.Drawing.Size(271, 33);
            this.ctrlSearch1.TabIndex = 14;
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.White;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(745, 17);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(252, 24);
            this.ctrlPaging.TabIndex = 10;
            // 
            // lblType
            // 
            this.lblType.AutoEllipsis = true;
            this.lblType.Image = global::WELRITEC.BiddingAndProcurementInfo.Properties.Resources.down;
            this.lblType.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblType.Location = new System.Drawing.Point(166, 22);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(80, 17);
            this.lblType.TabIndex = 5;
            this.lblType.Text = "招标公告";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblType.SizeChanged += new System.EventHandler(this.lblType_SizeChanged);
            this.lblType.Click += new System.EventHandler(this.lblType_Click);
            // 
            // lblTime
            // 
            this.lblTime.AutoEllipsis = true;
            this.lblTime.Image = global::WELRITEC.BiddingAndProcurementInfo.Properties.Resources.down;
            this.lblTime.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTime.Location = new System.Drawing.Point(80, 22);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(80, 17);
            this.lblTime.TabIndex = 13;
            this.lblTime.Text = "近一个月";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime.SizeChanged += new System.EventHandler(this.lblTime_SizeChanged);
            this.lblTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblTime_Click);
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Image = global::WELRITEC.BiddingAndProcurementInfo.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(20, 22);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(54, 17);
            this.lblRefresh.TabIndex = 3;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTop.Controls.Add(this.lblName);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1020, 40);
            this.pnlTop.TabIndex = 4;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblName.Location = new System.Drawing.Point(3, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 19);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "招标信息";
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // imgNaviList
            // 
            this.imgNaviList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgNaviList.ImageStream")));
            this.imgNaviList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgNaviList.Images.SetKeyName(0, "BiddingInfo0.png");
            this.imgNaviList.Images.SetKeyName(1, "BiddingBook.png");
            this.imgNaviList.Images.SetKeyName(2, "Invitation3.png");
            this.imgNaviList.Images.SetKeyName(3, "BiddingBook1.png");
            this.imgNaviList.Images.SetKeyName(4, "BiddingInfo1.png");
            this.imgNaviList.Images.SetKeyName(5, "Invitation1.png");
            this.imgNaviList.Images.SetKeyName(6, "Bid.png");
            this.imgNaviList.Images.SetKeyName(7, "notBuy.png");
            // 
            // treeRendererCategory
            // 
            this.treeRendererCategory.FillTwoBackColor = true;
            this.treeRendererCategory.IsShowGlyphs = false;
            this.treeRendererCategory.IsShowLines = false;
            this.treeRendererCategory.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.treeRendererCategory.LittleRectangleWidth = 5;
            this.treeRendererCategory.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererCategory.UseTriangles = false;
            // 
            // imgOper
            // 
            this.imgOper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgOper.ImageStream")));
            this.imgOper.TransparentColor = System.Drawing.Color.Transparent;
            this.imgOper.Images.SetKeyName(0, "enter.png");
            // 
            // cmsType
            // 
            this.cmsType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsType.Name = "cmsType";
            this.cmsType.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsTime
            // 
            this.cmsTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsTime.Name = "cmsTime";
            this.cmsTime.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsOfBulletinType
            // 
            this.cmsOfBulletinType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsOfBulletinType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miBulletinType,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12});
            this.cmsOfBulletinType.Name = "cmsOfBulletinType";
            this.cmsOfBulletinType.Size = new System.Drawing.Size(149, 304);
            // 
            // miBulletinType
            // 
            this.miBulletinType.AutoSize = false;
            this.miBulletinType.Name = "miBulletinType";
            this.miBulletinType.Size = new System.Drawing.Size(172, 25);
            this.miBulletinType.Tag = "00";
            this.miBulletinType.Text = "所有公告类型";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.AutoSize = false;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem2.Tag = "01";
            this.toolStripMenuItem2.Text = "招标公告";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.AutoSize = false;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem3.Text = "资格预审公告";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.AutoSize = false;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem4.Tag = "22";
            this.toolStripMenuItem4.Text = "延期公告";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.AutoSize = false;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem5.Tag = "05";
            this.toolStripMenuItem5.Text = "结果公示";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.AutoSize = false;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem6.Tag = "06";
            this.toolStripMenuItem6.Text = "结果公告";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.AutoSize = false;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem7.Tag = "08";
            this.toolStripMenuItem7.Text = "废标公告";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.AutoSize = false;
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem8.Tag = "09";
            this.toolStripMenuItem8.Text = "标评报告";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.AutoSize = false;
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem9.Tag = "10";
            this.toolStripMenuItem9.Text = "询价公告";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.AutoSize = false;
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem10.Tag = "11";
            this.toolStripMenuItem10.Text = "变更公告";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.AutoSize = false;
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem11.Tag = "12";
            this.toolStripMenuItem11.Text = "竞价公告";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.AutoSize = false;
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(172, 25);
            this.toolStripMenuItem12.Tag = "13";
            this.toolStripMenuItem12.Text = "竞价结果公告";
            // 
            // trInvent
            // 
            this.trInvent.FillTwoBackColor = true;
            this.trInvent.IsShowGlyphs = false;
            this.trInvent.IsShowLines = false;
            this.trInvent.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.trInvent.LittleRectangleWidth = 5;
            this.trInvent.Offset = new System.Drawing.Size(3, 0);
            this.trInvent.UseTriangles = false;
            // 
            // trBidList
            // 
            this.trBidList.FillTwoBackColor = true;
            this.trBidList.IsShowGlyphs = false;
            this.trBidList.IsShowLines = false;
            this.trBidList.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.trBidList.LittleRectangleWidth = 5;
            this.trBidList.Offset = new System.Drawing.Size(3, 0);
            this.trBidList.UseTriangles = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Bid.png");
            this.imageList1.Images.SetKeyName(1, "NotBid.png");
            // 
            // FrmBiddingList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1020, 601);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmBiddingList";
            this.Text = "FrmTenderInfoList";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.panelEx1.ResumeLayout(false);
            this.pnlBidding.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fastOlvBiddingList)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.cmsOfBulletinType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private ObjectListViewEx.FastObjectListView fastOlvBiddingList;
        private ObjectListViewEx.OLVColumn olvColumn2;
        private ObjectListViewEx.OLVColumn olvColType;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.ImageList imgNaviList;
        private System.Windows.Forms.Label lblType;
        private ObjectListViewEx.OLVColumn olvColInfo;
        private ObjectListViewEx.OLVColumn olvColOperat;
        private ObjectListViewEx.TreeRendererEx treeRendererCategory;
        private ObjectListViewEx.DescribedTaskRendererEx descTaskRender;
        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging;
        private System.Windows.Forms.ImageList imgOper;
        private System.Windows.Forms.ContextMenuStrip cmsType;
        private System.Windows.Forms.ContextMenuStrip cmsTime;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
        private System.Windows.Forms.ContextMenuStrip cmsOfBulletinType;
        private System.Windows.Forms.ToolStripMenuItem miBulletinType;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.Label lblTime;
        private Comm.Controls.VCL.PanelEx pnlTop;
        protected System.Windows.Forms.Label lblName;
        private Comm.Controls.VCL.PanelEx pnlBidding;
        private ObjectListViewEx.TreeRendererEx trInvent;
        private System.Windows.Forms.ToolTip ttInfo;
        private ObjectListViewEx.TreeRendererEx trBidList;
        private WELRITEC.FormBase.Controls.CtrlSearch ctrlSearch1;
        private ObjectListViewEx.OLVColumn oCnBidStatus;
        private System.Windows.Forms.ImageList imageList1;
    }
}
