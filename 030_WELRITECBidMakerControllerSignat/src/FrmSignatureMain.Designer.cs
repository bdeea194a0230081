namespace WELRITEC.BidMakerController.Signatures.View
{
    partial class FrmSignatureMain
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSignatureMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.treeRendererFactor = new ObjectListViewEx.TreeRendererEx();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panLeft = new Comm.Controls.VCL.PanelEx();
            this.tlvBidFile = new ObjectListViewEx.TreeListView();
            this.olvColName = new ObjectListViewEx.OLVColumn();
            this.olvColFileName = new ObjectListViewEx.OLVColumn();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblSignatureCount = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panTop = new Comm.Controls.VCL.PanelEx();
            this.btnOtherScan = new System.Windows.Forms.Button();
            this.btnScanSign = new System.Windows.Forms.Button();
            this.btnCASign = new System.Windows.Forms.Button();
            this.btnSignature = new WELRITEC.BidFileBaseData.Controls.CtrlButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.olvColumn2 = new ObjectListViewEx.OLVColumn();
            this.olvColumn3 = new ObjectListViewEx.OLVColumn();
            this.treeRendererEx1 = new ObjectListViewEx.TreeRendererEx();
            this.pnlPdf = new Comm.Controls.VCL.PanelEx();
            this.pnlImportFileMess = new System.Windows.Forms.Panel();
            this.lblOpenFileByDefaultExe = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblImportFileMess = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblShowNoPdf = new System.Windows.Forms.Label();
            this.ctrlImage = new WELRITEC.BidFileBaseData.View.Control.CtrlPictrueBox();
            this.cmsScanSignuture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMyself = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOtherSign = new System.Windows.Forms.ToolStripMenuItem();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).BeginInit();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panTop.SuspendLayout();
            this.pnlPdf.SuspendLayout();
            this.pnlImportFileMess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.cmsScanSignuture.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeRendererFactor
            // 
            this.treeRendererFactor.FillTwoBackColor = true;
            this.treeRendererFactor.IsShowGlyphs = false;
            this.treeRendererFactor.IsShowLines = false;
            this.treeRendererFactor.LittleRectangleBackColor = System.Drawing.Color.FromArgb(52, 133, 249);
            this.treeRendererFactor.LittleRectangleWidth = 5;
            this.treeRendererFactor.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererFactor.UseTriangles = false;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Category.png");
            this.imageList.Images.SetKeyName(1, "Collapse.png");
            this.imageList.Images.SetKeyName(2, "Expand.png");
            // 
            // panLeft
            // 
            this.panLeft.AutoScroll = true;
            this.panLeft.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panLeft.BorderRenderStyle = tBorderRenderStyle1;
            this.panLeft.Controls.Add(this.tlvBidFile);
            this.panLeft.Controls.Add(this.panelEx3);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.MaximumSize = new System.Drawing.Size(450, 0);
            this.panLeft.MinimumSize = new System.Drawing.Size(200, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panLeft.Size = new System.Drawing.Size(377, 723);
            this.panLeft.TabIndex = 15;
            // 
            // tlvBidFile
            // 
            this.tlvBidFile.AllColumns.Add(this.olvColName);
            this.tlvBidFile.AllColumns.Add(this.olvColFileName);
            this.tlvBidFile.AllowSelectNullItem = false;
            this.tlvBidFile.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            this.tlvBidFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvBidFile.CellEditUseWholeCell = false;
            this.tlvBidFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName,
            this.olvColFileName});
            this.tlvBidFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvBidFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvBidFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvBidFile.FullRowSelect = true;
            this.tlvBidFile.GridLineStyle.HasBottomLine = false;
            this.tlvBidFile.GridLineStyle.HasLeftLine = false;
            this.tlvBidFile.GridLineStyle.HasRightLine = false;
            this.tlvBidFile.GridLineStyle.HasTopLine = false;
            this.tlvBidFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvBidFile.HideSelection = false;
            this.tlvBidFile.Location = new System.Drawing.Point(1, 41);
            this.tlvBidFile.Name = "tlvBidFile";
            this.tlvBidFile.RowHeight = 35;
            this.tlvBidFile.SelectedBackColor = System.Drawing.Color.FromArgb(214, 230, 250);
            this.tlvBidFile.SelectedForeColor = System.Drawing.Color.Black;
            this.tlvBidFile.ShowGroups = false;
            this.tlvBidFile.ShowImagesOnSubItems = true;
            this.tlvBidFile.ShowItemToolTips = true;
            this.tlvBidFile.Size = new System.Drawing.Size(375, 681);
            this.tlvBidFile.TabIndex = 1;
            this.tlvBidFile.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(214, 230, 250);
            this.tlvBidFile.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            this.tlvBidFile.UseCellFormatEvents = true;
            this.tlvBidFile.UseCompatibleStateImageBehavior = false;
            this.tlvBidFile.View = System.Windows.Forms.View.Details;
            this.tlvBidFile.VirtualMode = true;
            this.tlvBidFile.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvBidFile_CellOver);
            this.tlvBidFile.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlvBidFile_BeforeSelectedIndexChanged);
            this.tlvBidFile.Click += new System.EventHandler(this.tlvBidFile_Click);
            // 
            // olvColName
            // 
            this.olvColName.AspectName = "Name";
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.ForeColor = System.Drawing.Color.Black;
            this.olvColName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvColName.Width = 200;
            // 
            // olvColFileName
            // 
            this.olvColFileName.AspectName = "";
            this.olvColFileName.ForeColor = System.Drawing.Color.Empty;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx3.Controls.Add(this.lblSignatureCount);
            this.panelEx3.Controls.Add(this.pictureBox3);
            this.panelEx3.Controls.Add(this.label2);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(1, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(375, 41);
            this.panelEx3.TabIndex = 9;
            // 
            // lblSignatureCount
            // 
            this.lblSignatureCount.AutoSize = true;
            this.lblSignatureCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSignatureCount.ForeColor = System.Drawing.Color.FromArgb(250, 142, 1);
            this.lblSignatureCount.Location = new System.Drawing.Point(234, 9);
            this.lblSignatureCount.Name = "lblSignatureCount";
            this.lblSignatureCount.Size = new System.Drawing.Size(0, 19);
            this.lblSignatureCount.TabIndex = 2;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::WELRITEC.BidMakerController.Signatures.Properties.Resources.TopCategory;
            this.pictureBox3.Location = new System.Drawing.Point(17, 12);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(39, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "投标文件构成";
            // 
            // panTop
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panTop.BorderRenderStyle = tBorderRenderStyle3;
            this.panTop.Controls.Add(this.btnOtherScan);
            this.panTop.Controls.Add(this.btnScanSign);
            this.panTop.Controls.Add(this.btnCASign);
            this.panTop.Controls.Add(this.btnSignature);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(378, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(775, 41);
            this.panTop.TabIndex = 15;
            // 
            // btnOtherScan
            // 
            this.btnOtherScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtherScan.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnOtherScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOtherScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOtherScan.FlatAppearance.BorderSize = 0;
            this.btnOtherScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOtherScan.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnOtherScan.ForeColor = System.Drawing.Color.White;
            this.btnOtherScan.Image = global::WELRITEC.BidMakerController.Signatures.Properties.Resources.down_white;
            this.btnOtherScan.Location = new System.Drawing.Point(746, 3);
            this.btnOtherScan.Name = "btnOtherScan";
            this.btnOtherScan.Size = new System.Drawing.Size(21, 32);
            this.btnOtherScan.TabIndex = 39;
            this.btnOtherScan.UseVisualStyleBackColor = false;
            this.btnOtherScan.Click += new System.EventHandler(this.btnOtherScan_Click);
            // 
            // btnScanSign
            // 
            this.btnScanSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScanSign.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnScanSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScanSign.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnScanSign.FlatAppearance.BorderSize = 0;
            this.btnScanSign.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnScanSign.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.btnScanSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScanSign.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnScanSign.ForeColor = System.Drawing.Color.White;
            this.btnScanSign.Image = global::WELRITEC.BidMakerController.Signatures.Properties.Resources.scan;
            this.btnScanSign.Location = new System.Drawing.Point(637, 3);
            this.btnScanSign.Name = "btnScanSign";
            this.btnScanSign.Size = new System.Drawing.Size(126, 32);
            this.btnScanSign.TabIndex = 37;
            this.btnScanSign.Text = "  扫码签章";
            this.btnScanSign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnScanSign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnScanSign.UseVisualStyleBackColor = false;
            this.btnScanSign.Click += new System.EventHandler(this.btnScanSign_Click);
            // 
            // btnCASign
            // 
            this.btnCASign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCASign.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnCASign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCASign.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnCASign.FlatAppearance.BorderSize = 0;
            this.btnCASign.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnCASign.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnCASign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCASign.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCASign.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnCASign.Image = global::WELRITEC.BidMakerController.Signatures.Properties.Resources.uCA;
            this.btnCASign.Location = new System.Drawing.Point(501, 3);
            this.btnCASign.Name = "btnCASign";
            this.btnCASign.Size = new System.Drawing.Size(130, 32);
            this.btnCASign.TabIndex = 38;
            this.btnCASign.Text = "硬件CA签章";
            this.btnCASign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCASign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCASign.UseVisualStyleBackColor = false;
            this.btnCASign.Click += new System.EventHandler(this.btnSignature_Click);
            // 
            // btnSignature
            // 
            this.btnSignature.BackColor = System.Drawing.Color.Transparent;
            this.btnSignature.BtnText = "签章";
            this.btnSignature.ButtonEnabled = true;
            this.btnSignature.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSignature.IsCenterBlank = false;
            this.btnSignature.IsShowPullDown = false;
            this.btnSignature.Location = new System.Drawing.Point(6, 5);
            this.btnSignature.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSignature.Name = "btnSignature";
            this.btnSignature.Size = new System.Drawing.Size(100, 30);
            this.btnSignature.TabIndex = 2;
            this.btnSignature.Visible = false;
            this.btnSignature.ButtonClick += new System.EventHandler(this.btnSignature_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(377, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 723);
            this.splitter1.TabIndex = 17;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "addFiles.png");
            this.imageList1.Images.SetKeyName(1, "bidFileDelete.png");
            this.imageList1.Images.SetKeyName(2, "Add.png");
            this.imageList1.Images.SetKeyName(3, "Import.png");
            this.imageList1.Images.SetKeyName(4, "Bill.png");
            this.imageList1.Images.SetKeyName(5, "BusinessFile.png");
            this.imageList1.Images.SetKeyName(6, "EconomyFile.png");
            this.imageList1.Images.SetKeyName(7, "TechFile.png");
            this.imageList1.Images.SetKeyName(8, "jpg.png");
            this.imageList1.Images.SetKeyName(9, "png.png");
            this.imageList1.Images.SetKeyName(10, "NotImportFile.png");
            this.imageList1.Images.SetKeyName(11, "TreeCategory.png");
            this.imageList1.Images.SetKeyName(12, "doc.png");
            this.imageList1.Images.SetKeyName(13, "excel.png");
            this.imageList1.Images.SetKeyName(14, "pdf.png");
            this.imageList1.Images.SetKeyName(15, "ppt.png");
            this.imageList1.Images.SetKeyName(16, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(17, "bidAttacedTable.png");
            this.imageList1.Images.SetKeyName(18, "price.png");
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "";
            this.olvColumn1.ForeColor = System.Drawing.Color.Empty;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "";
            this.olvColumn2.ForeColor = System.Drawing.Color.Empty;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "Name";
            this.olvColumn3.FillsFreeSpace = true;
            this.olvColumn3.ForeColor = System.Drawing.Color.Black;
            this.olvColumn3.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvColumn3.Width = 200;
            // 
            // treeRendererEx1
            // 
            this.treeRendererEx1.FillTwoBackColor = true;
            this.treeRendererEx1.IsShowGlyphs = false;
            this.treeRendererEx1.IsShowLines = false;
            this.treeRendererEx1.LittleRectangleBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.treeRendererEx1.LittleRectangleWidth = 0;
            this.treeRendererEx1.Offset = new System.Drawing.Size(0, 0);
            this.treeRendererEx1.Spacing = 100;
            this.treeRendererEx1.UseTriangles = false;
            // 
            // pnlPdf
            // 
            this.pnlPdf.AutoScroll = true;
            this.pnlPdf.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlPdf.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlPdf.Controls.Add(this.pnlImportFileMess);
            this.pnlPdf.Controls.Add(this.lblShowNoPdf);
            this.pnlPdf.Controls.Add(this.ctrlImage);
            this.pnlPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPdf.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPdf.Location = new System.Drawing.Point(378, 41);
            this.pnlPdf.Name = "pnlPdf";
            this.pnlPdf.Size = new System.Drawing.Size(775, 682);
            this.pnlPdf.TabIndex = 18;
            this.pnlPdf.SizeChanged += new System.EventHandler(this.pnlPdf_SizeChanged);
            // 
            // pnlImportFileMess
            // 
            this.pnlImportFileMess.Controls.Add(this.lblOpenFileByDefaultExe);
            this.pnlImportFileMess.Controls.Add(this.label1);
            this.pnlImportFileMess.Controls.Add(this.label3);
            this.pnlImportFileMess.Controls.Add(this.label5);
            this.pnlImportFileMess.Controls.Add(this.lblImportFileMess);
            this.pnlImportFileMess.Controls.Add(this.pictureBox4);
            this.pnlImportFileMess.Location = new System.Drawing.Point(178, 309);
            this.pnlImportFileMess.Name = "pnlImportFileMess";
            this.pnlImportFileMess.Size = new System.Drawing.Size(421, 64);
            this.pnlImportFileMess.TabIndex = 6;
            this.pnlImportFileMess.Visible = false;
            // 
            // lblOpenFileByDefaultExe
            // 
            this.lblOpenFileByDefaultExe.AutoSize = true;
            this.lblOpenFileByDefaultExe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenFileByDefaultExe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOpenFileByDefaultExe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblOpenFileByDefaultExe.Location = new System.Drawing.Point(251, 38);
            this.lblOpenFileByDefaultExe.Name = "lblOpenFileByDefaultExe";
            this.lblOpenFileByDefaultExe.Size = new System.Drawing.Size(78, 23);
            this.lblOpenFileByDefaultExe.TabIndex = 7;
            this.lblOpenFileByDefaultExe.Text = "外部程序";
            this.lblOpenFileByDefaultExe.Click += new System.EventHandler(this.lblOpenFileByDefaultExe_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(331, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 23);
            this.label1.TabIndex = 8;
            this.label1.Text = "查看文件";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(75, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "若要查看文件，请点击";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Location = new System.Drawing.Point(74, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(213, 24);
            this.label5.TabIndex = 5;
            this.label5.Text = "只支持对PDF文件进行签章";
            // 
            // lblImportFileMess
            // 
            this.lblImportFileMess.AutoSize = true;
            this.lblImportFileMess.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFileMess.Location = new System.Drawing.Point(70, 25);
            this.lblImportFileMess.Name = "lblImportFileMess";
            this.lblImportFileMess.Size = new System.Drawing.Size(0, 24);
            this.lblImportFileMess.TabIndex = 2;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox4.Image = global::WELRITEC.BidMakerController.Signatures.Properties.Resources.warnYellow;
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(64, 64);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // lblShowNoPdf
            // 
            this.lblShowNoPdf.AutoSize = true;
            this.lblShowNoPdf.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowNoPdf.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblShowNoPdf.Location = new System.Drawing.Point(281, 324);
            this.lblShowNoPdf.Name = "lblShowNoPdf";
            this.lblShowNoPdf.Size = new System.Drawing.Size(212, 27);
            this.lblShowNoPdf.TabIndex = 8;
            this.lblShowNoPdf.Text = "请安装PDF签章控件！";
            this.lblShowNoPdf.Visible = false;
            // 
            // ctrlImage
            // 
            this.ctrlImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlImage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlImage.Location = new System.Drawing.Point(0, 0);
            this.ctrlImage.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlImage.Name = "ctrlImage";
            this.ctrlImage.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlImage.Size = new System.Drawing.Size(775, 682);
            this.ctrlImage.TabIndex = 7;
            this.ctrlImage.Visible = false;
            this.ctrlImage.SizeChanged += new System.EventHandler(this.ctrlImage_SizeChanged);
            // 
            // cmsScanSignuture
            // 
            this.cmsScanSignuture.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsScanSignuture.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsScanSignuture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMyself,
            this.tsmiOtherSign});
            this.cmsScanSignuture.Name = "menuExport";
            this.cmsScanSignuture.Size = new System.Drawing.Size(214, 52);
            // 
            // tsmiMyself
            // 
            this.tsmiMyself.Name = "tsmiMyself";
            this.tsmiMyself.Size = new System.Drawing.Size(213, 24);
            this.tsmiMyself.Text = "加盖公章或本人签字";
            this.tsmiMyself.Click += new System.EventHandler(this.btnScanSign_Click);
            // 
            // tsmiOtherSign
            // 
            this.tsmiOtherSign.Name = "tsmiOtherSign";
            this.tsmiOtherSign.Size = new System.Drawing.Size(213, 24);
            this.tsmiOtherSign.Text = "其他人扫码签字";
            this.tsmiOtherSign.Click += new System.EventHandler(this.tsmiOtherSign_Click);
            // 
            // FrmSignatureMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1153, 723);
            this.Controls.Add(this.pnlPdf);
            this.Controls.Add(this.panTop);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panLeft);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmSignatureMain";
            this.Text = "FrmSignatureMain";
            this.Shown += new System.EventHandler(this.FrmSignatureMain_Shown);
            this.panLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panTop.ResumeLayout(false);
            this.pnlPdf.ResumeLayout(false);
            this.pnlPdf.PerformLayout();
            this.pnlImportFileMess.ResumeLayout(false);
            this.pnlImportFileMess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.cmsScanSignuture.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ObjectListViewEx.TreeRendererEx treeRendererFactor;
        private System.Windows.Forms.ImageList imageList;
        private Comm.Controls.VCL.PanelEx panLeft;
        private Comm.Controls.VCL.PanelEx panTop;
        private System.Windows.Forms.Label lblSignatureCount;
        private ObjectListViewEx.TreeListView tlvBidFile;
        private ObjectListViewEx.OLVColumn olvColName;
        private ObjectListViewEx.OLVColumn olvColFileName;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imageList1;
        private ObjectListViewEx.OLVColumn olvColumn1;
        private ObjectListViewEx.OLVColumn olvColumn2;
        private ObjectListViewEx.OLVColumn olvColumn3;
        private ObjectListViewEx.TreeRendererEx treeRendererEx1;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx pnlPdf;
        private WELRITEC.BidFileBaseData.View.Control.CtrlPictrueBox ctrlImage;
        private System.Windows.Forms.Panel pnlImportFileMess;
        private System.Windows.Forms.Label lblOpenFileByDefaultExe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblImportFileMess;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lblShowNoPdf;
        private WELRITEC.BidFileBaseData.Controls.CtrlButton btnSignature;
        private System.Windows.Forms.Button btnOtherScan;
        private System.Windows.Forms.Button btnScanSign;
        private System.Windows.Forms.Button btnCASign;
        private System.Windows.Forms.ContextMenuStrip cmsScanSignuture;
        private System.Windows.Forms.ToolStripMenuItem tsmiMyself;
        private System.Windows.Forms.ToolStripMenuItem tsmiOtherSign;
    }
}
