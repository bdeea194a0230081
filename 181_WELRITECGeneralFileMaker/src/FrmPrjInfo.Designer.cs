namespace WELRITEC.GeneralFileMaker
{
    partial class FrmPrjInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrjInfo));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PackMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddPack = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemovePack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.DataItemMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSaveAsDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCleanDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.tipRemark = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlPackAndSupplierInfo = new System.Windows.Forms.Panel();
            this.pnlPackInfo = new System.Windows.Forms.Panel();
            this.olvPack = new ObjectListViewEx.FastObjectListView();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.olvPackCode = new ObjectListViewEx.OLVColumn();
            this.olvPackName = new ObjectListViewEx.OLVColumn();
            this.olvPurContent = new ObjectListViewEx.OLVColumn();
            this.olvOperate = new ObjectListViewEx.OLVColumn();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.btnAddPack = new System.Windows.Forms.Button();
            this.lblPackInfo = new System.Windows.Forms.Label();
            this.pnlProjectInfo = new System.Windows.Forms.Panel();
            this.asynchLoad = new Comm.Controls.Asynchronous.AsynchLoader();
            this.ItemListTree = new ObjectListViewEx.TreeListView();
            this.olvDataItemName = new ObjectListViewEx.OLVColumn();
            this.olvDataItemValue = new ObjectListViewEx.OLVColumn();
            this.pnlProjectTitle = new System.Windows.Forms.Panel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblPackAndSupplierInfo = new System.Windows.Forms.Label();
            this.lblProjectInfo = new System.Windows.Forms.Label();
            this.PackMenuStrip.SuspendLayout();
            this.DataItemMenuStrip.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlPackInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPack)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.pnlProjectInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemListTree)).BeginInit();
            this.pnlProjectTitle.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "remove");
            // 
            // PackMenuStrip
            // 
            this.PackMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddPack,
            this.mnuRemovePack});
            this.PackMenuStrip.Name = "ProjectContextMenu";
            this.PackMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.PackMenuStrip.Size = new System.Drawing.Size(69, 48);
            // 
            // mnuAddPack
            // 
            this.mnuAddPack.Name = "mnuAddPack";
            this.mnuAddPack.Size = new System.Drawing.Size(68, 22);
            // 
            // mnuRemovePack
            // 
            this.mnuRemovePack.Name = "mnuRemovePack";
            this.mnuRemovePack.Size = new System.Drawing.Size(68, 22);
            // 
            // DataItemMenuStrip
            // 
            this.DataItemMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSaveAsDefault,
            this.mnuCleanDefault});
            this.DataItemMenuStrip.Name = "ProjectContextMenu";
            this.DataItemMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.DataItemMenuStrip.Size = new System.Drawing.Size(173, 48);
            // 
            // mnuSaveAsDefault
            // 
            this.mnuSaveAsDefault.Name = "mnuSaveAsDefault";
            this.mnuSaveAsDefault.Size = new System.Drawing.Size(172, 22);
            this.mnuSaveAsDefault.Text = "保存为默认值";
            this.mnuSaveAsDefault.ToolTipText = "保存为默认值后，下次自动使用此默认值";
            this.mnuSaveAsDefault.Click += new System.EventHandler(this.menuSaveAsDefault_Click);
            // 
            // mnuCleanDefault
            // 
            this.mnuCleanDefault.Name = "mnuCleanDefault";
            this.mnuCleanDefault.Size = new System.Drawing.Size(172, 22);
            this.mnuCleanDefault.Text = "清除此项的默认值";
            this.mnuCleanDefault.ToolTipText = "清除此项的默认值后，下次使用时需要手动录入默认值";
            this.mnuCleanDefault.Click += new System.EventHandler(this.menuCleanDefault_Click);
            // 
            // tipRemark
            // 
            this.tipRemark.IsBalloon = true;
            this.tipRemark.ToolTipTitle = "备注";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.pnlPackAndSupplierInfo);
            this.pnlMain.Controls.Add(this.pnlPackInfo);
            this.pnlMain.Controls.Add(this.pnlProjectInfo);
            this.pnlMain.Controls.Add(this.pnlProjectTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(783, 520);
            this.pnlMain.TabIndex = 7;
            // 
            // pnlPackAndSupplierInfo
            // 
            this.pnlPackAndSupplierInfo.Location = new System.Drawing.Point(20, 301);
            this.pnlPackAndSupplierInfo.Name = "pnlPackAndSupplierInfo";
            this.pnlPackAndSupplierInfo.Size = new System.Drawing.Size(510, 204);
            this.pnlPackAndSupplierInfo.TabIndex = 12;
            this.pnlPackAndSupplierInfo.Visible = false;
            // 
            // pnlPackInfo
            // 
            this.pnlPackInfo.Controls.Add(this.olvPack);
            this.pnlPackInfo.Controls.Add(this.panelEx2);
            this.pnlPackInfo.Location = new System.Drawing.Point(536, 348);
            this.pnlPackInfo.Name = "pnlPackInfo";
            this.pnlPackInfo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.pnlPackInfo.Size = new System.Drawing.Size(783, 208);
            this.pnlPackInfo.TabIndex = 10;
            this.pnlPackInfo.Visible = false;
            // 
            // olvPack
            // 
            this.olvPack.AllColumns.Add(this.olvColumn1);
            this.olvPack.AllColumns.Add(this.olvPackCode);
            this.olvPack.AllColumns.Add(this.olvPackName);
            this.olvPack.AllColumns.Add(this.olvPurContent);
            this.olvPack.AllColumns.Add(this.olvOperate);
            this.olvPack.AllowSelectNullItem = false;
            this.olvPack.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPack.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvPack.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvPackCode,
            this.olvPackName,
            this.olvPurContent,
            this.olvOperate});
            this.olvPack.CopySelectionOnControlC = false;
            this.olvPack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPack.FullRowSelect = true;
            this.olvPack.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPack.Location = new System.Drawing.Point(0, 35);
            this.olvPack.Name = "olvPack";
            this.olvPack.OwnerDraw = true;
            this.olvPack.RowHeight = 30;
            this.olvPack.ShowGroups = false;
            this.olvPack.Size = new System.Drawing.Size(783, 169);
            this.olvPack.SmallImageList = this.imageList1;
            this.olvPack.TabIndex = 12;
            this.olvPack.UseCompatibleStateImageBehavior = false;
            this.olvPack.View = System.Windows.Forms.View.Details;
            this.olvPack.VirtualMode = true;
            this.olvPack.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.olvPack_CellEditFinishing);
            this.olvPack.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.olvPack_CellEditStarting);
            this.olvPack.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPack_CellClick);
            this.olvPack.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvPack_CellOver);
            // 
            // olvColumn1
            // 
            this.olvColumn1.CellPadding = null;
            this.olvColumn1.Width = 0;
            // 
            // olvPackCode
            // 
            this.olvPackCode.AspectName = "PackCode";
            this.olvPackCode.CellPadding = null;
            this.olvPackCode.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackCode.IsTileViewColumn = true;
            this.olvPackCode.Text = "标段编号";
            this.olvPackCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackCode.Width = 238;
            // 
            // olvPackName
            // 
            this.olvPackName.AspectName = "PackName";
            this.olvPackName.CellPadding = null;
            this.olvPackName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackName.Text = "标段名称";
            this.olvPackName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackName.Width = 265;
            // 
            // olvPurContent
            // 
            this.olvPurContent.AspectName = "PurContent";
            this.olvPurContent.CellPadding = null;
            this.olvPurContent.FillsFreeSpace = true;
            this.olvPurContent.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPurContent.Text = "采购说明";
            this.olvPurContent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPurContent.Width = 183;
            // 
            // olvOperate
            // 
            this.olvOperate.AspectName = "";
            this.olvOperate.CellPadding = null;
            this.olvOperate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperate.Text = "操作";
            this.olvOperate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperate.Width = 100;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.btnAddPack);
            this.panelEx2.Controls.Add(this.lblPackInfo);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(783, 35);
            this.panelEx2.TabIndex = 11;
            // 
            // btnAddPack
            // 
            this.btnAddPack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnAddPack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddPack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddPack.FlatAppearance.BorderSize = 0;
            this.btnAddPack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPack.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddPack.ForeColor = System.Drawing.Color.White;
            this.btnAddPack.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.addWhite;
            this.btnAddPack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddPack.Location = new System.Drawing.Point(74, 1);
            this.btnAddPack.Name = "btnAddPack";
            this.btnAddPack.Size = new System.Drawing.Size(83, 34);
            this.btnAddPack.TabIndex = 10;
            this.btnAddPack.Text = "添加标段";
            this.btnAddPack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddPack.UseVisualStyleBackColor = false;
            this.btnAddPack.Click += new System.EventHandler(this.btnAddPack_Click);
            // 
            // lblPackInfo
            // 
            this.lblPackInfo.AutoSize = true;
            this.lblPackInfo.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPackInfo.ForeColor = System.Drawing.Color.Black;
            this.lblPackInfo.Location = new System.Drawing.Point(3, 9);
            this.lblPackInfo.Name = "lblPackInfo";
            this.lblPackInfo.Size = new System.Drawing.Size(65, 19);
            this.lblPackInfo.TabIndex = 2;
            this.lblPackInfo.Text = "标段信息";
            // 
            // pnlProjectInfo
            // 
            this.pnlProjectInfo.Controls.Add(this.asynchLoad);
            this.pnlProjectInfo.Controls.Add(this.ItemListTree);
            this.pnlProjectInfo.Location = new System.Drawing.Point(0, 40);
            this.pnlProjectInfo.Name = "pnlProjectInfo";
            this.pnlProjectInfo.Size = new System.Drawing.Size(783, 272);
            this.pnlProjectInfo.TabIndex = 11;
            // 
            // asynchLoad
            // 
            this.asynchLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchLoad.IsShowButton = false;
            this.asynchLoad.IsShowInCenter = true;
            this.asynchLoad.ISShowLodding = true;
            this.asynchLoad.IsShowWindow = true;
            this.asynchLoad.LoadingInfo = "正在从服务端加载数据...";
            this.asynchLoad.Location = new System.Drawing.Point(201, 56);
            this.asynchLoad.Name = "asynchLoad";
            this.asynchLoad.Size = new System.Drawing.Size(380, 103);
            this.asynchLoad.TabIndex = 15;
            this.asynchLoad.Visible = false;
            // 
            // ItemListTree
            // 
            this.ItemListTree.AllColumns.Add(this.olvDataItemName);
            this.ItemListTree.AllColumns.Add(this.olvDataItemValue);
            this.ItemListTree.AllowSelectNullItem = false;
            this.ItemListTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ItemListTree.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.ItemListTree.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvDataItemName,
            this.olvDataItemValue});
            this.ItemListTree.CopySelectionOnControlC = false;
            this.ItemListTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemListTree.EmptyListMsg = "";
            this.ItemListTree.EmptyListMsgFont = new System.Drawing.Font("SimSun", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ItemListTree.FullRowSelect = true;
            this.ItemListTree.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.ItemListTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ItemListTree.LargeImageList = this.imageList1;
            this.ItemListTree.Location = new System.Drawing.Point(0, 0);
            this.ItemListTree.MultiSelect = false;
            this.ItemListTree.Name = "ItemListTree";
            this.ItemListTree.OwnerDraw = true;
            this.ItemListTree.RowHeight = 30;
            this.ItemListTree.SelectAllOnControlA = false;
            this.ItemListTree.ShowGroups = false;
            this.ItemListTree.ShowImagesOnSubItems = true;
            this.ItemListTree.ShowItemToolTips = true;
            this.ItemListTree.Size = new System.Drawing.Size(783, 272);
            this.ItemListTree.SmallImageList = this.imageList1;
            this.ItemListTree.TabIndex = 8;
            this.ItemListTree.UseCompatibleStateImageBehavior = false;
            this.ItemListTree.UseHotItem = true;
            this.ItemListTree.View = System.Windows.Forms.View.Details;
            this.ItemListTree.VirtualMode = true;
            this.ItemListTree.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.itemListTree_CellEditFinishing);
            this.ItemListTree.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.itemListTree_CellEditStarting);
            this.ItemListTree.CellEditValidating += new ObjectListViewEx.CellEditEventHandler(this.itemListTree_CellEditValidating);
            this.ItemListTree.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.itemListTree_CellOver);
            this.ItemListTree.CellRightClick += new System.EventHandler<ObjectListViewEx.CellRightClickEventArgs>(this.itemListTree_CellRightClick);
            this.ItemListTree.EnterKeyUp += new System.EventHandler(this.itemListTree_EnterKeyUp);
            this.ItemListTree.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.itemListTree_DrawItem);
            this.ItemListTree.SelectedIndexChanged += new System.EventHandler(this.ItemListTree_SelectedIndexChanged);
            this.ItemListTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tlvDataItem_KeyDown);
            this.ItemListTree.MouseLeave += new System.EventHandler(this.itemListTree_MouseLeave);
            // 
            // olvDataItemName
            // 
            this.olvDataItemName.AspectName = "DataItemName";
            this.olvDataItemName.CellPadding = null;
            this.olvDataItemName.Text = "数据项名称";
            this.olvDataItemName.Width = 300;
            // 
            // olvDataItemValue
            // 
            this.olvDataItemValue.AspectName = "DataItemValue";
            this.olvDataItemValue.AutoCompleteEditor = false;
            this.olvDataItemValue.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.None;
            this.olvDataItemValue.CellPadding = null;
            this.olvDataItemValue.FillsFreeSpace = true;
            this.olvDataItemValue.Text = "数据项值";
            this.olvDataItemValue.Width = 222;
            // 
            // pnlProjectTitle
            // 
            this.pnlProjectTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlProjectTitle.Controls.Add(this.panelEx1);
            this.pnlProjectTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProjectTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlProjectTitle.Name = "pnlProjectTitle";
            this.pnlProjectTitle.Size = new System.Drawing.Size(783, 40);
            this.pnlProjectTitle.TabIndex = 6;
            this.pnlProjectTitle.Visible = false;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle3.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.lblPackAndSupplierInfo);
            this.panelEx1.Controls.Add(this.lblProjectInfo);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(783, 40);
            this.panelEx1.TabIndex = 7;
            this.panelEx1.Visible = false;
            // 
            // lblPackAndSupplierInfo
            // 
            this.lblPackAndSupplierInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackAndSupplierInfo.Font = new System.Drawing.Font("Microsoft YaHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPackAndSupplierInfo.ForeColor = System.Drawing.Color.Black;
            this.lblPackAndSupplierInfo.Location = new System.Drawing.Point(102, 0);
            this.lblPackAndSupplierInfo.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblPackAndSupplierInfo.Name = "lblPackAndSupplierInfo";
            this.lblPackAndSupplierInfo.Size = new System.Drawing.Size(100, 39);
            this.lblPackAndSupplierInfo.TabIndex = 2;
            this.lblPackAndSupplierInfo.Text = "分包信息";
            this.lblPackAndSupplierInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPackAndSupplierInfo.Click += new System.EventHandler(this.lblPackAndSupplierInfo_Click);
            this.lblPackAndSupplierInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.lblProjectInfo_Paint);
            // 
            // lblProjectInfo
            // 
            this.lblProjectInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProjectInfo.Font = new System.Drawing.Font("Microsoft YaHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblProjectInfo.ForeColor = System.Drawing.Color.Black;
            this.lblProjectInfo.Location = new System.Drawing.Point(0, 0);
            this.lblProjectInfo.Name = "lblProjectInfo";
            this.lblProjectInfo.Size = new System.Drawing.Size(100, 39);
            this.lblProjectInfo.TabIndex = 1;
            this.lblProjectInfo.Text = "项目信息";
            this.lblProjectInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProjectInfo.Click += new System.EventHandler(this.lblProjectInfo_Click);
            this.lblProjectInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.lblProjectInfo_Paint);
            // 
            // FrmPrjInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 520);
            this.Controls.Add(this.pnlMain);
            this.Name = "FrmPrjInfo";
            this.Text = "项目信息";
            this.Load += new System.EventHandler(this.FrmPrjInfo_Load);
            this.PackMenuStrip.ResumeLayout(false);
            this.DataItemMenuStrip.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlPackInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPack)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlProjectInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemListTree)).EndInit();
            this.pnlProjectTitle.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip PackMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuAddPack;
        private System.Windows.Forms.ToolStripMenuItem mnuRemovePack;
        private System.Windows.Forms.Label lblProjectInfo;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlPackInfo;
        private System.Windows.Forms.Label lblPackInfo;
        private System.Windows.Forms.Panel pnlProjectInfo;
        private ObjectListViewEx.TreeListView ItemListTree;
        private ObjectListViewEx.OLVColumn olvDataItemName;
        private ObjectListViewEx.OLVColumn olvDataItemValue;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoad;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.ContextMenuStrip DataItemMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAsDefault;
        private System.Windows.Forms.ToolStripMenuItem mnuCleanDefault;
        private System.Windows.Forms.ToolTip tipRemark;
        public System.Windows.Forms.Panel pnlProjectTitle;
        private ObjectListViewEx.FastObjectListView olvPack;
        private ObjectListViewEx.OLVColumn olvColumn1;
        private ObjectListViewEx.OLVColumn olvPackCode;
        private ObjectListViewEx.OLVColumn olvPackName;
        private ObjectListViewEx.OLVColumn olvPurContent;
        private ObjectListViewEx.OLVColumn olvOperate;
        private System.Windows.Forms.Button btnAddPack;
        private System.Windows.Forms.Label lblPackAndSupplierInfo;
        private System.Windows.Forms.Panel pnlPackAndSupplierInfo;
    }
}
