namespace WELRITEC.EngineeringBill
{
    partial class FrmImportExcelTableConfig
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportExcelTableConfig));
            this.label1 = new System.Windows.Forms.Label();
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.panelExBodyLeft = new Comm.Controls.VCL.PanelEx();
            this.olvExcelConstract = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.tvExcelNav = new ObjectListViewEx.TreeListView();
            this.olvTableName = new ObjectListViewEx.OLVColumn();
            this.pnlSplit3 = new Comm.Controls.VCL.PanelEx();
            this.olvSheetName = new ObjectListViewEx.OLVColumn();
            this.olvSheetConfig = new ObjectListViewEx.OLVColumn();
            this.olvIsMatch = new ObjectListViewEx.OLVColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlExOperator = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.lblProjectInfo = new System.Windows.Forms.Label();
            this.panelExBody.SuspendLayout();
            this.panelExBodyLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvExcelConstract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvExcelNav)).BeginInit();
            this.pnlExOperator.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(7, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 17);
            this.label1.TabIndex = 89;
            // 
            // panelExBody
            // 
            this.panelExBody.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelExBody.BorderRenderStyle = tBorderRenderStyle1;
            this.panelExBody.Controls.Add(this.panelExBodyLeft);
            this.panelExBody.Controls.Add(this.tvExcelNav);
            this.panelExBody.Controls.Add(this.pnlSplit3);
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Location = new System.Drawing.Point(1, 70);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panelExBody.Size = new System.Drawing.Size(919, 544);
            this.panelExBody.TabIndex = 83;
            // 
            // panelExBodyLeft
            // 
            this.panelExBodyLeft.AutoScroll = true;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelExBodyLeft.BorderRenderStyle = tBorderRenderStyle2;
            this.panelExBodyLeft.Controls.Add(this.olvExcelConstract);
            this.panelExBodyLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBodyLeft.Location = new System.Drawing.Point(232, 0);
            this.panelExBodyLeft.Name = "panelExBodyLeft";
            this.panelExBodyLeft.Padding = new System.Windows.Forms.Padding(1);
            this.panelExBodyLeft.Size = new System.Drawing.Size(672, 544);
            this.panelExBodyLeft.TabIndex = 85;
            // 
            // olvExcelConstract
            // 
            this.olvExcelConstract.AllowSelectNullItem = true;
            this.olvExcelConstract.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.olvExcelConstract.BackColor = System.Drawing.SystemColors.Window;
            this.olvExcelConstract.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvExcelConstract.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvExcelConstract.CellEditEnterChangesRows = true;
            this.olvExcelConstract.CellEditUseWholeCell = false;
            this.olvExcelConstract.CellPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.olvExcelConstract.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvExcelConstract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvExcelConstract.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvExcelConstract.FullRowSelect = true;
            this.olvExcelConstract.GridLineStyle.HasTopLine = false;
            this.olvExcelConstract.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvExcelConstract.HeaderFormatStyle = this.headerFormatStyle1;
            this.olvExcelConstract.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvExcelConstract.Location = new System.Drawing.Point(1, 1);
            this.olvExcelConstract.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.olvExcelConstract.MultiSelect = false;
            this.olvExcelConstract.Name = "olvExcelConstract";
            this.olvExcelConstract.RowHeight = 30;
            this.olvExcelConstract.SelectedBackColor = System.Drawing.Color.LightGray;
            this.olvExcelConstract.SelectedForeColor = System.Drawing.Color.Black;
            this.olvExcelConstract.ShowGroups = false;
            this.olvExcelConstract.ShowHeaderInAllViews = false;
            this.olvExcelConstract.ShowItemToolTips = true;
            this.olvExcelConstract.Size = new System.Drawing.Size(670, 542);
            this.olvExcelConstract.TabIndex = 84;
            this.olvExcelConstract.UseCompatibleStateImageBehavior = false;
            this.olvExcelConstract.UseHotItem = true;
            this.olvExcelConstract.UseHyperlinks = true;
            this.olvExcelConstract.View = System.Windows.Forms.View.Details;
            this.olvExcelConstract.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.olvSheetMatchList_CellEditFinishing);
            this.olvExcelConstract.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.olvSheetMatchList_CellEditStarting);
            this.olvExcelConstract.CellEditValidating += new ObjectListViewEx.CellEditEventHandler(this.olvExcelConstract_CellEditValidating);
            // 
            // headerFormatStyle1
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.Black;
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.Black;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // tvExcelNav
            // 
            this.tvExcelNav.AllowColumnReorder = true;
            this.tvExcelNav.AllowDrop = true;
            this.tvExcelNav.AllowSelectNullItem = false;
            this.tvExcelNav.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvExcelNav.CellEditUseWholeCell = false;
            this.tvExcelNav.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvTableName});
            this.tvExcelNav.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvExcelNav.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tvExcelNav.FullRowSelect = true;
            this.tvExcelNav.GridLineStyle.HasLeftLine = false;
            this.tvExcelNav.GridLineStyle.HasRightLine = false;
            this.tvExcelNav.GridLineStyle.HasTopLine = false;
            this.tvExcelNav.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tvExcelNav.HeaderFormatStyle = this.headerFormatStyle1;
            this.tvExcelNav.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tvExcelNav.HideSelection = false;
            this.tvExcelNav.IsSimpleDragSource = true;
            this.tvExcelNav.IsSimpleDropSink = true;
            this.tvExcelNav.Location = new System.Drawing.Point(1, 0);
            this.tvExcelNav.MultiSelect = false;
            this.tvExcelNav.Name = "tvExcelNav";
            this.tvExcelNav.RowHeight = 40;
            this.tvExcelNav.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(113)))), ((int)(((byte)(223)))));
            this.tvExcelNav.SelectedForeColor = System.Drawing.Color.White;
            this.tvExcelNav.ShowCommandMenuOnRightClick = true;
            this.tvExcelNav.ShowGroups = false;
            this.tvExcelNav.ShowImagesOnSubItems = true;
            this.tvExcelNav.ShowSortIndicators = false;
            this.tvExcelNav.Size = new System.Drawing.Size(231, 544);
            this.tvExcelNav.TabIndex = 91;
            this.tvExcelNav.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(113)))), ((int)(((byte)(223)))));
            this.tvExcelNav.UnfocusedSelectedForeColor = System.Drawing.Color.White;
            this.tvExcelNav.UseCompatibleStateImageBehavior = false;
            this.tvExcelNav.View = System.Windows.Forms.View.Details;
            this.tvExcelNav.VirtualMode = true;
            this.tvExcelNav.SelectedIndexChanged += new System.EventHandler(this.tvExcelNav_SelectedIndexChanged);
            // 
            // olvTableName
            // 
            this.olvTableName.AspectName = "SheetName";
            this.olvTableName.FillsFreeSpace = true;
            this.olvTableName.ForeColor = System.Drawing.Color.Empty;
            this.olvTableName.Groupable = false;
            this.olvTableName.Text = "项目分类";
            this.olvTableName.Width = 208;
            // 
            // pnlSplit3
            // 
            this.pnlSplit3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlSplit3.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlSplit3.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSplit3.Location = new System.Drawing.Point(904, 0);
            this.pnlSplit3.Name = "pnlSplit3";
            this.pnlSplit3.Size = new System.Drawing.Size(14, 544);
            this.pnlSplit3.TabIndex = 90;
            // 
            // olvSheetName
            // 
            this.olvSheetName.AspectName = "SheetName";
            this.olvSheetName.DisplayIndex = 0;
            this.olvSheetName.ForeColor = System.Drawing.Color.Empty;
            this.olvSheetName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSheetName.Text = "工作簿";
            this.olvSheetName.Width = 180;
            // 
            // olvSheetConfig
            // 
            this.olvSheetConfig.AspectName = "MatchName";
            this.olvSheetConfig.DisplayIndex = 1;
            this.olvSheetConfig.FillsFreeSpace = true;
            this.olvSheetConfig.ForeColor = System.Drawing.Color.Empty;
            this.olvSheetConfig.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSheetConfig.Text = "对应表格";
            this.olvSheetConfig.Width = 160;
            // 
            // olvIsMatch
            // 
            this.olvIsMatch.AspectName = "IsMatch";
            this.olvIsMatch.CheckBoxes = true;
            this.olvIsMatch.DisplayIndex = 2;
            this.olvIsMatch.ForeColor = System.Drawing.Color.Empty;
            this.olvIsMatch.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvIsMatch.IsEditable = false;
            this.olvIsMatch.Text = "是否导入";
            this.olvIsMatch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvIsMatch.Width = 100;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(138)))), ((int)(((byte)(226)))));
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(138)))), ((int)(((byte)(226)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(380, 8);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(138)))), ((int)(((byte)(226)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(138)))), ((int)(((byte)(226)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(464, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlExOperator.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlExOperator.Controls.Add(this.btnCancel);
            this.pnlExOperator.Controls.Add(this.btnOK);
            this.pnlExOperator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExOperator.Location = new System.Drawing.Point(1, 614);
            this.pnlExOperator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnlExOperator.Size = new System.Drawing.Size(919, 55);
            this.pnlExOperator.TabIndex = 85;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx3.Controls.Add(this.label2);
            this.panelEx3.Controls.Add(this.lblProjectInfo);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(1, 30);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx3.Size = new System.Drawing.Size(919, 40);
            this.panelEx3.TabIndex = 90;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(169, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(500, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "注意：单元格列序号与列名称，必须与导入的excel文件单元格列保持一致（序号从0开始）。";
            // 
            // lblProjectInfo
            // 
            this.lblProjectInfo.AutoSize = true;
            this.lblProjectInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectInfo.ForeColor = System.Drawing.Color.Black;
            this.lblProjectInfo.Location = new System.Drawing.Point(3, 11);
            this.lblProjectInfo.Name = "lblProjectInfo";
            this.lblProjectInfo.Size = new System.Drawing.Size(139, 17);
            this.lblProjectInfo.TabIndex = 1;
            this.lblProjectInfo.Text = "第二步 设置Excel表格列";
            // 
            // FrmImportExcelTableConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(921, 671);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelExBody);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.pnlExOperator);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmImportExcelTableConfig";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入向导";
            this.Load += new System.EventHandler(this.FrmImportExcelConfig_Load);
            this.panelExBody.ResumeLayout(false);
            this.panelExBodyLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvExcelConstract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvExcelNav)).EndInit();
            this.pnlExOperator.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelExBody;
        private Comm.Controls.VCL.PanelEx panelExBodyLeft;
        public ObjectListViewEx.ObjectListView olvExcelConstract;
        private ObjectListViewEx.OLVColumn olvSheetName;
        private ObjectListViewEx.OLVColumn olvSheetConfig;
        private Comm.Controls.VCL.PanelEx pnlSplit3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private Comm.Controls.VCL.PanelEx pnlExOperator;
        private ObjectListViewEx.OLVColumn olvIsMatch;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label lblProjectInfo;
        public ObjectListViewEx.TreeListView tvExcelNav;
        private ObjectListViewEx.OLVColumn olvTableName;
        private System.Windows.Forms.Label label2;
    }
}
