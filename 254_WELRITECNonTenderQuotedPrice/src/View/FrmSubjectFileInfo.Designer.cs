namespace WELRITEC.NonTenderQuotedPrice.View
{
    partial class FrmSubjectFileInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSubjectFileInfo));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlBidFormatContent = new Comm.Controls.VCL.PanelEx();
            this.FileObjListView = new ObjectListViewEx.TreeListView();
            this.olvDocumentName = new ObjectListViewEx.OLVColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlBidFormatTitle = new Comm.Controls.VCL.PanelEx();
            this.lblTile = new System.Windows.Forms.Label();
            this.olvFileSize = new ObjectListViewEx.OLVColumn();
            this.olvIsSigned = new ObjectListViewEx.OLVColumn();
            this.pnlMain = new System.Windows.Forms.Panel();
            this._ctrlFileUpAndDowm = new WELRITEC.NonTenderQuotedPrice.View.Controls.CtrlFileUpAndDowm();
            this.panelCanNotOpen = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOpenFileOutsite = new System.Windows.Forms.Label();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.ExportFileLoding = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlToolStrip = new Comm.Controls.VCL.PanelEx();
            this.LRImportFile = new Comm.Controls.VCL.LabelRound();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlLeft.SuspendLayout();
            this.pnlBidFormatContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileObjListView)).BeginInit();
            this.pnlBidFormatTitle.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panelCanNotOpen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlBidFormatContent);
            this.pnlLeft.Controls.Add(this.pnlBidFormatTitle);
            this.pnlLeft.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(1, 30);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(302, 673);
            this.pnlLeft.TabIndex = 34;
            // 
            // pnlBidFormatContent
            // 
            this.pnlBidFormatContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBidFormatContent.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBidFormatContent.Controls.Add(this.FileObjListView);
            this.pnlBidFormatContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidFormatContent.Location = new System.Drawing.Point(0, 40);
            this.pnlBidFormatContent.Name = "pnlBidFormatContent";
            this.pnlBidFormatContent.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.pnlBidFormatContent.Size = new System.Drawing.Size(302, 633);
            this.pnlBidFormatContent.TabIndex = 1;
            // 
            // FileObjListView
            // 
            this.FileObjListView.AllColumns.Add(this.olvDocumentName);
            this.FileObjListView.AllowSelectNullItem = false;
            this.FileObjListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileObjListView.CellEditUseWholeCell = false;
            this.FileObjListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvDocumentName});
            this.FileObjListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.FileObjListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FileObjListView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FileObjListView.FullRowSelect = true;
            this.FileObjListView.GridLineStyle.HasLeftLine = false;
            this.FileObjListView.GridLineStyle.HasTopLine = false;
            this.FileObjListView.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.FileObjListView.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FileObjListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.FileObjListView.HideSelection = false;
            this.FileObjListView.LargeImageList = this.imageList1;
            this.FileObjListView.Location = new System.Drawing.Point(0, 0);
            this.FileObjListView.MultiSelect = false;
            this.FileObjListView.Name = "FileObjListView";
            this.FileObjListView.RowHeight = 38;
            this.FileObjListView.ShowGroups = false;
            this.FileObjListView.ShowImagesOnSubItems = true;
            this.FileObjListView.Size = new System.Drawing.Size(301, 632);
            this.FileObjListView.SmallImageList = this.imageList1;
            this.FileObjListView.TabIndex = 7;
            this.FileObjListView.UnfocusedSelectedBackColor = System.Drawing.SystemColors.ControlLight;
            this.FileObjListView.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            this.FileObjListView.UseCompatibleStateImageBehavior = false;
            this.FileObjListView.View = System.Windows.Forms.View.Details;
            this.FileObjListView.VirtualMode = true;
            this.FileObjListView.SelectedIndexChanged += new System.EventHandler(this.FileObjListView_SelectedIndexChanged);
            // 
            // olvDocumentName
            // 
            this.olvDocumentName.AspectName = "FileName";
            this.olvDocumentName.FillsFreeSpace = true;
            this.olvDocumentName.ForeColor = System.Drawing.Color.Empty;
            this.olvDocumentName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDocumentName.Text = "";
            this.olvDocumentName.Width = 188;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlBidFormatTitle
            // 
            this.pnlBidFormatTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlBidFormatTitle.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlBidFormatTitle.Controls.Add(this.lblTile);
            this.pnlBidFormatTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBidFormatTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidFormatTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlBidFormatTitle.Name = "pnlBidFormatTitle";
            this.pnlBidFormatTitle.Size = new System.Drawing.Size(302, 40);
            this.pnlBidFormatTitle.TabIndex = 0;
            // 
            // lblTile
            // 
            this.lblTile.AutoSize = true;
            this.lblTile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTile.Location = new System.Drawing.Point(10, 12);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(65, 19);
            this.lblTile.TabIndex = 0;
            this.lblTile.Text = "文件列表";
            // 
            // olvFileSize
            // 
            this.olvFileSize.AspectName = "FileSizeShowStr";
            this.olvFileSize.DisplayIndex = 1;
            this.olvFileSize.ForeColor = System.Drawing.Color.Empty;
            this.olvFileSize.Width = 65;
            // 
            // olvIsSigned
            // 
            this.olvIsSigned.DisplayIndex = 2;
            this.olvIsSigned.ForeColor = System.Drawing.Color.Empty;
            this.olvIsSigned.Width = 80;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this._ctrlFileUpAndDowm);
            this.pnlMain.Controls.Add(this.panelCanNotOpen);
            this.pnlMain.Controls.Add(this.lblPdfTip);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(304, 70);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(886, 633);
            this.pnlMain.TabIndex = 41;
            // 
            // _ctrlFileUpAndDowm
            // 
            this._ctrlFileUpAndDowm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(246)))), ((int)(((byte)(225)))));
            this._ctrlFileUpAndDowm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._ctrlFileUpAndDowm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._ctrlFileUpAndDowm.Location = new System.Drawing.Point(131, 235);
            this._ctrlFileUpAndDowm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._ctrlFileUpAndDowm.Name = "_ctrlFileUpAndDowm";
            this._ctrlFileUpAndDowm.Size = new System.Drawing.Size(428, 68);
            this._ctrlFileUpAndDowm.TabIndex = 29;
            this._ctrlFileUpAndDowm.Visible = false;
            // 
            // panelCanNotOpen
            // 
            this.panelCanNotOpen.Controls.Add(this.label3);
            this.panelCanNotOpen.Controls.Add(this.pictureBox1);
            this.panelCanNotOpen.Controls.Add(this.label4);
            this.panelCanNotOpen.Controls.Add(this.label2);
            this.panelCanNotOpen.Controls.Add(this.lblOpenFileOutsite);
            this.panelCanNotOpen.Controls.Add(this.labelRound1);
            this.panelCanNotOpen.Location = new System.Drawing.Point(189, 232);
            this.panelCanNotOpen.Name = "panelCanNotOpen";
            this.panelCanNotOpen.Size = new System.Drawing.Size(508, 169);
            this.panelCanNotOpen.TabIndex = 28;
            this.panelCanNotOpen.Visible = false;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label3.Location = new System.Drawing.Point(165, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(169, 25);
            this.label3.TabIndex = 22;
            this.label3.Text = "只支持打开pdf文件";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(87, 43);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(401, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 20);
            this.label4.TabIndex = 20;
            this.label4.Text = "查看文件";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(164, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(159, 20);
            this.label2.TabIndex = 18;
            this.label2.Text = "若要查看文件，请点击";
            // 
            // lblOpenFileOutsite
            // 
            this.lblOpenFileOutsite.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblOpenFileOutsite.AutoSize = true;
            this.lblOpenFileOutsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenFileOutsite.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblOpenFileOutsite.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblOpenFileOutsite.Location = new System.Drawing.Point(330, 84);
            this.lblOpenFileOutsite.Name = "lblOpenFileOutsite";
            this.lblOpenFileOutsite.Size = new System.Drawing.Size(69, 20);
            this.lblOpenFileOutsite.TabIndex = 19;
            this.lblOpenFileOutsite.Text = "外部打开";
            this.lblOpenFileOutsite.Click += new System.EventHandler(this.lblOpenFileOutsite_Click);
            // 
            // labelRound1
            // 
            this.labelRound1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelRound1.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.labelRound1.Location = new System.Drawing.Point(53, 16);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.Radius = 5;
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound1.Size = new System.Drawing.Size(429, 136);
            this.labelRound1.TabIndex = 21;
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.lblPdfTip.Location = new System.Drawing.Point(173, 271);
            this.lblPdfTip.Name = "lblPdfTip";
            this.lblPdfTip.Size = new System.Drawing.Size(220, 28);
            this.lblPdfTip.TabIndex = 27;
            this.lblPdfTip.Text = "请安装PDF签章控件！";
            this.lblPdfTip.Visible = false;
            // 
            // ExportFileLoding
            // 
            this.ExportFileLoding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ExportFileLoding.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ExportFileLoding.IsShowButton = false;
            this.ExportFileLoding.IsShowInCenter = true;
            this.ExportFileLoding.ISShowLodding = true;
            this.ExportFileLoding.IsShowWindow = true;
            this.ExportFileLoding.LoadingInfo = "正在加载文件信息...";
            this.ExportFileLoding.Location = new System.Drawing.Point(307, 225);
            this.ExportFileLoding.Name = "ExportFileLoding";
            this.ExportFileLoding.Size = new System.Drawing.Size(380, 103);
            this.ExportFileLoding.TabIndex = 25;
            this.ExportFileLoding.Visible = false;
            // 
            // pnlToolStrip
            // 
            this.pnlToolStrip.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlToolStrip.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlToolStrip.Controls.Add(this.LRImportFile);
            this.pnlToolStrip.Controls.Add(this.panel1);
            this.pnlToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolStrip.Location = new System.Drawing.Point(304, 30);
            this.pnlToolStrip.Name = "pnlToolStrip";
            this.pnlToolStrip.Size = new System.Drawing.Size(886, 40);
            this.pnlToolStrip.TabIndex = 35;
            // 
            // LRImportFile
            // 
            this.LRImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LRImportFile.BackColor = System.Drawing.Color.White;
            this.LRImportFile.BorderColor = System.Drawing.Color.White;
            this.LRImportFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LRImportFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRImportFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LRImportFile.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.export;
            this.LRImportFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRImportFile.Location = new System.Drawing.Point(817, 7);
            this.LRImportFile.Name = "LRImportFile";
            this.LRImportFile.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LRImportFile.Radius = 3;
            this.LRImportFile.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.LRImportFile.Size = new System.Drawing.Size(54, 29);
            this.LRImportFile.TabIndex = 31;
            this.LRImportFile.Text = "另存";
            this.LRImportFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LRImportFile.Click += new System.EventHandler(this.LRImportFile_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(886, 1);
            this.panel1.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 42;
            this.label1.Text = "行项目附件";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.LightGray;
            this.splitter1.Location = new System.Drawing.Point(303, 30);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 673);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // FrmSubjectFileInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 0.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ClientSize = new System.Drawing.Size(1191, 705);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ExportFileLoding);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlToolStrip);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.EffectTime = 1;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmSubjectFileInfo";
            this.Radius = 1;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "行项目附件";
            this.Load += new System.EventHandler(this.FrmSubjectFileInfo_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlBidFormatContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FileObjListView)).EndInit();
            this.pnlBidFormatTitle.ResumeLayout(false);
            this.pnlBidFormatTitle.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.panelCanNotOpen.ResumeLayout(false);
            this.panelCanNotOpen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlToolStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private Comm.Controls.VCL.PanelEx pnlBidFormatContent;
        private ObjectListViewEx.TreeListView FileObjListView;
        private ObjectListViewEx.OLVColumn olvDocumentName;
        private Comm.Controls.VCL.PanelEx pnlBidFormatTitle;
        private Comm.Controls.VCL.PanelEx pnlToolStrip;
        private System.Windows.Forms.Panel pnlMain;
        private Comm.Controls.Asynchronous.AsynchLoader ExportFileLoding;
        private System.Windows.Forms.Label lblTile;
        private System.Windows.Forms.Label lblPdfTip;
        private System.Windows.Forms.Panel panelCanNotOpen;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblOpenFileOutsite;
        private Comm.Controls.VCL.LabelRound labelRound1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label3;
        private ObjectListViewEx.OLVColumn olvFileSize;
        private ObjectListViewEx.OLVColumn olvIsSigned;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Splitter splitter1;
        private WELRITEC.NonTenderQuotedPrice.View.Controls.CtrlFileUpAndDowm _ctrlFileUpAndDowm;
        private Comm.Controls.VCL.LabelRound LRImportFile;
    }
}
