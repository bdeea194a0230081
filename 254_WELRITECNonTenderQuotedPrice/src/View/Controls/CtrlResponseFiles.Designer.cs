namespace WELRITEC.NonTenderQuotedPrice.View.Controls
{
    partial class CtrlResponseFiles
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.palFileList = new Comm.Controls.VCL.PanelEx();
            this.olvFileInfo = new ObjectListViewEx.ObjectListView();
            this.colIndex = new ObjectListViewEx.OLVColumn();
            this.colFileName = new ObjectListViewEx.OLVColumn();
            this.colCreateTime = new ObjectListViewEx.OLVColumn();
            this.colSignatureStatus = new ObjectListViewEx.OLVColumn();
            this.colEmpty = new ObjectListViewEx.OLVColumn();
            this.palFileOperation = new Comm.Controls.VCL.PanelEx();
            this.LRSignFile = new Comm.Controls.VCL.LabelRound();
            this.LRImportFile = new Comm.Controls.VCL.LabelRound();
            this.LRLookFile = new Comm.Controls.VCL.LabelRound();
            this.LRDeleFile = new Comm.Controls.VCL.LabelRound();
            this.LRAddFile = new Comm.Controls.VCL.LabelRound();
            this.headerFormatStyle2 = new ObjectListViewEx.HeaderFormatStyle();
            this._ctrlFileUpAndDowm = new CtrlFileUpAndDowm();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.panLoad = new Comm.Controls.VCL.PanelEx();
            this.palFileList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvFileInfo)).BeginInit();
            this.palFileOperation.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panLoad.SuspendLayout();
            this.SuspendLayout();
            // 
            // palFileList
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle1.LineWidth = 1F;
            this.palFileList.BorderRenderStyle = tBorderRenderStyle1;
            this.palFileList.Controls.Add(this.olvFileInfo);
            this.palFileList.Cursor = System.Windows.Forms.Cursors.Default;
            this.palFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palFileList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.palFileList.Location = new System.Drawing.Point(0, 40);
            this.palFileList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palFileList.Name = "palFileList";
            this.palFileList.Padding = new System.Windows.Forms.Padding(1);
            this.palFileList.Size = new System.Drawing.Size(938, 460);
            this.palFileList.TabIndex = 2;
            // 
            // olvFileInfo
            // 
            this.olvFileInfo.AllColumns.Add(this.colIndex);
            this.olvFileInfo.AllColumns.Add(this.colFileName);
            this.olvFileInfo.AllColumns.Add(this.colCreateTime);
            this.olvFileInfo.AllColumns.Add(this.colSignatureStatus);
            this.olvFileInfo.AllowSelectNullItem = false;
            this.olvFileInfo.AlternateRowBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.olvFileInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvFileInfo.CellEditUseWholeCell = false;
            this.olvFileInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIndex,
            this.colFileName,
            this.colCreateTime,
            this.colSignatureStatus});
            this.olvFileInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvFileInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvFileInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvFileInfo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvFileInfo.FullRowSelect = true;
            this.olvFileInfo.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.olvFileInfo.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvFileInfo.HeaderMaximumHeight = 30;
            this.olvFileInfo.HeaderMinimumHeight = 30;
            this.olvFileInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvFileInfo.HideSelection = false;
            this.olvFileInfo.Location = new System.Drawing.Point(1, 1);
            this.olvFileInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.olvFileInfo.MultiSelect = false;
            this.olvFileInfo.Name = "olvFileInfo";
            this.olvFileInfo.RowHeight = 30;
            this.olvFileInfo.SelectedBackColor = System.Drawing.Color.FromArgb(238, 242, 243);
            this.olvFileInfo.SelectedForeColor = System.Drawing.Color.Black;
            this.olvFileInfo.ShowGroups = false;
            this.olvFileInfo.ShowItemToolTips = true;
            this.olvFileInfo.Size = new System.Drawing.Size(936, 458);
            this.olvFileInfo.TabIndex = 85;
            this.olvFileInfo.UseAlternatingBackColors = true;
            this.olvFileInfo.UseCompatibleStateImageBehavior = false;
            this.olvFileInfo.View = System.Windows.Forms.View.Details;
            this.olvFileInfo.SelectedIndexChanged += new System.EventHandler(this.olvFileInfo_SelectedIndexChanged);
            // 
            // colIndex
            // 
            this.colIndex.AspectName = "Index";
            this.colIndex.ForeColor = System.Drawing.Color.Empty;
            this.colIndex.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colIndex.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colIndex.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colIndex.Text = "序号";
            this.colIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colFileName
            // 
            this.colFileName.AspectName = "FileName";
            this.colFileName.FillsFreeSpace = true;
            this.colFileName.ForeColor = System.Drawing.Color.Empty;
            this.colFileName.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colFileName.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colFileName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFileName.Text = "文件名称";
            this.colFileName.Width = 138;
            // 
            // colCreateTime
            // 
            this.colCreateTime.AspectName = "CreateTimeToMinutes";
            this.colCreateTime.ForeColor = System.Drawing.Color.Empty;
            this.colCreateTime.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colCreateTime.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colCreateTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCreateTime.Text = "上传时间";
            this.colCreateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCreateTime.Width = 169;
            // 
            // colSignatureStatus
            // 
            this.colSignatureStatus.AspectName = "SignatureStatusStr";
            this.colSignatureStatus.ForeColor = System.Drawing.Color.Empty;
            this.colSignatureStatus.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colSignatureStatus.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colSignatureStatus.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colSignatureStatus.Text = "签章状态";
            this.colSignatureStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colSignatureStatus.Width = 169;
            // 
            // colEmpty
            // 
            this.colEmpty.AspectName = "";
            this.colEmpty.DisplayIndex = 0;
            this.colEmpty.ForeColor = System.Drawing.Color.Empty;
            this.colEmpty.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colEmpty.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colEmpty.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colEmpty.Text = "";
            this.colEmpty.Width = 0;
            // 
            // palFileOperation
            // 
            this.palFileOperation.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.palFileOperation.BorderRenderStyle = tBorderRenderStyle2;
            this.palFileOperation.Controls.Add(this.LRSignFile);
            this.palFileOperation.Controls.Add(this.LRImportFile);
            this.palFileOperation.Controls.Add(this.LRLookFile);
            this.palFileOperation.Controls.Add(this.LRDeleFile);
            this.palFileOperation.Controls.Add(this.LRAddFile);
            this.palFileOperation.Cursor = System.Windows.Forms.Cursors.Default;
            this.palFileOperation.Dock = System.Windows.Forms.DockStyle.Top;
            this.palFileOperation.Location = new System.Drawing.Point(0, 0);
            this.palFileOperation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palFileOperation.Name = "palFileOperation";
            this.palFileOperation.Padding = new System.Windows.Forms.Padding(17, 1, 1, 0);
            this.palFileOperation.Size = new System.Drawing.Size(938, 40);
            this.palFileOperation.TabIndex = 3;
            // 
            // LRSignFile
            // 
            this.LRSignFile.BackColor = System.Drawing.Color.White;
            this.LRSignFile.BorderColor = System.Drawing.Color.White;
            this.LRSignFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LRSignFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.LRSignFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRSignFile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LRSignFile.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.sing;
            this.LRSignFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRSignFile.Location = new System.Drawing.Point(307, 1);
            this.LRSignFile.Name = "LRSignFile";
            this.LRSignFile.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.LRSignFile.Radius = 3;
            this.LRSignFile.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.LRSignFile.Size = new System.Drawing.Size(60, 39);
            this.LRSignFile.TabIndex = 4;
            this.LRSignFile.Text = "签章";
            this.LRSignFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LRSignFile.Click += new System.EventHandler(this.LRSignFile_Click);
            // 
            // LRImportFile
            // 
            this.LRImportFile.BackColor = System.Drawing.Color.White;
            this.LRImportFile.BorderColor = System.Drawing.Color.White;
            this.LRImportFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LRImportFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.LRImportFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRImportFile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LRImportFile.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.export;
            this.LRImportFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRImportFile.Location = new System.Drawing.Point(247, 1);
            this.LRImportFile.Name = "LRImportFile";
            this.LRImportFile.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.LRImportFile.Radius = 3;
            this.LRImportFile.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.LRImportFile.Size = new System.Drawing.Size(60, 39);
            this.LRImportFile.TabIndex = 3;
            this.LRImportFile.Text = "导出";
            this.LRImportFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LRImportFile.Click += new System.EventHandler(this.LRImportFile_Click);
            // 
            // LRLookFile
            // 
            this.LRLookFile.BackColor = System.Drawing.Color.White;
            this.LRLookFile.BorderColor = System.Drawing.Color.White;
            this.LRLookFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LRLookFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.LRLookFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRLookFile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LRLookFile.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.lookFile;
            this.LRLookFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRLookFile.Location = new System.Drawing.Point(187, 1);
            this.LRLookFile.Name = "LRLookFile";
            this.LRLookFile.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.LRLookFile.Radius = 3;
            this.LRLookFile.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.LRLookFile.Size = new System.Drawing.Size(60, 39);
            this.LRLookFile.TabIndex = 2;
            this.LRLookFile.Text = "查看";
            this.LRLookFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LRLookFile.Click += new System.EventHandler(this.LRLookFile_Click);
            // 
            // LRDeleFile
            // 
            this.LRDeleFile.BackColor = System.Drawing.Color.White;
            this.LRDeleFile.BorderColor = System.Drawing.Color.White;
            this.LRDeleFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LRDeleFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.LRDeleFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRDeleFile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LRDeleFile.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.delFile;
            this.LRDeleFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRDeleFile.Location = new System.Drawing.Point(102, 1);
            this.LRDeleFile.Name = "LRDeleFile";
            this.LRDeleFile.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.LRDeleFile.Radius = 3;
            this.LRDeleFile.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.LRDeleFile.Size = new System.Drawing.Size(85, 39);
            this.LRDeleFile.TabIndex = 2;
            this.LRDeleFile.Text = "删除文件";
            this.LRDeleFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LRDeleFile.Click += new System.EventHandler(this.LRDeleFile_Click);
            // 
            // LRAddFile
            // 
            this.LRAddFile.BackColor = System.Drawing.Color.White;
            this.LRAddFile.BorderColor = System.Drawing.Color.White;
            this.LRAddFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LRAddFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.LRAddFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRAddFile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LRAddFile.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.addFile;
            this.LRAddFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRAddFile.Location = new System.Drawing.Point(17, 1);
            this.LRAddFile.Name = "LRAddFile";
            this.LRAddFile.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.LRAddFile.Radius = 3;
            this.LRAddFile.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.LRAddFile.Size = new System.Drawing.Size(85, 39);
            this.LRAddFile.TabIndex = 2;
            this.LRAddFile.Text = "添加文件";
            this.LRAddFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LRAddFile.Click += new System.EventHandler(this.LRAddFile_Click);
            // 
            // headerFormatStyle2
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameColor = System.Drawing.Color.Red;
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle2.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.White;
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Pressed = headerStateStyle3;
            // 
            // _ctrlFileUpAndDowm
            // 
            this._ctrlFileUpAndDowm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._ctrlFileUpAndDowm.BackColor = System.Drawing.Color.FromArgb(254, 246, 225);
            this._ctrlFileUpAndDowm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._ctrlFileUpAndDowm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._ctrlFileUpAndDowm.Location = new System.Drawing.Point(209, 190);
            this._ctrlFileUpAndDowm.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this._ctrlFileUpAndDowm.Name = "_ctrlFileUpAndDowm";
            this._ctrlFileUpAndDowm.Size = new System.Drawing.Size(521, 121);
            this._ctrlFileUpAndDowm.TabIndex = 86;
            this._ctrlFileUpAndDowm.Visible = false;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.pictureBox1);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(17, 6);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 106;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(11, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // panLoad
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle3.LineWidth = 1F;
            this.panLoad.BorderRenderStyle = tBorderRenderStyle3;
            this.panLoad.Controls.Add(this.pnlFormLoading);
            this.panLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panLoad.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panLoad.Location = new System.Drawing.Point(349, 220);
            this.panLoad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panLoad.Name = "panLoad";
            this.panLoad.Padding = new System.Windows.Forms.Padding(1);
            this.panLoad.Size = new System.Drawing.Size(240, 60);
            this.panLoad.TabIndex = 109;
            // 
            // CtrlResponseFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panLoad);
            this.Controls.Add(this._ctrlFileUpAndDowm);
            this.Controls.Add(this.palFileList);
            this.Controls.Add(this.palFileOperation);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlResponseFiles";
            this.Size = new System.Drawing.Size(938, 500);
            this.palFileList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvFileInfo)).EndInit();
            this.palFileOperation.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panLoad.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx palFileList;
        private Comm.Controls.VCL.PanelEx palFileOperation;
        private Comm.Controls.VCL.LabelRound LRSignFile;
        private Comm.Controls.VCL.LabelRound LRImportFile;
        private Comm.Controls.VCL.LabelRound LRLookFile;
        private Comm.Controls.VCL.LabelRound LRDeleFile;
        private Comm.Controls.VCL.LabelRound LRAddFile;
        private ObjectListViewEx.OLVColumn colEmpty;
        private ObjectListViewEx.ObjectListView olvFileInfo;
        private ObjectListViewEx.OLVColumn colIndex;
        private ObjectListViewEx.OLVColumn colFileName;
        private ObjectListViewEx.OLVColumn colCreateTime;
        private ObjectListViewEx.OLVColumn colSignatureStatus;
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle2;
        private CtrlFileUpAndDowm _ctrlFileUpAndDowm;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoadingText;
        private Comm.Controls.VCL.PanelEx panLoad;
    }
}
