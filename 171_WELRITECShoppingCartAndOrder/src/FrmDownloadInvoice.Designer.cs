namespace WELRITEC.ShoppingCartAndOrder
{
    partial class FrmDownloadInvoice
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDownloadInvoice));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.headerFormatStyle2 = new ObjectListViewEx.HeaderFormatStyle();
            this.OlvInvoiceList = new ObjectListViewEx.TreeListView();
            this.olvInvoiceTitle = new ObjectListViewEx.OLVColumn();
            this.olvInvoiceCode = new ObjectListViewEx.OLVColumn();
            this.olvCreateTime = new ObjectListViewEx.OLVColumn();
            this.olvTotalAmount = new ObjectListViewEx.OLVColumn();
            this.olvCommentInfo = new ObjectListViewEx.OLVColumn();
            this.olvOperation = new ObjectListViewEx.OLVColumn();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.treeRendererEx1 = new ObjectListViewEx.TreeRendererEx();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OlvInvoiceList)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.pnlTop.Controls.Add(this.picClose);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(933, 30);
            this.pnlTop.TabIndex = 1;
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.close_01;
            this.picClose.Location = new System.Drawing.Point(901, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 5;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "发票下载";
            // 
            // headerFormatStyle2
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle2.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle2.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle2.Pressed = headerStateStyle3;
            // 
            // OlvInvoiceList
            // 
            this.OlvInvoiceList.AllColumns.Add(this.olvInvoiceTitle);
            this.OlvInvoiceList.AllColumns.Add(this.olvInvoiceCode);
            this.OlvInvoiceList.AllColumns.Add(this.olvCreateTime);
            this.OlvInvoiceList.AllColumns.Add(this.olvTotalAmount);
            this.OlvInvoiceList.AllColumns.Add(this.olvCommentInfo);
            this.OlvInvoiceList.AllColumns.Add(this.olvOperation);
            this.OlvInvoiceList.AllowSelectNullItem = false;
            this.OlvInvoiceList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.OlvInvoiceList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OlvInvoiceList.CellEditUseWholeCell = false;
            this.OlvInvoiceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvInvoiceTitle,
            this.olvInvoiceCode,
            this.olvCreateTime,
            this.olvTotalAmount,
            this.olvCommentInfo,
            this.olvOperation});
            this.OlvInvoiceList.Cursor = System.Windows.Forms.Cursors.Default;
            this.OlvInvoiceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OlvInvoiceList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.OlvInvoiceList.FullRowSelect = true;
            this.OlvInvoiceList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.OlvInvoiceList.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.OlvInvoiceList.HeaderFormatStyle = this.headerFormatStyle2;
            this.OlvInvoiceList.HeaderMaximumHeight = 40;
            this.OlvInvoiceList.HeaderMinimumHeight = 40;
            this.OlvInvoiceList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.OlvInvoiceList.HideSelection = false;
            this.OlvInvoiceList.Location = new System.Drawing.Point(1, 0);
            this.OlvInvoiceList.MultiSelect = false;
            this.OlvInvoiceList.Name = "OlvInvoiceList";
            this.OlvInvoiceList.RowHeight = 40;
            this.OlvInvoiceList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.OlvInvoiceList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.OlvInvoiceList.ShowGroups = false;
            this.OlvInvoiceList.Size = new System.Drawing.Size(931, 569);
            this.OlvInvoiceList.TabIndex = 1;
            this.OlvInvoiceList.UseAlternatingBackColors = true;
            this.OlvInvoiceList.UseCellFormatEvents = true;
            this.OlvInvoiceList.UseCompatibleStateImageBehavior = false;
            this.OlvInvoiceList.View = System.Windows.Forms.View.Details;
            this.OlvInvoiceList.VirtualMode = true;
            this.OlvInvoiceList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.OlvInvoiceList_CellClick);
            this.OlvInvoiceList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.OlvInvoiceList_CellOver);
            this.OlvInvoiceList.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.OlvInvoiceList_FormatCell);
            // 
            // olvInvoiceTitle
            // 
            this.olvInvoiceTitle.AspectName = "InvoiceTitle";
            this.olvInvoiceTitle.FillsFreeSpace = true;
            this.olvInvoiceTitle.ForeColor = System.Drawing.Color.Empty;
            this.olvInvoiceTitle.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvInvoiceTitle.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvInvoiceTitle.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvInvoiceTitle.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvInvoiceTitle.Text = "付款方";
            this.olvInvoiceTitle.Width = 200;
            // 
            // olvInvoiceCode
            // 
            this.olvInvoiceCode.AspectName = "InvoiceNo";
            this.olvInvoiceCode.DisplayIndex = 2;
            this.olvInvoiceCode.ForeColor = System.Drawing.Color.Empty;
            this.olvInvoiceCode.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvInvoiceCode.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvInvoiceCode.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvInvoiceCode.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvInvoiceCode.Text = "发票编号";
            this.olvInvoiceCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvInvoiceCode.Width = 200;
            // 
            // olvCreateTime
            // 
            this.olvCreateTime.AspectName = "CreateTime";
            this.olvCreateTime.DisplayIndex = 1;
            this.olvCreateTime.ForeColor = System.Drawing.Color.Empty;
            this.olvCreateTime.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvCreateTime.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvCreateTime.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvCreateTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCreateTime.Text = "开票日期";
            this.olvCreateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCreateTime.Width = 146;
            // 
            // olvTotalAmount
            // 
            this.olvTotalAmount.AspectName = "TotalAmount";
            this.olvTotalAmount.DisplayIndex = 4;
            this.olvTotalAmount.ForeColor = System.Drawing.Color.Empty;
            this.olvTotalAmount.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvTotalAmount.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvTotalAmount.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvTotalAmount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTotalAmount.Text = "合计金额";
            this.olvTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTotalAmount.Width = 130;
            // 
            // olvCommentInfo
            // 
            this.olvCommentInfo.AspectName = "CommentInfo";
            this.olvCommentInfo.DisplayIndex = 3;
            this.olvCommentInfo.ForeColor = System.Drawing.Color.Empty;
            this.olvCommentInfo.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvCommentInfo.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvCommentInfo.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvCommentInfo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCommentInfo.Text = "备注";
            this.olvCommentInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCommentInfo.Width = 156;
            // 
            // olvOperation
            // 
            this.olvOperation.AspectName = "";
            this.olvOperation.ForeColor = System.Drawing.Color.Empty;
            this.olvOperation.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvOperation.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvOperation.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvOperation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperation.Text = "操作";
            this.olvOperation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperation.Width = 130;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.OlvInvoiceList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 30);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlMain.Size = new System.Drawing.Size(933, 570);
            this.pnlMain.TabIndex = 60;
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
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.pnlLoading.Controls.Add(this.lblRemainingTime);
            this.pnlLoading.Controls.Add(this.lblSpeed);
            this.pnlLoading.Controls.Add(this.lblFileSize);
            this.pnlLoading.Controls.Add(this.lblDes);
            this.pnlLoading.Controls.Add(this.progressBar);
            this.pnlLoading.Location = new System.Drawing.Point(193, 237);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(547, 126);
            this.pnlLoading.TabIndex = 175;
            this.pnlLoading.Visible = false;
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingTime.AutoEllipsis = true;
            this.lblRemainingTime.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(381, 87);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(140, 14);
            this.lblRemainingTime.TabIndex = 25;
            this.lblRemainingTime.Text = "剩余时间：";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(205, 87);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(68, 17);
            this.lblSpeed.TabIndex = 25;
            this.lblSpeed.Text = "上传速度：";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileSize.ForeColor = System.Drawing.Color.White;
            this.lblFileSize.Location = new System.Drawing.Point(22, 87);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(68, 17);
            this.lblFileSize.TabIndex = 24;
            this.lblFileSize.Text = "文件大小：";
            // 
            // lblDes
            // 
            this.lblDes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDes.AutoEllipsis = true;
            this.lblDes.BackColor = System.Drawing.Color.Transparent;
            this.lblDes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDes.ForeColor = System.Drawing.Color.White;
            this.lblDes.Location = new System.Drawing.Point(21, 34);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(500, 14);
            this.lblDes.TabIndex = 23;
            this.lblDes.Text = "下载发票中...";
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBar.Location = new System.Drawing.Point(24, 64);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(497, 10);
            this.progressBar.TabIndex = 22;
            // 
            // FrmDownloadInvoice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(933, 600);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(1024, 768);
            this.Name = "FrmDownloadInvoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发票下载";
            this.Shown += new System.EventHandler(this.FrmDownloadInvoice_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmDownloadInvoice_SizeChanged);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OlvInvoiceList)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label label1;
        protected internal ObjectListViewEx.HeaderFormatStyle headerFormatStyle2;
        private ObjectListViewEx.TreeListView OlvInvoiceList;
        private ObjectListViewEx.OLVColumn olvInvoiceTitle;
        private ObjectListViewEx.OLVColumn olvCreateTime;
        private ObjectListViewEx.OLVColumn olvInvoiceCode;
        private ObjectListViewEx.OLVColumn olvCommentInfo;
        private ObjectListViewEx.OLVColumn olvTotalAmount;
        private ObjectListViewEx.OLVColumn olvOperation;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private ObjectListViewEx.TreeRendererEx treeRendererEx1;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
