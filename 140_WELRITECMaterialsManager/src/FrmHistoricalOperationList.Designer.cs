namespace WELRITEC.MaterialsManager
{
    partial class FrmHistoricalOperationList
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlDownloading = new System.Windows.Forms.Panel();
            this.lblUploadMessage = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.olvRecords = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlPage = new WELRITEC.MaterialsManager.Controls.CtrlPage();
            this.panelEx1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlDownloading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvRecords)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.pnlMain);
            this.panelEx1.Controls.Add(this.pnlTail);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 30);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(648, 368);
            this.panelEx1.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Controls.Add(this.pnlDownloading);
            this.pnlMain.Controls.Add(this.olvRecords);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlMain.Size = new System.Drawing.Size(648, 328);
            this.pnlMain.TabIndex = 2;
            // 
            // pnlDownloading
            // 
            this.pnlDownloading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlDownloading.Controls.Add(this.lblUploadMessage);
            this.pnlDownloading.Controls.Add(this.progressBarDownLoad);
            this.pnlDownloading.Location = new System.Drawing.Point(94, 96);
            this.pnlDownloading.Name = "pnlDownloading";
            this.pnlDownloading.Size = new System.Drawing.Size(460, 137);
            this.pnlDownloading.TabIndex = 89;
            this.pnlDownloading.Visible = false;
            // 
            // lblUploadMessage
            // 
            this.lblUploadMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadMessage.AutoEllipsis = true;
            this.lblUploadMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadMessage.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadMessage.ForeColor = System.Drawing.Color.White;
            this.lblUploadMessage.Location = new System.Drawing.Point(21, 47);
            this.lblUploadMessage.Name = "lblUploadMessage";
            this.lblUploadMessage.Size = new System.Drawing.Size(412, 14);
            this.lblUploadMessage.TabIndex = 23;
            this.lblUploadMessage.Text = "正在下载文件...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // olvRecords
            // 
            this.olvRecords.AllowSelectNullItem = true;
            this.olvRecords.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.olvRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvRecords.CellEditUseWholeCell = false;
            this.olvRecords.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvRecords.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvRecords.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvRecords.FullRowSelect = true;
            this.olvRecords.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvRecords.HeaderFormatStyle = this.headerFormatStyle;
            this.olvRecords.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvRecords.HideSelection = false;
            this.olvRecords.Location = new System.Drawing.Point(0, 1);
            this.olvRecords.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.olvRecords.MultiSelect = false;
            this.olvRecords.Name = "olvRecords";
            this.olvRecords.RowHeight = 30;
            this.olvRecords.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvRecords.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvRecords.ShowGroups = false;
            this.olvRecords.ShowSortIndicators = false;
            this.olvRecords.Size = new System.Drawing.Size(648, 326);
            this.olvRecords.TabIndex = 88;
            this.olvRecords.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.olvRecords.UseAlternatingBackColors = true;
            this.olvRecords.UseCompatibleStateImageBehavior = false;
            this.olvRecords.View = System.Windows.Forms.View.Details;
            this.olvRecords.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvRecords_CellClick);
            this.olvRecords.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvRecords_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Controls.Add(this.label1);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.Location = new System.Drawing.Point(0, 328);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(648, 40);
            this.pnlTail.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(576, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 17);
            this.label1.TabIndex = 26;
            this.label1.Text = "10条/页";
            // 
            // ctrlPage
            // 
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Location = new System.Drawing.Point(114, 6);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 20;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(421, 29);
            this.ctrlPage.TabIndex = 27;
            this.ctrlPage.EventTurnPage += new WELRITEC.MaterialsManager.Controls.CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // FrmHistoricalOperationList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 400);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHistoricalOperationList";
            this.Radius = 1;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "历史操作列表";
            this.TopMost = true;
            this.panelEx1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlDownloading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvRecords)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.pnlTail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlTail;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private ObjectListViewEx.ObjectListView olvRecords;
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlDownloading;
        private System.Windows.Forms.Label lblUploadMessage;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private WELRITEC.MaterialsManager.Controls.CtrlPage ctrlPage;
    }
}
