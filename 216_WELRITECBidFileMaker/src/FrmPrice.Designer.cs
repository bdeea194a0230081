namespace WELRITEC.BidFileMaker
{
    partial class FrmPrice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrice));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.CreatePriceLoding = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlOutOpen = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOpenFileOutsite = new System.Windows.Forms.Label();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tlvBidFiles = new ObjectListViewEx.TreeListView();
            this.treeColumnName = new ObjectListViewEx.OLVColumn();
            this.olvFileSize = new ObjectListViewEx.OLVColumn();
            this.treeColumnAttributes = new ObjectListViewEx.OLVColumn();
            this.imgListIcon = new System.Windows.Forms.ImageList(this.components);
            this.pnlBidFormatTitle = new Comm.Controls.VCL.PanelEx();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLimitPrice = new System.Windows.Forms.Label();
            this.lblLimitPriceExplain = new System.Windows.Forms.Label();
            this.lblAddFile = new Comm.Controls.VCL.LabelRound();
            this.lblTile = new System.Windows.Forms.Label();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlOutOpen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFiles)).BeginInit();
            this.pnlBidFormatTitle.SuspendLayout();
            this.panelRound1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.panelLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.Controls.Add(this.CreatePriceLoding);
            this.pnlMain.Controls.Add(this.pnlOutOpen);
            this.pnlMain.Location = new System.Drawing.Point(347, 41);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(604, 569);
            this.pnlMain.TabIndex = 36;
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            // 
            // CreatePriceLoding
            // 
            this.CreatePriceLoding.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CreatePriceLoding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CreatePriceLoding.IsShowButton = false;
            this.CreatePriceLoding.IsShowInCenter = false;
            this.CreatePriceLoding.ISShowLodding = false;
            this.CreatePriceLoding.IsShowWindow = true;
            this.CreatePriceLoding.LoadingInfo = "正在生成报价文件...";
            this.CreatePriceLoding.Location = new System.Drawing.Point(120, 235);
            this.CreatePriceLoding.Name = "CreatePriceLoding";
            this.CreatePriceLoding.Size = new System.Drawing.Size(380, 103);
            this.CreatePriceLoding.TabIndex = 27;
            this.CreatePriceLoding.Visible = false;
            // 
            // pnlOutOpen
            // 
            this.pnlOutOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlOutOpen.Controls.Add(this.label3);
            this.pnlOutOpen.Controls.Add(this.pictureBox1);
            this.pnlOutOpen.Controls.Add(this.label4);
            this.pnlOutOpen.Controls.Add(this.label2);
            this.pnlOutOpen.Controls.Add(this.lblOpenFileOutsite);
            this.pnlOutOpen.Controls.Add(this.labelRound1);
            this.pnlOutOpen.Location = new System.Drawing.Point(38, 141);
            this.pnlOutOpen.Name = "pnlOutOpen";
            this.pnlOutOpen.Size = new System.Drawing.Size(534, 242);
            this.pnlOutOpen.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label3.Location = new System.Drawing.Point(177, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(206, 27);
            this.label3.TabIndex = 29;
            this.label3.Text = "现只支持打开pdf文件";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::WELRITEC.BidFileMaker.Properties.Resources.warnYellow;
            this.pictureBox1.Location = new System.Drawing.Point(101, 85);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(415, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 21);
            this.label4.TabIndex = 26;
            this.label4.Text = "查看文件";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(178, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 21);
            this.label2.TabIndex = 24;
            this.label2.Text = "若要查看文件，请点击";
            // 
            // lblOpenFileOutsite
            // 
            this.lblOpenFileOutsite.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblOpenFileOutsite.AutoSize = true;
            this.lblOpenFileOutsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenFileOutsite.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOpenFileOutsite.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblOpenFileOutsite.Location = new System.Drawing.Point(344, 126);
            this.lblOpenFileOutsite.Name = "lblOpenFileOutsite";
            this.lblOpenFileOutsite.Size = new System.Drawing.Size(74, 21);
            this.lblOpenFileOutsite.TabIndex = 25;
            this.lblOpenFileOutsite.Text = "外部打开";
            this.lblOpenFileOutsite.Click += new System.EventHandler(this.lblOpenFileOutsite_Click);
            // 
            // labelRound1
            // 
            this.labelRound1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelRound1.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.labelRound1.Location = new System.Drawing.Point(30, 37);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.Radius = 5;
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound1.Size = new System.Drawing.Size(475, 168);
            this.labelRound1.TabIndex = 27;
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlvBidFiles
            // 
            this.tlvBidFiles.AllowColumnReorder = true;
            this.tlvBidFiles.AllowDrop = true;
            this.tlvBidFiles.AllowSelectNullItem = false;
            this.tlvBidFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvBidFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.treeColumnName,
            this.olvFileSize,
            this.treeColumnAttributes});
            this.tlvBidFiles.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvBidFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvBidFiles.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tlvBidFiles.FullRowSelect = true;
            this.tlvBidFiles.GridLineStyle.HasLeftLine = false;
            this.tlvBidFiles.GridLineStyle.HasRightLine = false;
            this.tlvBidFiles.GridLineStyle.HasTopLine = false;
            this.tlvBidFiles.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlvBidFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvBidFiles.HideSelection = false;
            this.tlvBidFiles.LargeImageList = this.imgListIcon;
            this.tlvBidFiles.Location = new System.Drawing.Point(1, 1);
            this.tlvBidFiles.MultiSelect = false;
            this.tlvBidFiles.Name = "tlvBidFiles";
            this.tlvBidFiles.OwnerDraw = true;
            this.tlvBidFiles.RowHeight = 38;
            this.tlvBidFiles.ShowCommandMenuOnRightClick = true;
            this.tlvBidFiles.ShowGroups = false;
            this.tlvBidFiles.ShowImagesOnSubItems = true;
            this.tlvBidFiles.ShowItemToolTips = true;
            this.tlvBidFiles.ShowSortIndicators = false;
            this.tlvBidFiles.Size = new System.Drawing.Size(345, 567);
            this.tlvBidFiles.SmallImageList = this.imgListIcon;
            this.tlvBidFiles.TabIndex = 38;
            this.tlvBidFiles.UseCompatibleStateImageBehavior = false;
            this.tlvBidFiles.View = System.Windows.Forms.View.Details;
            this.tlvBidFiles.VirtualMode = true;
            this.tlvBidFiles.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvBiddingFiles_CellClick);
            this.tlvBidFiles.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvBiddingFiles_CellOver);
            this.tlvBidFiles.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlvBidFiles_CellToolTipShowing);
            this.tlvBidFiles.SelectedIndexChanged += new System.EventHandler(this.tlvBiddingFiles_SelectedIndexChanged);
            this.tlvBidFiles.MouseLeave += new System.EventHandler(this.tlvBiddingFiles_MouseLeave);
            this.tlvBidFiles.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlvBiddingFiles_MouseMove);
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
            // olvFileSize
            // 
            this.olvFileSize.AspectName = "FileSizeShowStr";
            this.olvFileSize.CellPadding = null;
            this.olvFileSize.Width = 65;
            // 
            // treeColumnAttributes
            // 
            this.treeColumnAttributes.CellPadding = null;
            this.treeColumnAttributes.IsVisible = false;
            this.treeColumnAttributes.Text = "属性";
            this.treeColumnAttributes.Width = 50;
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
            // pnlBidFormatTitle
            // 
            this.pnlBidFormatTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBidFormatTitle.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBidFormatTitle.Controls.Add(this.panelRound1);
            this.pnlBidFormatTitle.Controls.Add(this.lblAddFile);
            this.pnlBidFormatTitle.Controls.Add(this.lblTile);
            this.pnlBidFormatTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBidFormatTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidFormatTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlBidFormatTitle.Name = "pnlBidFormatTitle";
            this.pnlBidFormatTitle.Size = new System.Drawing.Size(954, 41);
            this.pnlBidFormatTitle.TabIndex = 37;
            // 
            // panelRound1
            // 
            this.panelRound1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRound1.BorderColor = System.Drawing.Color.Gold;
            this.panelRound1.BorderLineWidth = 1;
            this.panelRound1.Controls.Add(this.panel1);
            this.panelRound1.Location = new System.Drawing.Point(352, 6);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(599, 30);
            this.panelRound1.TabIndex = 12;
            this.panelRound1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lblLimitPrice);
            this.panel1.Controls.Add(this.lblLimitPriceExplain);
            this.panel1.Location = new System.Drawing.Point(7, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(583, 21);
            this.panel1.TabIndex = 29;
            // 
            // lblLimitPrice
            // 
            this.lblLimitPrice.AutoSize = true;
            this.lblLimitPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblLimitPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLimitPrice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblLimitPrice.ForeColor = System.Drawing.Color.Red;
            this.lblLimitPrice.Location = new System.Drawing.Point(149, 0);
            this.lblLimitPrice.Name = "lblLimitPrice";
            this.lblLimitPrice.Size = new System.Drawing.Size(64, 19);
            this.lblLimitPrice.TabIndex = 0;
            this.lblLimitPrice.Text = "100万元";
            this.lblLimitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLimitPriceExplain
            // 
            this.lblLimitPriceExplain.AutoSize = true;
            this.lblLimitPriceExplain.BackColor = System.Drawing.Color.Transparent;
            this.lblLimitPriceExplain.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLimitPriceExplain.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblLimitPriceExplain.Location = new System.Drawing.Point(0, 0);
            this.lblLimitPriceExplain.Name = "lblLimitPriceExplain";
            this.lblLimitPriceExplain.Size = new System.Drawing.Size(149, 20);
            this.lblLimitPriceExplain.TabIndex = 0;
            this.lblLimitPriceExplain.Text = "该项目的最高限价为：";
            this.lblLimitPriceExplain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAddFile
            // 
            this.lblAddFile.BorderColor = System.Drawing.Color.RoyalBlue;
            this.lblAddFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblAddFile.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAddFile.Image = global::WELRITEC.BidFileMaker.Properties.Resources.btn_add;
            this.lblAddFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddFile.Location = new System.Drawing.Point(232, 8);
            this.lblAddFile.Name = "lblAddFile";
            this.lblAddFile.Radius = 5;
            this.lblAddFile.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAddFile.Size = new System.Drawing.Size(114, 28);
            this.lblAddFile.TabIndex = 11;
            this.lblAddFile.Text = "添加报价附件";
            this.lblAddFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddFile.Click += new System.EventHandler(this.lblAddFile_Click);
            // 
            // lblTile
            // 
            this.lblTile.AutoSize = true;
            this.lblTile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTile.Location = new System.Drawing.Point(10, 12);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(93, 19);
            this.lblTile.TabIndex = 0;
            this.lblTile.Text = "报价文件列表";
            // 
            // pnlLeft
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlLeft.Controls.Add(this.tlvBidFiles);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 41);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(1);
            this.pnlLeft.Size = new System.Drawing.Size(347, 569);
            this.pnlLeft.TabIndex = 39;
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelLoading.Controls.Add(this.label9);
            this.panelLoading.Location = new System.Drawing.Point(56, 324);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(460, 137);
            this.panelLoading.TabIndex = 30;
            this.panelLoading.Visible = false;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(145, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(158, 20);
            this.label9.TabIndex = 23;
            this.label9.Text = "正在导入报价相关文件...";
            // 
            // FrmPrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 610);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlBidFormatTitle);
            this.Name = "FrmPrice";
            this.Text = "报价 - 标书制作向导";
            this.Load += new System.EventHandler(this.FrmPrice_Load);
            this.SizeChanged += new System.EventHandler(this.FrmPrice_SizeChanged);
            this.pnlMain.ResumeLayout(false);
            this.pnlOutOpen.ResumeLayout(false);
            this.pnlOutOpen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFiles)).EndInit();
            this.pnlBidFormatTitle.ResumeLayout(false);
            this.pnlBidFormatTitle.PerformLayout();
            this.panelRound1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.Asynchronous.AsynchLoader CreatePriceLoding;
        private ObjectListViewEx.TreeListView tlvBidFiles;
        private ObjectListViewEx.OLVColumn treeColumnName;
        private ObjectListViewEx.OLVColumn treeColumnAttributes;
        private Comm.Controls.VCL.PanelEx pnlBidFormatTitle;
        private System.Windows.Forms.Label lblTile;
        private System.Windows.Forms.ImageList imgListIcon;
        private System.Windows.Forms.Panel pnlOutOpen;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblOpenFileOutsite;
        private Comm.Controls.VCL.LabelRound labelRound1;
        private Comm.Controls.VCL.LabelRound lblAddFile;
        private Comm.Controls.VCL.PanelEx pnlLeft;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblLimitPriceExplain;
        private System.Windows.Forms.Label lblLimitPrice;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private ObjectListViewEx.OLVColumn olvFileSize;
        private System.Windows.Forms.Panel panel1;
    }
}
