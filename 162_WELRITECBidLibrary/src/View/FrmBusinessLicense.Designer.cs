namespace WELRITEC.BidLibrary.View
{
    partial class FrmBusinessLicense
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBusinessLicense));
            this.objectListViewF = new ObjectListViewEx.ObjectListView();
            this.columnHeader1 = new ObjectListViewEx.OLVColumn();
            this.clmIsSelect = new ObjectListViewEx.OLVColumn();
            this.clmRegisterNumber = new ObjectListViewEx.OLVColumn();
            this.clmCompanyName = new ObjectListViewEx.OLVColumn();
            this.clmCompanyType = new ObjectListViewEx.OLVColumn();
            this.clmCompanyAddress = new ObjectListViewEx.OLVColumn();
            this.clmLegalRepresentative = new ObjectListViewEx.OLVColumn();
            this.clmRegisterCapital = new ObjectListViewEx.OLVColumn();
            this.clmLook = new ObjectListViewEx.OLVColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditor = new System.Windows.Forms.ToolStripButton();
            this.tsbtnView = new System.Windows.Forms.ToolStripButton();
            this.btnRefrence = new System.Windows.Forms.ToolStripButton();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewF)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panelLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // objectListViewF
            // 
            this.objectListViewF.AllowSelectNullItem = false;
            this.objectListViewF.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.objectListViewF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListViewF.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.clmIsSelect,
            this.clmRegisterNumber,
            this.clmCompanyName,
            this.clmCompanyType,
            this.clmCompanyAddress,
            this.clmLegalRepresentative,
            this.clmRegisterCapital,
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
            this.objectListViewF.Size = new System.Drawing.Size(897, 412);
            this.objectListViewF.TabIndex = 4;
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
            this.columnHeader1.MaximumWidth = 0;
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
            // clmRegisterNumber
            // 
            this.clmRegisterNumber.AspectName = "RegisterNumber";
            this.clmRegisterNumber.CellPadding = null;
            this.clmRegisterNumber.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmRegisterNumber.Text = "统一社会信用代码";
            this.clmRegisterNumber.Width = 150;
            // 
            // clmCompanyName
            // 
            this.clmCompanyName.AspectName = "CompanyName";
            this.clmCompanyName.CellPadding = null;
            this.clmCompanyName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCompanyName.Text = "名称";
            this.clmCompanyName.Width = 150;
            // 
            // clmCompanyType
            // 
            this.clmCompanyType.AspectName = "CompanyType";
            this.clmCompanyType.CellPadding = null;
            this.clmCompanyType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmCompanyType.MaximumWidth = 0;
            this.clmCompanyType.MinimumWidth = 0;
            this.clmCompanyType.Text = "类型";
            this.clmCompanyType.Width = 0;
            // 
            // clmCompanyAddress
            // 
            this.clmCompanyAddress.AspectName = "CompanyAddress";
            this.clmCompanyAddress.CellPadding = null;
            this.clmCompanyAddress.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmCompanyAddress.Text = "住所";
            this.clmCompanyAddress.Width = 150;
            // 
            // clmLegalRepresentative
            // 
            this.clmLegalRepresentative.AspectName = "LegalRepresentative";
            this.clmLegalRepresentative.CellPadding = null;
            this.clmLegalRepresentative.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmLegalRepresentative.Text = "法人代表";
            this.clmLegalRepresentative.Width = 150;
            // 
            // clmRegisterCapital
            // 
            this.clmRegisterCapital.AspectName = "RegisterCapital";
            this.clmRegisterCapital.CellPadding = null;
            this.clmRegisterCapital.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmRegisterCapital.Text = "注册资金（万元）";
            this.clmRegisterCapital.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmRegisterCapital.Width = 150;
            // 
            // clmLook
            // 
            this.clmLook.CellPadding = null;
            this.clmLook.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmLook.Text = "查看详情";
            this.clmLook.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmLook.Width = 80;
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
            this.tsbtnView,
            this.btnRefrence});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(897, 33);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip1_Paint);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Enabled = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(12, 30);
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
            // tsbtnView
            // 
            this.tsbtnView.AutoSize = false;
            this.tsbtnView.AutoToolTip = false;
            this.tsbtnView.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbtnView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tsbtnView.Image = global::WELRITEC.BidLibrary.Properties.Resources.contentlook;
            this.tsbtnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnView.Name = "tsbtnView";
            this.tsbtnView.Size = new System.Drawing.Size(80, 30);
            this.tsbtnView.Text = "查看";
            this.tsbtnView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnView.Visible = false;
            this.tsbtnView.Click += new System.EventHandler(this.tsbtnView_Click);
            // 
            // btnRefrence
            // 
            this.btnRefrence.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRefrence.Image = global::WELRITEC.BidLibrary.Properties.Resources.import;
            this.btnRefrence.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefrence.Name = "btnRefrence";
            this.btnRefrence.Size = new System.Drawing.Size(52, 30);
            this.btnRefrence.Text = "引用";
            this.btnRefrence.Visible = false;
            this.btnRefrence.Click += new System.EventHandler(this.btnRefrence_Click);
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(315, 180);
            this.panelLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(397, 127);
            this.panelLoading.TabIndex = 93;
            this.panelLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(93, 54);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(158, 20);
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
            // FrmBusinessLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 445);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.objectListViewF);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmBusinessLicense";
            this.ShowInTaskbar = false;
            this.Text = "营业执照";
            this.Load += new System.EventHandler(this.FrmBusinessLicense_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewF)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private ObjectListViewEx.ObjectListView objectListViewF;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private ObjectListViewEx.OLVColumn clmRegisterNumber;
        private ObjectListViewEx.OLVColumn clmCompanyName;
        private ObjectListViewEx.OLVColumn clmCompanyType;
        private ObjectListViewEx.OLVColumn clmCompanyAddress;
        private ObjectListViewEx.OLVColumn clmLegalRepresentative;
        private ObjectListViewEx.OLVColumn clmRegisterCapital;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripButton tsbtnEditor;
        private System.Windows.Forms.ToolStripButton tsbtnView;
        private System.Windows.Forms.ToolStripButton btnRefrence;
        private ObjectListViewEx.OLVColumn clmIsSelect;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label lblLoading;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private ObjectListViewEx.OLVColumn clmLook;
    }
}
