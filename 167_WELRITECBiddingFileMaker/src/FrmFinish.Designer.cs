namespace WELRITEC.BiddingFileMaker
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFinish));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imgListIcon = new System.Windows.Forms.ImageList(this.components);
            this.pnlMainNew = new Comm.Controls.VCL.PanelEx();
            this.pnlPDF = new Comm.Controls.VCL.PanelEx();
            this.asynchLoaderCreateFile = new Comm.Controls.Asynchronous.AsynchLoader();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.pnlToolStrip = new Comm.Controls.VCL.PanelEx();
            this.pnlContinueSign = new System.Windows.Forms.Panel();
            this.lblContinueAddExit = new System.Windows.Forms.Label();
            this.lblContinueAddTig = new System.Windows.Forms.Label();
            this.btnCASign = new System.Windows.Forms.Button();
            this.btnAddSeal = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSign = new System.Windows.Forms.Button();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlBidFormatContent = new Comm.Controls.VCL.PanelEx();
            this.tlvBiddingFiles = new ObjectListViewEx.TreeListView();
            this.treeColumnName = new ObjectListViewEx.OLVColumn();
            this.treeColumnAttributes = new ObjectListViewEx.OLVColumn();
            this.pnlBidFormatTitle = new Comm.Controls.VCL.PanelEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.frBiddingFileTreeOper = new ObjectListViewEx.FlagRendererEx();
            this.imgListOption = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlToolStripPart = new System.Windows.Forms.Panel();
            this.pnlMainNew.SuspendLayout();
            this.pnlPDF.SuspendLayout();
            this.pnlToolStrip.SuspendLayout();
            this.pnlContinueSign.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlBidFormatContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBiddingFiles)).BeginInit();
            this.pnlBidFormatTitle.SuspendLayout();
            this.pnlToolStripPart.SuspendLayout();
            this.SuspendLayout();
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
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlMainNew.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMainNew.Controls.Add(this.pnlPDF);
            this.pnlMainNew.Controls.Add(this.pnlLeft);
            this.pnlMainNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainNew.Location = new System.Drawing.Point(0, 0);
            this.pnlMainNew.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMainNew.Name = "pnlMainNew";
            this.pnlMainNew.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlMainNew.Size = new System.Drawing.Size(1008, 749);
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
            this.pnlPDF.Controls.Add(this.asynchLoaderCreateFile);
            this.pnlPDF.Controls.Add(this.lblPdfTip);
            this.pnlPDF.Controls.Add(this.pnlToolStrip);
            this.pnlPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPDF.Location = new System.Drawing.Point(163, 1);
            this.pnlPDF.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPDF.Name = "pnlPDF";
            this.pnlPDF.Padding = new System.Windows.Forms.Padding(1, 0, 1, 2);
            this.pnlPDF.Size = new System.Drawing.Size(845, 748);
            this.pnlPDF.TabIndex = 42;
            this.pnlPDF.SizeChanged += new System.EventHandler(this.pnlPDF_SizeChanged);
            // 
            // asynchLoaderCreateFile
            // 
            this.asynchLoaderCreateFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchLoaderCreateFile.IsShowButton = false;
            this.asynchLoaderCreateFile.IsShowInCenter = true;
            this.asynchLoaderCreateFile.ISShowLodding = true;
            this.asynchLoaderCreateFile.IsShowWindow = true;
            this.asynchLoaderCreateFile.LoadingInfo = "正在生成相关文件...";
            this.asynchLoaderCreateFile.Location = new System.Drawing.Point(197, 303);
            this.asynchLoaderCreateFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.asynchLoaderCreateFile.Name = "asynchLoaderCreateFile";
            this.asynchLoaderCreateFile.Size = new System.Drawing.Size(450, 85);
            this.asynchLoaderCreateFile.TabIndex = 37;
            this.asynchLoaderCreateFile.Visible = false;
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
            this.lblPdfTip.Location = new System.Drawing.Point(230, 416);
            this.lblPdfTip.Name = "lblPdfTip";
            this.lblPdfTip.Size = new System.Drawing.Size(220, 28);
            this.lblPdfTip.TabIndex = 38;
            this.lblPdfTip.Text = "请安装PDF签章控件！";
            this.lblPdfTip.Visible = false;
            // 
            // pnlToolStrip
            // 
            this.pnlToolStrip.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlToolStrip.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlToolStrip.Controls.Add(this.pnlToolStripPart);
            this.pnlToolStrip.Controls.Add(this.pnlContinueSign);
            this.pnlToolStrip.Controls.Add(this.button1);
            this.pnlToolStrip.Controls.Add(this.btnSign);
            this.pnlToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolStrip.Location = new System.Drawing.Point(1, 0);
            this.pnlToolStrip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlToolStrip.Name = "pnlToolStrip";
            this.pnlToolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnlToolStrip.Size = new System.Drawing.Size(843, 43);
            this.pnlToolStrip.TabIndex = 36;
            // 
            // pnlContinueSign
            // 
            this.pnlContinueSign.BackColor = System.Drawing.Color.DarkGray;
            this.pnlContinueSign.Controls.Add(this.lblContinueAddExit);
            this.pnlContinueSign.Controls.Add(this.lblContinueAddTig);
            this.pnlContinueSign.Location = new System.Drawing.Point(23, 6);
            this.pnlContinueSign.Name = "pnlContinueSign";
            this.pnlContinueSign.Size = new System.Drawing.Size(505, 32);
            this.pnlContinueSign.TabIndex = 23;
            this.pnlContinueSign.Visible = false;
            // 
            // lblContinueAddExit
            // 
            this.lblContinueAddExit.AutoSize = true;
            this.lblContinueAddExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblContinueAddExit.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblContinueAddExit.ForeColor = System.Drawing.Color.Orange;
            this.lblContinueAddExit.Location = new System.Drawing.Point(288, 8);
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
            this.lblContinueAddTig.Location = new System.Drawing.Point(106, 6);
            this.lblContinueAddTig.Name = "lblContinueAddTig";
            this.lblContinueAddTig.Size = new System.Drawing.Size(164, 17);
            this.lblContinueAddTig.TabIndex = 0;
            this.lblContinueAddTig.Text = "当前为单页连续扫码签章模式";
            // 
            // btnCASign
            // 
            this.btnCASign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCASign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnCASign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCASign.FlatAppearance.BorderSize = 0;
            this.btnCASign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCASign.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCASign.ForeColor = System.Drawing.Color.White;
            this.btnCASign.Location = new System.Drawing.Point(177, 6);
            this.btnCASign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCASign.Name = "btnCASign";
            this.btnCASign.Size = new System.Drawing.Size(122, 31);
            this.btnCASign.TabIndex = 22;
            this.btnCASign.Text = " 硬件签章";
            this.btnCASign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCASign.UseVisualStyleBackColor = false;
            this.btnCASign.Click += new System.EventHandler(this.btnCASign_Click);
            // 
            // btnAddSeal
            // 
            this.btnAddSeal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddSeal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnAddSeal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddSeal.FlatAppearance.BorderSize = 0;
            this.btnAddSeal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddSeal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddSeal.ForeColor = System.Drawing.Color.White;
            this.btnAddSeal.Location = new System.Drawing.Point(306, 6);
            this.btnAddSeal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddSeal.Name = "btnAddSeal";
            this.btnAddSeal.Size = new System.Drawing.Size(122, 31);
            this.btnAddSeal.TabIndex = 21;
            this.btnAddSeal.Text = "扫码签章";
            this.btnAddSeal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddSeal.UseVisualStyleBackColor = false;
            this.btnAddSeal.Click += new System.EventHandler(this.btnAddSeal_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(36, 6);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(122, 31);
            this.button1.TabIndex = 20;
            this.button1.Text = "敏感词检测";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.btnSignature_Click);
            // 
            // btnSign
            // 
            this.btnSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSign.FlatAppearance.BorderSize = 0;
            this.btnSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSign.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSign.ForeColor = System.Drawing.Color.White;
            this.btnSign.Location = new System.Drawing.Point(165, 6);
            this.btnSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(122, 31);
            this.btnSign.TabIndex = 20;
            this.btnSign.Text = "重新生成";
            this.btnSign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSign.UseVisualStyleBackColor = false;
            this.btnSign.Visible = false;
            this.btnSign.Click += new System.EventHandler(this.btnSignature_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlBidFormatContent);
            this.pnlLeft.Controls.Add(this.pnlBidFormatTitle);
            this.pnlLeft.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 1);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.pnlLeft.Size = new System.Drawing.Size(163, 748);
            this.pnlLeft.TabIndex = 35;
            // 
            // pnlBidFormatContent
            // 
            this.pnlBidFormatContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlBidFormatContent.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlBidFormatContent.Controls.Add(this.tlvBiddingFiles);
            this.pnlBidFormatContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidFormatContent.Location = new System.Drawing.Point(0, 43);
            this.pnlBidFormatContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBidFormatContent.Name = "pnlBidFormatContent";
            this.pnlBidFormatContent.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnlBidFormatContent.Size = new System.Drawing.Size(162, 705);
            this.pnlBidFormatContent.TabIndex = 1;
            // 
            // tlvBiddingFiles
            // 
            this.tlvBiddingFiles.AllowColumnReorder = true;
            this.tlvBiddingFiles.AllowDrop = true;
            this.tlvBiddingFiles.AllowSelectNullItem = false;
            this.tlvBiddingFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tlvBiddingFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvBiddingFiles.CellEditUseWholeCell = false;
            this.tlvBiddingFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.treeColumnName,
            this.treeColumnAttributes});
            this.tlvBiddingFiles.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvBiddingFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvBiddingFiles.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvBiddingFiles.FullRowSelect = true;
            this.tlvBiddingFiles.GridLineStyle.HasLeftLine = false;
            this.tlvBiddingFiles.GridLineStyle.HasRightLine = false;
            this.tlvBiddingFiles.GridLineStyle.HasTopLine = false;
            this.tlvBiddingFiles.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlvBiddingFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvBiddingFiles.HideSelection = false;
            this.tlvBiddingFiles.LargeImageList = this.imgListIcon;
            this.tlvBiddingFiles.Location = new System.Drawing.Point(0, 0);
            this.tlvBiddingFiles.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tlvBiddingFiles.MultiSelect = false;
            this.tlvBiddingFiles.Name = "tlvBiddingFiles";
            this.tlvBiddingFiles.RowHeight = 38;
            this.tlvBiddingFiles.ShowCommandMenuOnRightClick = true;
            this.tlvBiddingFiles.ShowGroups = false;
            this.tlvBiddingFiles.ShowImagesOnSubItems = true;
            this.tlvBiddingFiles.ShowItemToolTips = true;
            this.tlvBiddingFiles.ShowSortIndicators = false;
            this.tlvBiddingFiles.Size = new System.Drawing.Size(162, 703);
            this.tlvBiddingFiles.SmallImageList = this.imgListIcon;
            this.tlvBiddingFiles.TabIndex = 2;
            this.tlvBiddingFiles.UseCompatibleStateImageBehavior = false;
            this.tlvBiddingFiles.View = System.Windows.Forms.View.Details;
            this.tlvBiddingFiles.VirtualMode = true;
            this.tlvBiddingFiles.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvBiddingFiles_CellOver);
            this.tlvBiddingFiles.SelectedIndexChanged += new System.EventHandler(this.tlvBiddingFiles_SelectedIndexChanged);
            this.tlvBiddingFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tlvBiddingFiles_MouseDoubleClick);
            this.tlvBiddingFiles.MouseLeave += new System.EventHandler(this.tlvBiddingFiles_MouseLeave);
            this.tlvBiddingFiles.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlvBiddingFiles_MouseMove);
            // 
            // treeColumnName
            // 
            this.treeColumnName.AspectName = "Name";
            this.treeColumnName.FillsFreeSpace = true;
            this.treeColumnName.ForeColor = System.Drawing.Color.Empty;
            this.treeColumnName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.treeColumnName.Text = "名称";
            this.treeColumnName.Width = 150;
            // 
            // treeColumnAttributes
            // 
            this.treeColumnAttributes.ForeColor = System.Drawing.Color.Empty;
            this.treeColumnAttributes.IsVisible = false;
            this.treeColumnAttributes.Text = "属性";
            this.treeColumnAttributes.Width = 50;
            // 
            // pnlBidFormatTitle
            // 
            this.pnlBidFormatTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlBidFormatTitle.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlBidFormatTitle.Controls.Add(this.lblTitle);
            this.pnlBidFormatTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBidFormatTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidFormatTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlBidFormatTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBidFormatTitle.Name = "pnlBidFormatTitle";
            this.pnlBidFormatTitle.Size = new System.Drawing.Size(162, 43);
            this.pnlBidFormatTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(38, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(87, 19);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "招标文件内容";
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
            // pnlToolStripPart
            // 
            this.pnlToolStripPart.Controls.Add(this.btnAddSeal);
            this.pnlToolStripPart.Controls.Add(this.btnCASign);
            this.pnlToolStripPart.Location = new System.Drawing.Point(100, 1);
            this.pnlToolStripPart.Name = "pnlToolStripPart";
            this.pnlToolStripPart.Size = new System.Drawing.Size(445, 43);
            this.pnlToolStripPart.TabIndex = 24;
            // 
            // FrmFinish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 749);
            this.Controls.Add(this.pnlMainNew);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmFinish";
            this.Text = "签章完成";
            this.pnlMainNew.ResumeLayout(false);
            this.pnlPDF.ResumeLayout(false);
            this.pnlPDF.PerformLayout();
            this.pnlToolStrip.ResumeLayout(false);
            this.pnlContinueSign.ResumeLayout(false);
            this.pnlContinueSign.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlBidFormatContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvBiddingFiles)).EndInit();
            this.pnlBidFormatTitle.ResumeLayout(false);
            this.pnlBidFormatTitle.PerformLayout();
            this.pnlToolStripPart.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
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
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoaderCreateFile;
        private System.Windows.Forms.Label lblPdfTip;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnSign;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnCASign;
        private System.Windows.Forms.Button btnAddSeal;
        private System.Windows.Forms.Panel pnlContinueSign;
        private System.Windows.Forms.Label lblContinueAddExit;
        private System.Windows.Forms.Label lblContinueAddTig;
        private System.Windows.Forms.Panel pnlToolStripPart;
    }
}
