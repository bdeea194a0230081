namespace WELRITEC.ProjectManage.Views
{
    partial class CtrlMaterial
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlMaterial));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.btnImportTemplate = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnAddMaterial = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnDownloadTemplate = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.olvMaterial = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.cbPageSize = new System.Windows.Forms.ComboBox();
            this.ctrlPage = new WELRITEC.ProjectManage.UserControls.CtrlPage();
            this.pnlHead.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvMaterial)).BeginInit();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlHead.Controls.Add(this.btnImportTemplate);
            this.pnlHead.Controls.Add(this.btnAddMaterial);
            this.pnlHead.Controls.Add(this.btnDownloadTemplate);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(738, 61);
            this.pnlHead.TabIndex = 89;
            // 
            // btnImportTemplate
            // 
            this.btnImportTemplate._ForeColor = System.Drawing.Color.White;
            this.btnImportTemplate._Radius = 10;
            this.btnImportTemplate._Title = "模板上传";
            this.btnImportTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnImportTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportTemplate.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnImportTemplate.Location = new System.Drawing.Point(276, 12);
            this.btnImportTemplate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnImportTemplate.Name = "btnImportTemplate";
            this.btnImportTemplate.Size = new System.Drawing.Size(100, 35);
            this.btnImportTemplate.TabIndex = 92;
            this.btnImportTemplate.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnImportTemplate_Click_Event);
            // 
            // btnAddMaterial
            // 
            this.btnAddMaterial._ForeColor = System.Drawing.Color.White;
            this.btnAddMaterial._Radius = 10;
            this.btnAddMaterial._Title = "增加物料信息";
            this.btnAddMaterial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnAddMaterial.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddMaterial.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnAddMaterial.Location = new System.Drawing.Point(31, 12);
            this.btnAddMaterial.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnAddMaterial.Name = "btnAddMaterial";
            this.btnAddMaterial.Size = new System.Drawing.Size(125, 35);
            this.btnAddMaterial.TabIndex = 90;
            this.btnAddMaterial.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnAddMaterial_Click_Event);
            // 
            // btnDownloadTemplate
            // 
            this.btnDownloadTemplate._ForeColor = System.Drawing.Color.White;
            this.btnDownloadTemplate._Radius = 10;
            this.btnDownloadTemplate._Title = "下载模板";
            this.btnDownloadTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnDownloadTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownloadTemplate.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDownloadTemplate.Location = new System.Drawing.Point(166, 12);
            this.btnDownloadTemplate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnDownloadTemplate.Name = "btnDownloadTemplate";
            this.btnDownloadTemplate.Size = new System.Drawing.Size(100, 35);
            this.btnDownloadTemplate.TabIndex = 91;
            this.btnDownloadTemplate.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnDownloadTemplate_Click_Event);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.Location = new System.Drawing.Point(0, 61);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(738, 453);
            this.panelEx1.TabIndex = 90;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx2.Controls.Add(this.picLoading);
            this.panelEx2.Controls.Add(this.olvMaterial);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.panelEx2.Size = new System.Drawing.Size(738, 413);
            this.panelEx2.TabIndex = 93;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(353, 191);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 127;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // olvMaterial
            // 
            this.olvMaterial.AllowSelectNullItem = false;
            this.olvMaterial.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.olvMaterial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvMaterial.CellEditUseWholeCell = false;
            this.olvMaterial.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvMaterial.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvMaterial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.olvMaterial.FullRowSelect = true;
            this.olvMaterial.GridLineStyle.HasLeftLine = false;
            this.olvMaterial.GridLineStyle.HasRightLine = false;
            this.olvMaterial.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvMaterial.HeaderFormatStyle = this.headerFormatStyle;
            this.olvMaterial.HeaderMaximumHeight = 40;
            this.olvMaterial.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvMaterial.HeaderWordWrap = true;
            this.olvMaterial.HideSelection = false;
            this.olvMaterial.Location = new System.Drawing.Point(1, 1);
            this.olvMaterial.MultiSelect = false;
            this.olvMaterial.Name = "olvMaterial";
            this.olvMaterial.RowHeight = 28;
            this.olvMaterial.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvMaterial.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.olvMaterial.ShowGroups = false;
            this.olvMaterial.ShowSortIndicators = false;
            this.olvMaterial.Size = new System.Drawing.Size(736, 412);
            this.olvMaterial.TabIndex = 92;
            this.olvMaterial.TabStop = false;
            this.olvMaterial.UseAlternatingBackColors = true;
            this.olvMaterial.UseCompatibleStateImageBehavior = false;
            this.olvMaterial.UseHotItem = true;
            this.olvMaterial.View = System.Windows.Forms.View.Details;
            this.olvMaterial.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvMaterial_CellClick);
            this.olvMaterial.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvMaterial_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // panelEx4
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx4.Controls.Add(this.panelEx3);
            this.panelEx4.Controls.Add(this.ctrlPage);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx4.Location = new System.Drawing.Point(0, 413);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(738, 40);
            this.panelEx4.TabIndex = 96;
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx3.Controls.Add(this.cbPageSize);
            this.panelEx3.Location = new System.Drawing.Point(607, 5);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(110, 29);
            this.panelEx3.TabIndex = 135;
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPageSize.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPageSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.ItemHeight = 17;
            this.cbPageSize.Location = new System.Drawing.Point(1, 1);
            this.cbPageSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new System.Drawing.Size(108, 25);
            this.cbPageSize.TabIndex = 7;
            this.cbPageSize.SelectedIndexChanged += new System.EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlPage.BackColor = System.Drawing.Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage.Location = new System.Drawing.Point(141, 7);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 20;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(456, 26);
            this.ctrlPage.TabIndex = 11;
            this.ctrlPage.EventTurnPage += new WELRITEC.ProjectManage.UserControls.CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // CtrlMaterial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlHead);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlMaterial";
            this.Size = new System.Drawing.Size(738, 514);
            this.pnlHead.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvMaterial)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Comm.Controls.VCL.PanelEx pnlHead;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnAddMaterial;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnDownloadTemplate;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnImportTemplate;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private ObjectListViewEx.ObjectListView olvMaterial;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.PictureBox picLoading;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private WELRITEC.ProjectManage.UserControls.CtrlPage ctrlPage;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.ComboBox cbPageSize;
    }
}
