namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    partial class FrmSelectedSupplierList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.olvSupplierList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.btnExit = new System.Windows.Forms.Button();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSupplierList)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.pnlTail);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelEx1.Padding = new System.Windows.Forms.Padding(10);
            this.panelEx1.Size = new System.Drawing.Size(718, 412);
            // 
            // olvSupplierList
            // 
            this.olvSupplierList.AllowSelectNullItem = false;
            this.olvSupplierList.AlternateRowBackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            this.olvSupplierList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvSupplierList.CellEditUseWholeCell = false;
            this.olvSupplierList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvSupplierList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSupplierList.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvSupplierList.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.olvSupplierList.FullRowSelect = true;
            this.olvSupplierList.GridLineStyle.HasTopLine = false;
            this.olvSupplierList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(223, 230, 236);
            this.olvSupplierList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvSupplierList.HeaderMaximumHeight = 40;
            this.olvSupplierList.HeaderMinimumHeight = 40;
            this.olvSupplierList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvSupplierList.HeaderWordWrap = true;
            this.olvSupplierList.HideSelection = false;
            this.olvSupplierList.Location = new System.Drawing.Point(1, 1);
            this.olvSupplierList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvSupplierList.MultiSelect = false;
            this.olvSupplierList.Name = "olvSupplierList";
            this.olvSupplierList.RowHeight = 40;
            this.olvSupplierList.SelectColumnsOnRightClick = false;
            this.olvSupplierList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvSupplierList.SelectedBackColor = System.Drawing.Color.FromArgb(255, 236, 230);
            this.olvSupplierList.SelectedForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.olvSupplierList.ShowGroups = false;
            this.olvSupplierList.ShowSortIndicators = false;
            this.olvSupplierList.Size = new System.Drawing.Size(696, 352);
            this.olvSupplierList.TabIndex = 144;
            this.olvSupplierList.TabStop = false;
            this.olvSupplierList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(255, 236, 230);
            this.olvSupplierList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.olvSupplierList.UseAlternatingBackColors = true;
            this.olvSupplierList.UseCompatibleStateImageBehavior = false;
            this.olvSupplierList.UseHotItem = true;
            this.olvSupplierList.View = System.Windows.Forms.View.Details;
            this.olvSupplierList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvSupplierList_CellClick);
            this.olvSupplierList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvSupplierList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(226, 231, 238);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(226, 231, 238);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTail.Controls.Add(this.btnExit);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.ForeColor = System.Drawing.Color.Black;
            this.pnlTail.Location = new System.Drawing.Point(10, 364);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(698, 38);
            this.pnlTail.TabIndex = 145;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(83, 133, 188);
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnExit.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnExit.Location = new System.Drawing.Point(607, 5);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 27);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "关闭";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.olvSupplierList);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.ForeColor = System.Drawing.Color.Black;
            this.panelEx2.Location = new System.Drawing.Point(10, 10);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx2.Size = new System.Drawing.Size(698, 354);
            this.panelEx2.TabIndex = 146;
            // 
            // FrmSelectedSupplierList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(720, 444);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximumSize = new System.Drawing.Size(720, 444);
            this.MinimumSize = new System.Drawing.Size(720, 444);
            this.Name = "FrmSelectedSupplierList";
            this.ShowInTaskbar = false;
            this.Text = "已选供应商";
            this.TopMost = true;
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvSupplierList)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ObjectListViewEx.ObjectListView olvSupplierList;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        public Comm.Controls.VCL.PanelEx pnlTail;
        private System.Windows.Forms.Button btnExit;
        public Comm.Controls.VCL.PanelEx panelEx2;
    }
}
