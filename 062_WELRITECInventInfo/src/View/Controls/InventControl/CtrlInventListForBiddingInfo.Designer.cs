namespace WELRITEC.InventInfo.View.Controls.InventControl
{
    partial class CtrlInventListForBiddingInfo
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlInventListForBiddingInfo));
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.fastOlvBiddingList = new ObjectListViewEx.FastObjectListView();
            this.olvColumn2 = new ObjectListViewEx.OLVColumn();
            this.descTaskRender = new ObjectListViewEx.DescribedTaskRendererEx();
            this.olvColType = new ObjectListViewEx.OLVColumn();
            this.olvColInfo = new ObjectListViewEx.OLVColumn();
            this.olvColOperat = new ObjectListViewEx.OLVColumn();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.ctrlSearch1 = new WELRITEC.FormBase.Controls.CtrlSearch();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.lblName = new System.Windows.Forms.Label();
            this.imgNaviList = new System.Windows.Forms.ImageList(this.components);
            this.treeRendererCategory = new ObjectListViewEx.TreeRendererEx();
            this.imgOper = new System.Windows.Forms.ImageList(this.components);
            this.cmsType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastOlvBiddingList)).BeginInit();
            this.panelEx4.SuspendLayout();
            this.pnlTop.SuspendLayout();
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
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1020, 601);
            this.panelEx1.TabIndex = 0;
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.panelEx5);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Controls.Add(this.pnlTop);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panelEx2.Size = new System.Drawing.Size(1020, 601);
            this.panelEx2.TabIndex = 1;
            // 
            // panelEx5
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx5.Controls.Add(this.fastOlvBiddingList);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.Location = new System.Drawing.Point(1, 100);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.panelEx5.Size = new System.Drawing.Size(1019, 501);
            this.panelEx5.TabIndex = 3;
            // 
            // fastOlvBiddingList
            // 
            this.fastOlvBiddingList.AllColumns.Add(this.olvColumn2);
            this.fastOlvBiddingList.AllColumns.Add(this.olvColType);
            this.fastOlvBiddingList.AllColumns.Add(this.olvColInfo);
            this.fastOlvBiddingList.AllColumns.Add(this.olvColOperat);
            this.fastOlvBiddingList.AllowSelectNullItem = false;
            this.fastOlvBiddingList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fastOlvBiddingList.CellEditUseWholeCell = false;
            this.fastOlvBiddingList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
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
            this.fastOlvBiddingList.Size = new System.Drawing.Size(1018, 500);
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
            this.fastOlvBiddingList.FormatRow += new System.EventHandler<ObjectListViewEx.FormatRowEventArgs>(this.fastOlvBiddingList_FormatRow);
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
            this.descTaskRender.CanWrap = true;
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
            this.olvColType.Width = 120;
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
            this.panelEx4.Controls.Add(this.lblTime);
            this.panelEx4.Controls.Add(this.lblRefresh);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(1, 40);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1019, 60);
            this.panelEx4.TabIndex = 0;
            // 
            // ctrlSearch1
            // 
            this.ctrlSearch1.BackColor = System.Drawing.Color.White;
            this.ctrlSearch1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlSearch1.Location = new System.Drawing.Point(166, 14);
            this.ctrlSearch1.Name = "ctrlSearch1";
            this.ctrlSearch1.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlSearch1.Size = new System.Drawing.Size(271, 33);
            this.ctrlSearch1.TabIndex = 15;
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.White;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(744, 17);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(252, 24);
            this.ctrlPaging.TabIndex = 10;
            // 
            // lblTime
            // 
            this.lblTime.AutoEllipsis = true;
            this.lblTime.Image = global::WELRITEC.InventInfo.Properties.Resources.down;
            this.lblTime.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTime.Location = new System.Drawing.Point(80, 22);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(80, 17);
            this.lblTime.TabIndex = 13;
            this.lblTime.Text = "近一个月";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime.SizeChanged += new System.EventHandler(this.lblTime_SizeChanged);
            this.lblTime.Click += new System.EventHandler(this.lblTime_Click);
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Image = global::WELRITEC.InventInfo.Properties.Resources.refresh;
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
            this.pnlTop.Location = new System.Drawing.Point(1, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1019, 40);
            this.pnlTop.TabIndex = 4;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblName.Location = new System.Drawing.Point(3, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(51, 19);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "邀请函";
            // 
            // imgNaviList
            // 
            this.imgNaviList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgNaviList.ImageStream")));
            this.imgNaviList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgNaviList.Images.SetKeyName(0, "BiddingInfo.png");
            this.imgNaviList.Images.SetKeyName(1, "NotValid.png");
            this.imgNaviList.Images.SetKeyName(2, "warn.png");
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
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "notValid.png");
            // 
            // CtrlInventListForBiddingInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1020, 601);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlInventListForBiddingInfo";
            this.Text = "FrmTenderInfoList";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fastOlvBiddingList)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private ObjectListViewEx.FastObjectListView fastOlvBiddingList;
        private ObjectListViewEx.OLVColumn olvColumn2;
        private ObjectListViewEx.OLVColumn olvColType;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.ImageList imgNaviList;
        private ObjectListViewEx.OLVColumn olvColInfo;
        private ObjectListViewEx.OLVColumn olvColOperat;
        private ObjectListViewEx.TreeRendererEx treeRendererCategory;
        private ObjectListViewEx.DescribedTaskRendererEx descTaskRender;
        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging;
        private System.Windows.Forms.ImageList imgOper;
        private System.Windows.Forms.ContextMenuStrip cmsType;
        private System.Windows.Forms.ContextMenuStrip cmsTime;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
        private System.Windows.Forms.Label lblTime;
        private Comm.Controls.VCL.PanelEx pnlTop;
        protected System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ImageList imageList1;
        private WELRITEC.FormBase.Controls.CtrlSearch ctrlSearch1;

    }
}
