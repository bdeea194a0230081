namespace WELRITEC.GeneralFileMaker
{
    partial class FrmFinish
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFinish));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnCASign = new System.Windows.Forms.Button();
            this.btnAddSeal = new System.Windows.Forms.Button();
            this.btnUploadBiddingFile = new System.Windows.Forms.Button();
            this.btnExportBiddingFile = new System.Windows.Forms.Button();
            this.btnEditFile = new System.Windows.Forms.Button();
            this.btnExportWord = new System.Windows.Forms.Button();
            this.imgListIcon = new System.Windows.Forms.ImageList(this.components);
            this.pnlMainNew = new Comm.Controls.VCL.PanelEx();
            this.pnlPDF = new Comm.Controls.VCL.PanelEx();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.asynchLoaderCreateFile = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlToolStrip = new Comm.Controls.VCL.PanelEx();
            this.pnlContinueSign = new System.Windows.Forms.Panel();
            this.lblContinueAddExit = new System.Windows.Forms.Label();
            this.lblContinueAddTig = new System.Windows.Forms.Label();
            this.pnlToolStripPart = new System.Windows.Forms.Panel();
            this.pnlAttachments = new Comm.Controls.VCL.PanelEx();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblImportAttachment = new System.Windows.Forms.Label();
            this.pnlAttachmentsContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlBidFormatContent = new Comm.Controls.VCL.PanelEx();
            this.tlvBiddingFiles = new ObjectListViewEx.TreeListView();
            this.treeColumnName = new ObjectListViewEx.OLVColumn();
            this.treeColumnAttributes = new ObjectListViewEx.OLVColumn();
            this.pnlBidFormatTitle = new Comm.Controls.VCL.PanelEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlSuppliersList = new Comm.Controls.VCL.PanelEx();
            this.olvSuppliersList = new ObjectListViewEx.ObjectListView();
            this.panelUpload = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.asynchLoader1 = new Comm.Controls.Asynchronous.AsynchLoader();
            this.frBiddingFileTreeOper = new ObjectListViewEx.FlagRendererEx();
            this.imgListOption = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmsExportFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMIPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIWord = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIEgg = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMainNew.SuspendLayout();
            this.pnlPDF.SuspendLayout();
            this.pnlToolStrip.SuspendLayout();
            this.pnlContinueSign.SuspendLayout();
            this.pnlToolStripPart.SuspendLayout();
            this.pnlAttachments.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlBidFormatContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBiddingFiles)).BeginInit();
            this.pnlBidFormatTitle.SuspendLayout();
            this.pnlSuppliersList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSuppliersList)).BeginInit();
            this.panelUpload.SuspendLayout();
            this.cmsExportFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCASign
            // 
            this.btnCASign.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCASign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCASign.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCASign.FlatAppearance.BorderSize = 0;
            this.btnCASign.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnCASign.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnCASign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCASign.ForeColor = System.Drawing.Color.Black;
            this.btnCASign.Image = ((System.Drawing.Image)(resources.GetObject("btnCASign.Image")));
            this.btnCASign.Location = new System.Drawing.Point(-99, 0);
            this.btnCASign.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCASign.Name = "btnCASign";
            this.btnCASign.Size = new System.Drawing.Size(84, 40);
            this.btnCASign.TabIndex = 18;
            this.btnCASign.TabStop = false;
            this.btnCASign.Text = " 硬件签章";
            this.btnCASign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnCASign, "上传公告文件到平台");
            this.btnCASign.UseVisualStyleBackColor = true;
            this.btnCASign.Click += new System.EventHandler(this.btnCASign_Click);
            // 
            // btnAddSeal
            // 
            this.btnAddSeal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddSeal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddSeal.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAddSeal.FlatAppearance.BorderSize = 0;
            this.btnAddSeal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnAddSeal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnAddSeal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddSeal.ForeColor = System.Drawing.Color.Black;
            this.btnAddSeal.Image = ((System.Drawing.Image)(resources.GetObject("btnAddSeal.Image")));
            this.btnAddSeal.Location = new System.Drawing.Point(71, 0);
            this.btnAddSeal.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnAddSeal.Name = "btnAddSeal";
            this.btnAddSeal.Size = new System.Drawing.Size(85, 40);
            this.btnAddSeal.TabIndex = 16;
            this.btnAddSeal.TabStop = false;
            this.btnAddSeal.Text = "扫码签章";
            this.btnAddSeal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnAddSeal, "上传公告文件到平台");
            this.btnAddSeal.UseVisualStyleBackColor = true;
            this.btnAddSeal.Click += new System.EventHandler(this.btnAddSeal_Click);
            // 
            // btnUploadBiddingFile
            // 
            this.btnUploadBiddingFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUploadBiddingFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUploadBiddingFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUploadBiddingFile.FlatAppearance.BorderSize = 0;
            this.btnUploadBiddingFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnUploadBiddingFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnUploadBiddingFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUploadBiddingFile.ForeColor = System.Drawing.Color.Black;
            this.btnUploadBiddingFile.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.upload;
            this.btnUploadBiddingFile.Location = new System.Drawing.Point(156, 0);
            this.btnUploadBiddingFile.Name = "btnUploadBiddingFile";
            this.btnUploadBiddingFile.Size = new System.Drawing.Size(75, 40);
            this.btnUploadBiddingFile.TabIndex = 15;
            this.btnUploadBiddingFile.TabStop = false;
            this.btnUploadBiddingFile.Text = "上传";
            this.btnUploadBiddingFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnUploadBiddingFile, "上传公告文件到平台");
            this.btnUploadBiddingFile.UseVisualStyleBackColor = true;
            this.btnUploadBiddingFile.Click += new System.EventHandler(this.btnUploadBiddingFile_Click);
            // 
            // btnExportBiddingFile
            // 
            this.btnExportBiddingFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExportBiddingFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportBiddingFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportBiddingFile.FlatAppearance.BorderSize = 0;
            this.btnExportBiddingFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnExportBiddingFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnExportBiddingFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportBiddingFile.ForeColor = System.Drawing.Color.Black;
            this.btnExportBiddingFile.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.import;
            this.btnExportBiddingFile.Location = new System.Drawing.Point(316, 0);
            this.btnExportBiddingFile.Name = "btnExportBiddingFile";
            this.btnExportBiddingFile.Size = new System.Drawing.Size(75, 40);
            this.btnExportBiddingFile.TabIndex = 14;
            this.btnExportBiddingFile.TabStop = false;
            this.btnExportBiddingFile.Text = "导出  ";
            this.btnExportBiddingFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportBiddingFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnExportBiddingFile, "导出电子公告文件到磁盘");
            this.btnExportBiddingFile.UseVisualStyleBackColor = true;
            this.btnExportBiddingFile.Click += new System.EventHandler(this.btnExportBiddingFile_Click);
            // 
            // btnEditFile
            // 
            this.btnEditFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditFile.FlatAppearance.BorderSize = 0;
            this.btnEditFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnEditFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnEditFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditFile.ForeColor = System.Drawing.Color.Black;
            this.btnEditFile.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.editFile;
            this.btnEditFile.Location = new System.Drawing.Point(-15, 0);
            this.btnEditFile.Name = "btnEditFile";
            this.btnEditFile.Size = new System.Drawing.Size(86, 40);
            this.btnEditFile.TabIndex = 19;
            this.btnEditFile.TabStop = false;
            this.btnEditFile.Text = "编辑文件";
            this.btnEditFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnEditFile, "导出电子公告文件到磁盘");
            this.btnEditFile.UseVisualStyleBackColor = true;
            this.btnEditFile.Click += new System.EventHandler(this.btnEditFile_Click);
            // 
            // btnExportWord
            // 
            this.btnExportWord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExportWord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportWord.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportWord.FlatAppearance.BorderSize = 0;
            this.btnExportWord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnExportWord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnExportWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportWord.ForeColor = System.Drawing.Color.Black;
            this.btnExportWord.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.import;
            this.btnExportWord.Location = new System.Drawing.Point(231, 0);
            this.btnExportWord.Name = "btnExportWord";
            this.btnExportWord.Size = new System.Drawing.Size(85, 40);
            this.btnExportWord.TabIndex = 19;
            this.btnExportWord.TabStop = false;
            this.btnExportWord.Text = "导出Word";
            this.btnExportWord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportWord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnExportWord, "导出电子公告文件到磁盘");
            this.btnExportWord.UseVisualStyleBackColor = true;
            this.btnExportWord.Click += new System.EventHandler(this.btnExportWordFile_Click);
            // 
            // imgListIcon
            // 
            this.imgListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIcon.ImageStream")));
            this.imgListIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListIcon.Images.SetKeyName(0, "bill");
            this.imgListIcon.Images.SetKeyName(1, "check");
            this.imgListIcon.Images.SetKeyName(2, "attachment");
            this.imgListIcon.Images.SetKeyName(3, "attachmentWhite");
            this.imgListIcon.Images.SetKeyName(4, "checkWhite");
            // 
            // pnlMainNew
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlMainNew.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMainNew.Controls.Add(this.pnlPDF);
            this.pnlMainNew.Controls.Add(this.pnlAttachments);
            this.pnlMainNew.Controls.Add(this.pnlLeft);
            this.pnlMainNew.Controls.Add(this.pnlSuppliersList);
            this.pnlMainNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainNew.Location = new System.Drawing.Point(0, 0);
            this.pnlMainNew.Name = "pnlMainNew";
            this.pnlMainNew.Size = new System.Drawing.Size(1023, 562);
            this.pnlMainNew.TabIndex = 24;
            // 
            // pnlPDF
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlPDF.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlPDF.Controls.Add(this.lblPdfTip);
            this.pnlPDF.Controls.Add(this.asynchLoaderCreateFile);
            this.pnlPDF.Controls.Add(this.pnlToolStrip);
            this.pnlPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPDF.Location = new System.Drawing.Point(464, 0);
            this.pnlPDF.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPDF.Name = "pnlPDF";
            this.pnlPDF.Padding = new System.Windows.Forms.Padding(2, 0, 2, 1);
            this.pnlPDF.Size = new System.Drawing.Size(559, 442);
            this.pnlPDF.TabIndex = 42;
            this.pnlPDF.SizeChanged += new System.EventHandler(this.pnlPDF_SizeChanged);
            // 
            // lblPdfTip
            // 
            this.lblPdfTip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPdfTip.AutoSize = true;
            this.lblPdfTip.BackColor = System.Drawing.Color.Transparent;
            this.lblPdfTip.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPdfTip.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblPdfTip.Location = new System.Drawing.Point(182, 302);
            this.lblPdfTip.Name = "lblPdfTip";
            this.lblPdfTip.Size = new System.Drawing.Size(220, 28);
            this.lblPdfTip.TabIndex = 38;
            this.lblPdfTip.Text = "请安装PDF签章控件！";
            this.lblPdfTip.Visible = false;
            // 
            // asynchLoaderCreateFile
            // 
            this.asynchLoaderCreateFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchLoaderCreateFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchLoaderCreateFile.IsShowButton = false;
            this.asynchLoaderCreateFile.IsShowInCenter = true;
            this.asynchLoaderCreateFile.ISShowLodding = true;
            this.asynchLoaderCreateFile.IsShowWindow = true;
            this.asynchLoaderCreateFile.LoadingInfo = "正在生成相关文件...";
            this.asynchLoaderCreateFile.Location = new System.Drawing.Point(86, 144);
            this.asynchLoaderCreateFile.Name = "asynchLoaderCreateFile";
            this.asynchLoaderCreateFile.Size = new System.Drawing.Size(386, 98);
            this.asynchLoaderCreateFile.TabIndex = 37;
            this.asynchLoaderCreateFile.Visible = false;
            // 
            // pnlToolStrip
            // 
            this.pnlToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlToolStrip.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlToolStrip.Controls.Add(this.pnlContinueSign);
            this.pnlToolStrip.Controls.Add(this.pnlToolStripPart);
            this.pnlToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolStrip.Location = new System.Drawing.Point(2, 0);
            this.pnlToolStrip.Name = "pnlToolStrip";
            this.pnlToolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlToolStrip.Size = new System.Drawing.Size(555, 40);
            this.pnlToolStrip.TabIndex = 36;
            // 
            // pnlContinueSign
            // 
            this.pnlContinueSign.BackColor = System.Drawing.Color.DarkGray;
            this.pnlContinueSign.Controls.Add(this.lblContinueAddExit);
            this.pnlContinueSign.Controls.Add(this.lblContinueAddTig);
            this.pnlContinueSign.Location = new System.Drawing.Point(0, 0);
            this.pnlContinueSign.Name = "pnlContinueSign";
            this.pnlContinueSign.Size = new System.Drawing.Size(239, 32);
            this.pnlContinueSign.TabIndex = 24;
            this.pnlContinueSign.Visible = false;
            // 
            // lblContinueAddExit
            // 
            this.lblContinueAddExit.AutoSize = true;
            this.lblContinueAddExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblContinueAddExit.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblContinueAddExit.ForeColor = System.Drawing.Color.Orange;
            this.lblContinueAddExit.Location = new System.Drawing.Point(184, 5);
            this.lblContinueAddExit.Name = "lblContinueAddExit";
            this.lblContinueAddExit.Size = new System.Drawing.Size(35, 19);
            this.lblContinueAddExit.TabIndex = 1;
            this.lblContinueAddExit.Text = "退出";
            this.lblContinueAddExit.Click += new System.EventHandler(this.lblContinueAddExit_Click);
            // 
            // lblContinueAddTig
            // 
            this.lblContinueAddTig.AutoSize = true;
            this.lblContinueAddTig.ForeColor = System.Drawing.Color.White;
            this.lblContinueAddTig.Location = new System.Drawing.Point(20, 9);
            this.lblContinueAddTig.Name = "lblContinueAddTig";
            this.lblContinueAddTig.Size = new System.Drawing.Size(161, 12);
            this.lblContinueAddTig.TabIndex = 0;
            this.lblContinueAddTig.Text = "当前为单页连续扫码签章模式";
            // 
            // pnlToolStripPart
            // 
            this.pnlToolStripPart.Controls.Add(this.btnCASign);
            this.pnlToolStripPart.Controls.Add(this.btnEditFile);
            this.pnlToolStripPart.Controls.Add(this.btnAddSeal);
            this.pnlToolStripPart.Controls.Add(this.btnUploadBiddingFile);
            this.pnlToolStripPart.Controls.Add(this.btnExportWord);
            this.pnlToolStripPart.Controls.Add(this.btnExportBiddingFile);
            this.pnlToolStripPart.Location = new System.Drawing.Point(144, 1);
            this.pnlToolStripPart.Name = "pnlToolStripPart";
            this.pnlToolStripPart.Size = new System.Drawing.Size(391, 40);
            this.pnlToolStripPart.TabIndex = 25;
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlAttachments.Controls.Add(this.lblTip);
            this.pnlAttachments.Controls.Add(this.lblImportAttachment);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentsContainer);
            this.pnlAttachments.Controls.Add(this.label2);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Location = new System.Drawing.Point(464, 442);
            this.pnlAttachments.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Padding = new System.Windows.Forms.Padding(0, 0, 2, 1);
            this.pnlAttachments.Size = new System.Drawing.Size(559, 120);
            this.pnlAttachments.TabIndex = 44;
            this.pnlAttachments.Visible = false;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(62, 17);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(179, 12);
            this.lblTip.TabIndex = 53;
            this.lblTip.Text = "*上传审批手续和书面通知等文件";
            this.lblTip.Visible = false;
            // 
            // lblImportAttachment
            // 
            this.lblImportAttachment.AutoSize = true;
            this.lblImportAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.lblImportAttachment.Location = new System.Drawing.Point(16, 51);
            this.lblImportAttachment.Name = "lblImportAttachment";
            this.lblImportAttachment.Size = new System.Drawing.Size(29, 12);
            this.lblImportAttachment.TabIndex = 52;
            this.lblImportAttachment.Text = "上传";
            this.lblImportAttachment.Click += new System.EventHandler(this.lblImportAttachment_Click);
            // 
            // pnlAttachmentsContainer
            // 
            this.pnlAttachmentsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAttachmentsContainer.Location = new System.Drawing.Point(63, 42);
            this.pnlAttachmentsContainer.Name = "pnlAttachmentsContainer";
            this.pnlAttachmentsContainer.Size = new System.Drawing.Size(483, 69);
            this.pnlAttachmentsContainer.TabIndex = 51;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(16, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "附件：";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlBidFormatContent);
            this.pnlLeft.Controls.Add(this.pnlBidFormatTitle);
            this.pnlLeft.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(238, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlLeft.Size = new System.Drawing.Size(226, 562);
            this.pnlLeft.TabIndex = 35;
            // 
            // pnlBidFormatContent
            // 
            this.pnlBidFormatContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlBidFormatContent.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlBidFormatContent.Controls.Add(this.tlvBiddingFiles);
            this.pnlBidFormatContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidFormatContent.Location = new System.Drawing.Point(0, 40);
            this.pnlBidFormatContent.Name = "pnlBidFormatContent";
            this.pnlBidFormatContent.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlBidFormatContent.Size = new System.Drawing.Size(224, 522);
            this.pnlBidFormatContent.TabIndex = 1;
            // 
            // tlvBiddingFiles
            // 
            this.tlvBiddingFiles.AllowColumnReorder = true;
            this.tlvBiddingFiles.AllowDrop = true;
            this.tlvBiddingFiles.AllowSelectNullItem = false;
            this.tlvBiddingFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvBiddingFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.treeColumnName,
            this.treeColumnAttributes});
            this.tlvBiddingFiles.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvBiddingFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvBiddingFiles.FullRowSelect = true;
            this.tlvBiddingFiles.GridLineStyle.HasLeftLine = false;
            this.tlvBiddingFiles.GridLineStyle.HasRightLine = false;
            this.tlvBiddingFiles.GridLineStyle.HasTopLine = false;
            this.tlvBiddingFiles.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlvBiddingFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvBiddingFiles.HideSelection = false;
            this.tlvBiddingFiles.IsSimpleDragSource = true;
            this.tlvBiddingFiles.IsSimpleDropSink = true;
            this.tlvBiddingFiles.LargeImageList = this.imgListIcon;
            this.tlvBiddingFiles.Location = new System.Drawing.Point(0, 0);
            this.tlvBiddingFiles.Name = "tlvBiddingFiles";
            this.tlvBiddingFiles.OwnerDraw = true;
            this.tlvBiddingFiles.RowHeight = 40;
            this.tlvBiddingFiles.ShowCommandMenuOnRightClick = true;
            this.tlvBiddingFiles.ShowGroups = false;
            this.tlvBiddingFiles.ShowImagesOnSubItems = true;
            this.tlvBiddingFiles.ShowItemToolTips = true;
            this.tlvBiddingFiles.Size = new System.Drawing.Size(224, 521);
            this.tlvBiddingFiles.SmallImageList = this.imgListIcon;
            this.tlvBiddingFiles.TabIndex = 2;
            this.tlvBiddingFiles.UseCompatibleStateImageBehavior = false;
            this.tlvBiddingFiles.View = System.Windows.Forms.View.Details;
            this.tlvBiddingFiles.VirtualMode = true;
            this.tlvBiddingFiles.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvBiddingFiles_CellClick);
            this.tlvBiddingFiles.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvBiddingFiles_CellOver);
            this.tlvBiddingFiles.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlvBiddingFiles_CellToolTipShowing);
            this.tlvBiddingFiles.SelectedIndexChanged += new System.EventHandler(this.tlvBiddingFiles_SelectedIndexChanged);
            this.tlvBiddingFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tlvBiddingFiles_MouseDoubleClick);
            this.tlvBiddingFiles.MouseLeave += new System.EventHandler(this.tlvBiddingFiles_MouseLeave);
            this.tlvBiddingFiles.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlvBiddingFiles_MouseMove);
            // 
            // treeColumnName
            // 
            this.treeColumnName.AspectName = "Name";
            this.treeColumnName.CellPadding = null;
            this.treeColumnName.FillsFreeSpace = true;
            this.treeColumnName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.treeColumnName.Text = "名称";
            this.treeColumnName.Width = 150;
            // 
            // treeColumnAttributes
            // 
            this.treeColumnAttributes.CellPadding = null;
            this.treeColumnAttributes.IsVisible = false;
            this.treeColumnAttributes.Text = "属性";
            this.treeColumnAttributes.Width = 50;
            // 
            // pnlBidFormatTitle
            // 
            this.pnlBidFormatTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlBidFormatTitle.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlBidFormatTitle.Controls.Add(this.lblTitle);
            this.pnlBidFormatTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBidFormatTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidFormatTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlBidFormatTitle.Name = "pnlBidFormatTitle";
            this.pnlBidFormatTitle.Size = new System.Drawing.Size(224, 40);
            this.pnlBidFormatTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(17, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(106, 21);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "公告文件内容";
            // 
            // pnlSuppliersList
            // 
            this.pnlSuppliersList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            this.pnlSuppliersList.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlSuppliersList.Controls.Add(this.olvSuppliersList);
            this.pnlSuppliersList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSuppliersList.Location = new System.Drawing.Point(0, 0);
            this.pnlSuppliersList.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSuppliersList.Name = "pnlSuppliersList";
            this.pnlSuppliersList.Padding = new System.Windows.Forms.Padding(0, 0, 2, 1);
            this.pnlSuppliersList.Size = new System.Drawing.Size(238, 562);
            this.pnlSuppliersList.TabIndex = 43;
            this.pnlSuppliersList.Visible = false;
            // 
            // olvSuppliersList
            // 
            this.olvSuppliersList.AllowSelectNullItem = false;
            this.olvSuppliersList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvSuppliersList.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvSuppliersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSuppliersList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.olvSuppliersList.FullRowSelect = true;
            this.olvSuppliersList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.olvSuppliersList.HeaderMaximumHeight = 40;
            this.olvSuppliersList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvSuppliersList.HeaderUsesThemes = false;
            this.olvSuppliersList.HideSelection = false;
            this.olvSuppliersList.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(123)))), ((int)(((byte)(202)))));
            this.olvSuppliersList.HighlightForegroundColor = System.Drawing.Color.White;
            this.olvSuppliersList.Location = new System.Drawing.Point(0, 0);
            this.olvSuppliersList.MultiSelect = false;
            this.olvSuppliersList.Name = "olvSuppliersList";
            this.olvSuppliersList.OwnerDraw = true;
            this.olvSuppliersList.RowHeight = 32;
            this.olvSuppliersList.SelectColumnsOnRightClick = false;
            this.olvSuppliersList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvSuppliersList.ShowGroups = false;
            this.olvSuppliersList.ShowSortIndicators = false;
            this.olvSuppliersList.Size = new System.Drawing.Size(236, 561);
            this.olvSuppliersList.TabIndex = 1;
            this.olvSuppliersList.UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(123)))), ((int)(((byte)(202)))));
            this.olvSuppliersList.UnfocusedHighlightForegroundColor = System.Drawing.Color.White;
            this.olvSuppliersList.UseCompatibleStateImageBehavior = false;
            this.olvSuppliersList.View = System.Windows.Forms.View.Details;
            this.olvSuppliersList.SelectedIndexChanged += new System.EventHandler(this.olvSuppliersList_SelectedIndexChanged);
            // 
            // panelUpload
            // 
            this.panelUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelUpload.Controls.Add(this.label4);
            this.panelUpload.Controls.Add(this.progressBarDownLoad);
            this.panelUpload.Location = new System.Drawing.Point(32, 394);
            this.panelUpload.Name = "panelUpload";
            this.panelUpload.Size = new System.Drawing.Size(460, 137);
            this.panelUpload.TabIndex = 9;
            this.panelUpload.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(21, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(412, 14);
            this.label4.TabIndex = 23;
            this.label4.Text = "正在上传公告文件...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(410, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // asynchLoader1
            // 
            this.asynchLoader1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchLoader1.IsShowButton = false;
            this.asynchLoader1.IsShowInCenter = false;
            this.asynchLoader1.ISShowLodding = true;
            this.asynchLoader1.IsShowWindow = true;
            this.asynchLoader1.LoadingInfo = "正在导出文件，请稍等...";
            this.asynchLoader1.Location = new System.Drawing.Point(81, 46);
            this.asynchLoader1.Name = "asynchLoader1";
            this.asynchLoader1.Size = new System.Drawing.Size(384, 102);
            this.asynchLoader1.TabIndex = 17;
            this.asynchLoader1.Visible = false;
            // 
            // frBiddingFileTreeOper
            // 
            this.frBiddingFileTreeOper.ImageList = this.imgListOption;
            this.frBiddingFileTreeOper.Offset = new System.Drawing.Size(3, 0);
            this.frBiddingFileTreeOper.OnFlagRendering += new ObjectListViewEx.FlagRendererEx.FlagRendering(this.frBiddingFileTreeOper_OnFlagRendering);
            // 
            // imgListOption
            // 
            this.imgListOption.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListOption.ImageStream")));
            this.imgListOption.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListOption.Images.SetKeyName(0, "plusGray");
            this.imgListOption.Images.SetKeyName(1, "plusWhite");
            this.imgListOption.Images.SetKeyName(2, "remove");
            // 
            // cmsExportFile
            // 
            this.cmsExportFile.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsExportFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMIPDF,
            this.TSMIWord,
            this.TSMIEgg});
            this.cmsExportFile.Name = "cmsExportFile";
            this.cmsExportFile.Size = new System.Drawing.Size(158, 70);
            // 
            // TSMIPDF
            // 
            this.TSMIPDF.Name = "TSMIPDF";
            this.TSMIPDF.Size = new System.Drawing.Size(157, 22);
            this.TSMIPDF.Text = "导出PDF文件";
            this.TSMIPDF.Click += new System.EventHandler(this.TSMIPDF_Click);
            // 
            // TSMIWord
            // 
            this.TSMIWord.Name = "TSMIWord";
            this.TSMIWord.Size = new System.Drawing.Size(157, 22);
            this.TSMIWord.Text = "导出Word文件";
            this.TSMIWord.Click += new System.EventHandler(this.TSMIWord_Click);
            // 
            // TSMIEgg
            // 
            this.TSMIEgg.Name = "TSMIEgg";
            this.TSMIEgg.Size = new System.Drawing.Size(157, 22);
            this.TSMIEgg.Text = "导出egg文件";
            this.TSMIEgg.Click += new System.EventHandler(this.TSMIEgg_Click);
            // 
            // FrmFinish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1023, 562);
            this.Controls.Add(this.panelUpload);
            this.Controls.Add(this.asynchLoader1);
            this.Controls.Add(this.pnlMainNew);
            this.Name = "FrmFinish";
            this.Text = "签章完成";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWizardStep4_FormClosing);
            this.pnlMainNew.ResumeLayout(false);
            this.pnlPDF.ResumeLayout(false);
            this.pnlPDF.PerformLayout();
            this.pnlToolStrip.ResumeLayout(false);
            this.pnlContinueSign.ResumeLayout(false);
            this.pnlContinueSign.PerformLayout();
            this.pnlToolStripPart.ResumeLayout(false);
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachments.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlBidFormatContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvBiddingFiles)).EndInit();
            this.pnlBidFormatTitle.ResumeLayout(false);
            this.pnlBidFormatTitle.PerformLayout();
            this.pnlSuppliersList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvSuppliersList)).EndInit();
            this.panelUpload.ResumeLayout(false);
            this.cmsExportFile.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.Asynchronous.AsynchLoader asynchLoader1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelUpload;
        private Comm.Controls.VCL.PanelEx pnlMainNew;
        private System.Windows.Forms.Panel pnlLeft;
        private Comm.Controls.VCL.PanelEx pnlBidFormatContent;
        private Comm.Controls.VCL.PanelEx pnlBidFormatTitle;
        private Comm.Controls.VCL.PanelEx pnlToolStrip;
        private Comm.Controls.VCL.PanelEx pnlPDF;
        private System.Windows.Forms.Label lblTitle;
        private ObjectListViewEx.TreeListView tlvBiddingFiles;
        private ObjectListViewEx.OLVColumn treeColumnName;
        private ObjectListViewEx.OLVColumn treeColumnAttributes;
        private System.Windows.Forms.ImageList imgListIcon;
        private ObjectListViewEx.FlagRendererEx frBiddingFileTreeOper;
        private System.Windows.Forms.ImageList imgListOption;
        private System.Windows.Forms.Button btnExportBiddingFile;
        private System.Windows.Forms.Button btnUploadBiddingFile;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoaderCreateFile;
        private System.Windows.Forms.Label lblPdfTip;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnAddSeal;
        private Comm.Controls.VCL.PanelEx pnlSuppliersList;
        private ObjectListViewEx.ObjectListView olvSuppliersList;
        private Comm.Controls.VCL.PanelEx pnlAttachments;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel pnlAttachmentsContainer;
        private System.Windows.Forms.Label lblImportAttachment;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Button btnCASign;
        private System.Windows.Forms.Panel pnlContinueSign;
        private System.Windows.Forms.Label lblContinueAddExit;
        private System.Windows.Forms.Label lblContinueAddTig;
        private System.Windows.Forms.Panel pnlToolStripPart;
        private System.Windows.Forms.ContextMenuStrip cmsExportFile;
        private System.Windows.Forms.Button btnEditFile;
        private System.Windows.Forms.ToolStripMenuItem TSMIPDF;
        private System.Windows.Forms.ToolStripMenuItem TSMIWord;
        private System.Windows.Forms.ToolStripMenuItem TSMIEgg;
        private System.Windows.Forms.Button btnExportWord;
    }
}
