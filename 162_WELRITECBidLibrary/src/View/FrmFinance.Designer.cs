namespace WELRITEC.BidLibrary.View
{
    partial class FrmFinance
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFinance));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditor = new System.Windows.Forms.ToolStripButton();
            this.btnRefrence = new System.Windows.Forms.ToolStripButton();
            this.objectListViewF = new ObjectListViewEx.ObjectListView();
            this.columnHeader1 = new ObjectListViewEx.OLVColumn();
            this.clmIsSelect = new ObjectListViewEx.OLVColumn();
            this.clmCompanyName = new ObjectListViewEx.OLVColumn();
            this.Annual = new ObjectListViewEx.OLVColumn();
            this.Total = new ObjectListViewEx.OLVColumn();
            this.Liabilities = new ObjectListViewEx.OLVColumn();
            this.Profit = new ObjectListViewEx.OLVColumn();
            this.Income = new ObjectListViewEx.OLVColumn();
            this.clmMainIncome = new ObjectListViewEx.OLVColumn();
            this.clmMainIncomeProfits = new ObjectListViewEx.OLVColumn();
            this.clmPaidUpCapital = new ObjectListViewEx.OLVColumn();
            this.clmRetainedProfits = new ObjectListViewEx.OLVColumn();
            this.LiabilitiesRate = new ObjectListViewEx.OLVColumn();
            this.clmOperatingMargin = new ObjectListViewEx.OLVColumn();
            this.CurrentAssets = new ObjectListViewEx.OLVColumn();
            this.CurrentLiabilities = new ObjectListViewEx.OLVColumn();
            this.CurrentRate = new ObjectListViewEx.OLVColumn();
            this.clmLook = new ObjectListViewEx.OLVColumn();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewF)).BeginInit();
            this.panelLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbAdd,
            this.tsbRemove,
            this.tsbtnEditor,
            this.btnRefrence});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(897, 33);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip1_Paint);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Enabled = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(11, 30);
            this.toolStripLabel1.Text = " ";
            // 
            // tsbAdd
            // 
            this.tsbAdd.AutoSize = false;
            this.tsbAdd.AutoToolTip = false;
            this.tsbAdd.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tsbAdd.Image = global::WELRITEC.BidLibrary.Properties.Resources.contentadd;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(80, 30);
            this.tsbAdd.Text = "添加";
            this.tsbAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbRemove
            // 
            this.tsbRemove.AutoSize = false;
            this.tsbRemove.AutoToolTip = false;
            this.tsbRemove.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbRemove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tsbRemove.Image = global::WELRITEC.BidLibrary.Properties.Resources.contentdelete;
            this.tsbRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Size = new System.Drawing.Size(80, 30);
            this.tsbRemove.Text = "删除";
            this.tsbRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // tsbtnEditor
            // 
            this.tsbtnEditor.AutoSize = false;
            this.tsbtnEditor.AutoToolTip = false;
            this.tsbtnEditor.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbtnEditor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tsbtnEditor.Image = global::WELRITEC.BidLibrary.Properties.Resources.contentedit;
            this.tsbtnEditor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditor.Name = "tsbtnEditor";
            this.tsbtnEditor.Size = new System.Drawing.Size(80, 30);
            this.tsbtnEditor.Text = "编辑";
            this.tsbtnEditor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnEditor.Click += new System.EventHandler(this.tsbtnEditor_Click);
            // 
            // btnRefrence
            // 
            this.btnRefrence.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRefrence.Image = global::WELRITEC.BidLibrary.Properties.Resources.import;
            this.btnRefrence.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefrence.Name = "btnRefrence";
            this.btnRefrence.Size = new System.Drawing.Size(51, 30);
            this.btnRefrence.Text = "引用";
            this.btnRefrence.Visible = false;
            this.btnRefrence.Click += new System.EventHandler(this.btnRefrence_Click);
            // 
            // objectListViewF
            // 
            this.objectListViewF.AllowSelectNullItem = false;
            this.objectListViewF.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.objectListViewF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListViewF.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.clmIsSelect,
            this.clmCompanyName,
            this.Annual,
            this.Total,
            this.Liabilities,
            this.Profit,
            this.Income,
            this.clmMainIncome,
            this.clmMainIncomeProfits,
            this.clmPaidUpCapital,
            this.clmRetainedProfits,
            this.LiabilitiesRate,
            this.clmOperatingMargin,
            this.CurrentAssets,
            this.CurrentLiabilities,
            this.CurrentRate,
            this.clmLook});
            this.objectListViewF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListViewF.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.objectListViewF.FullRowSelect = true;
            this.objectListViewF.GridLineStyle.HasBottomLine = false;
            this.objectListViewF.GridLineStyle.HasLeftLine = false;
            this.objectListViewF.GridLineStyle.HasRightLine = false;
            this.objectListViewF.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.objectListViewF.HeaderFont = new System.Drawing.Font("微软雅黑", 11F);
            this.objectListViewF.HeaderMaximumHeight = 35;
            this.objectListViewF.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListViewF.HeaderUsesThemes = false;
            this.objectListViewF.HideSelection = false;
            this.objectListViewF.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            this.objectListViewF.HighlightForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            this.objectListViewF.Location = new System.Drawing.Point(0, 33);
            this.objectListViewF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.objectListViewF.Name = "objectListViewF";
            this.objectListViewF.OwnerDraw = true;
            this.objectListViewF.RowHeight = 30;
            this.objectListViewF.ShowGroups = false;
            this.objectListViewF.ShowItemToolTips = true;
            this.objectListViewF.Size = new System.Drawing.Size(897, 445);
            this.objectListViewF.TabIndex = 2;
            this.objectListViewF.UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            this.objectListViewF.UnfocusedHighlightForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            this.objectListViewF.UseAlternatingBackColors = true;
            this.objectListViewF.UseCompatibleStateImageBehavior = false;
            this.objectListViewF.UseCustomSelectionColors = true;
            this.objectListViewF.View = System.Windows.Forms.View.Details;
            this.objectListViewF.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.objectListViewF_CellClick);
            this.objectListViewF.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.objectListViewF_CellOver);
            this.objectListViewF.SubItemChecking += new System.EventHandler<ObjectListViewEx.SubItemCheckingEventArgs>(this.objectListViewCI_SubItemChecking);
            this.objectListViewF.SelectedIndexChanged += new System.EventHandler(this.objectListViewCI_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.CellPadding = null;
            this.columnHeader1.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.MaximumWidth = 0;
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 0;
            // 
            // clmIsSelect
            // 
            this.clmIsSelect.AspectName = "IsSelect";
            this.clmIsSelect.CellPadding = null;
            this.clmIsSelect.CheckBoxes = true;
            this.clmIsSelect.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmIsSelect.MaximumWidth = 0;
            this.clmIsSelect.MinimumWidth = 0;
            this.clmIsSelect.Text = "选择";
            this.clmIsSelect.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmIsSelect.Width = 0;
            // 
            // clmCompanyName
            // 
            this.clmCompanyName.AspectName = "CompanyName";
            this.clmCompanyName.CellPadding = null;
            this.clmCompanyName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCompanyName.Text = "企业名称";
            this.clmCompanyName.Width = 150;
            // 
            // Annual
            // 
            this.Annual.AspectName = "Annual";
            this.Annual.CellPadding = null;
            this.Annual.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Annual.Text = "年度";
            this.Annual.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Annual.Width = 80;
            // 
            // Total
            // 
            this.Total.AspectName = "Total";
            this.Total.CellPadding = null;
            this.Total.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Total.Text = "资产总计（万元）";
            this.Total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Total.Width = 150;
            // 
            // Liabilities
            // 
            this.Liabilities.AspectName = "Liabilities";
            this.Liabilities.CellPadding = null;
            this.Liabilities.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Liabilities.Text = "负债总计（万元）";
            this.Liabilities.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Liabilities.Width = 150;
            // 
            // Profit
            // 
            this.Profit.AspectName = "Profit";
            this.Profit.CellPadding = null;
            this.Profit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Profit.Text = "利润总额（万元）";
            this.Profit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Profit.Width = 150;
            // 
            // Income
            // 
            this.Income.AspectName = "Income";
            this.Income.CellPadding = null;
            this.Income.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Income.Text = "营业收入（万元）";
            this.Income.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Income.Width = 150;
            // 
            // clmMainIncome
            // 
            this.clmMainIncome.AspectName = "MainIncome";
            this.clmMainIncome.CellPadding = null;
            this.clmMainIncome.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmMainIncome.Text = "主营业务收入(万元)";
            this.clmMainIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmMainIncome.Width = 150;
            // 
            // clmMainIncomeProfits
            // 
            this.clmMainIncomeProfits.AspectName = "MainIncomeProfits";
            this.clmMainIncomeProfits.CellPadding = null;
            this.clmMainIncomeProfits.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmMainIncomeProfits.Text = "主营业务利润(万元)";
            this.clmMainIncomeProfits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmMainIncomeProfits.Width = 120;
            // 
            // clmPaidUpCapital
            // 
            this.clmPaidUpCapital.AspectName = "PaidUpCapital";
            this.clmPaidUpCapital.CellPadding = null;
            this.clmPaidUpCapital.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmPaidUpCapital.Text = "实收资本(万元)";
            this.clmPaidUpCapital.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmPaidUpCapital.Width = 150;
            // 
            // clmRetainedProfits
            // 
            this.clmRetainedProfits.AspectName = "RetainedProfits";
            this.clmRetainedProfits.CellPadding = null;
            this.clmRetainedProfits.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmRetainedProfits.Text = "净利润(万元)";
            this.clmRetainedProfits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmRetainedProfits.Width = 150;
            // 
            // LiabilitiesRate
            // 
            this.LiabilitiesRate.AspectName = "LiabilitiesRate";
            this.LiabilitiesRate.CellPadding = null;
            this.LiabilitiesRate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LiabilitiesRate.Text = "资产负债率（%）";
            this.LiabilitiesRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LiabilitiesRate.Width = 150;
            // 
            // clmOperatingMargin
            // 
            this.clmOperatingMargin.AspectName = "OperatingMargin";
            this.clmOperatingMargin.CellPadding = null;
            this.clmOperatingMargin.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmOperatingMargin.Text = "主营业务利润率%";
            this.clmOperatingMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmOperatingMargin.Width = 150;
            // 
            // CurrentAssets
            // 
            this.CurrentAssets.AspectName = "CurrentAssets";
            this.CurrentAssets.CellPadding = null;
            this.CurrentAssets.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CurrentAssets.Text = "流动资产总计（万元）";
            this.CurrentAssets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CurrentAssets.Width = 150;
            // 
            // CurrentLiabilities
            // 
            this.CurrentLiabilities.AspectName = "CurrentLiabilities";
            this.CurrentLiabilities.CellPadding = null;
            this.CurrentLiabilities.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CurrentLiabilities.Text = "流动负债总计（万元）";
            this.CurrentLiabilities.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CurrentLiabilities.Width = 150;
            // 
            // CurrentRate
            // 
            this.CurrentRate.AspectName = "CurrentRate";
            this.CurrentRate.CellPadding = null;
            this.CurrentRate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CurrentRate.Text = "流动比率（%）";
            this.CurrentRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CurrentRate.Width = 150;
            // 
            // clmLook
            // 
            this.clmLook.CellPadding = null;
            this.clmLook.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmLook.Text = "查看详情";
            this.clmLook.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmLook.Width = 80;
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(218, 163);
            this.panelLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(397, 127);
            this.panelLoading.TabIndex = 94;
            this.panelLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(112, 54);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(168, 14);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "正在加载数据，请稍等...";
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // FrmFinance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 478);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.objectListViewF);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmFinance";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "财务报表文件";
            this.Text = "引用财务报告";
            this.Load += new System.EventHandler(this.FrmFinance_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewF)).EndInit();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripButton tsbtnEditor;
        private ObjectListViewEx.ObjectListView objectListViewF;
        private ObjectListViewEx.OLVColumn Annual;
        private ObjectListViewEx.OLVColumn Total;
        private ObjectListViewEx.OLVColumn Liabilities;
        private ObjectListViewEx.OLVColumn Income;
        private ObjectListViewEx.OLVColumn Profit;
        private ObjectListViewEx.OLVColumn LiabilitiesRate;
        private ObjectListViewEx.OLVColumn CurrentAssets;
        private ObjectListViewEx.OLVColumn CurrentLiabilities;
        private ObjectListViewEx.OLVColumn CurrentRate;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private System.Windows.Forms.ToolStripButton btnRefrence;
        private ObjectListViewEx.OLVColumn clmIsSelect;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label lblLoading;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private ObjectListViewEx.OLVColumn clmPaidUpCapital;
        private ObjectListViewEx.OLVColumn clmOperatingMargin;
        private ObjectListViewEx.OLVColumn clmRetainedProfits;
        private ObjectListViewEx.OLVColumn clmLook;
        private ObjectListViewEx.OLVColumn clmMainIncome;
        private ObjectListViewEx.OLVColumn clmCompanyName;
        private ObjectListViewEx.OLVColumn clmMainIncomeProfits;
    }
}
