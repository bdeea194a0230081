namespace WELRITEC.BlankPageLibrary.Controls
{
    partial class CtrlBlankPageClean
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlNotFind = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labCheck = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.olvListView = new ObjectListViewEx.ObjectListView();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.colIsDelete = new ObjectListViewEx.OLVColumn();
            this.colShowName = new ObjectListViewEx.OLVColumn();
            this.pnlOp = new System.Windows.Forms.Panel();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.pnlSave = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlTip = new Comm.Controls.VCL.PanelEx();
            this.labStandText = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.panel1.SuspendLayout();
            this.pnlNotFind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvListView)).BeginInit();
            this.pnlOp.SuspendLayout();
            this.pnlSave.SuspendLayout();
            this.pnlTip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlNotFind);
            this.panel1.Controls.Add(this.olvListView);
            this.panel1.Controls.Add(this.pnlOp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(251, 511);
            this.panel1.TabIndex = 8;
            // 
            // pnlNotFind
            // 
            this.pnlNotFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlNotFind.Controls.Add(this.pictureBox1);
            this.pnlNotFind.Controls.Add(this.labCheck);
            this.pnlNotFind.Controls.Add(this.label1);
            this.pnlNotFind.Location = new System.Drawing.Point(23, 185);
            this.pnlNotFind.Name = "pnlNotFind";
            this.pnlNotFind.Size = new System.Drawing.Size(200, 124);
            this.pnlNotFind.TabIndex = 9;
            this.pnlNotFind.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.BlankPageLibrary.Properties.Resources.notfind;
            this.pictureBox1.Location = new System.Drawing.Point(68, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(66, 67);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // labCheck
            // 
            this.labCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labCheck.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labCheck.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.labCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labCheck.Location = new System.Drawing.Point(55, 100);
            this.labCheck.Name = "labCheck";
            this.labCheck.Size = new System.Drawing.Size(92, 25);
            this.labCheck.TabIndex = 1;
            this.labCheck.Text = "重新检查";
            this.labCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labCheck.Click += new System.EventHandler(this.labCheck_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label1.Location = new System.Drawing.Point(4, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 27);
            this.label1.TabIndex = 7;
            this.label1.Text = "当前文档中未发现空白页";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // olvListView
            // 
            this.olvListView.AllColumns.Add(this.olvColumn1);
            this.olvListView.AllColumns.Add(this.colIsDelete);
            this.olvListView.AllColumns.Add(this.colShowName);
            this.olvListView.AllowSelectNullItem = false;
            this.olvListView.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.olvListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvListView.CellEditUseWholeCell = false;
            this.olvListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.colIsDelete,
            this.colShowName});
            this.olvListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvListView.EmptyListMsg = "没有空白页";
            this.olvListView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvListView.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvListView.FullRowSelect = true;
            this.olvListView.GridLineStyle.HasBottomLine = false;
            this.olvListView.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.olvListView.GridLineStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.olvListView.HeaderFont = new System.Drawing.Font("微软雅黑", 11F);
            this.olvListView.HeaderMaximumHeight = 35;
            this.olvListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvListView.HideSelection = false;
            this.olvListView.Location = new System.Drawing.Point(0, 34);
            this.olvListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.olvListView.Name = "olvListView";
            this.olvListView.RowHeight = 30;
            this.olvListView.SelectedBackColor = System.Drawing.Color.FromArgb(233, 243, 251);
            this.olvListView.SelectedForeColor = System.Drawing.Color.FromArgb(93, 154, 248);
            this.olvListView.ShowGroups = false;
            this.olvListView.Size = new System.Drawing.Size(251, 477);
            this.olvListView.TabIndex = 5;
            this.olvListView.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(233, 243, 251);
            this.olvListView.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(93, 154, 248);
            this.olvListView.UseAlternatingBackColors = true;
            this.olvListView.UseCompatibleStateImageBehavior = false;
            this.olvListView.View = System.Windows.Forms.View.Details;
            this.olvListView.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvListView_CellClick);
            // 
            // olvColumn1
            // 
            this.olvColumn1.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn1.MaximumWidth = 0;
            this.olvColumn1.MinimumWidth = 0;
            this.olvColumn1.Width = 0;
            // 
            // colIsDelete
            // 
            this.colIsDelete.AspectName = "IsDelete";
            this.colIsDelete.CheckBoxes = true;
            this.colIsDelete.ForeColor = System.Drawing.Color.Empty;
            this.colIsDelete.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colIsDelete.Text = "是否删除";
            this.colIsDelete.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colIsDelete.Width = 40;
            // 
            // colShowName
            // 
            this.colShowName.AspectName = "ShowName";
            this.colShowName.FillsFreeSpace = true;
            this.colShowName.ForeColor = System.Drawing.Color.Empty;
            this.colShowName.Text = "页数";
            this.colShowName.Width = 100;
            // 
            // pnlOp
            // 
            this.pnlOp.Controls.Add(this.chkAll);
            this.pnlOp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOp.Location = new System.Drawing.Point(0, 0);
            this.pnlOp.Name = "pnlOp";
            this.pnlOp.Size = new System.Drawing.Size(251, 34);
            this.pnlOp.TabIndex = 6;
            this.pnlOp.Visible = false;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(9, 8);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(57, 23);
            this.chkAll.TabIndex = 0;
            this.chkAll.Text = "全选";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // pnlSave
            // 
            this.pnlSave.Controls.Add(this.btnSave);
            this.pnlSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSave.Location = new System.Drawing.Point(0, 555);
            this.pnlSave.Name = "pnlSave";
            this.pnlSave.Size = new System.Drawing.Size(251, 54);
            this.pnlSave.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(43, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(159, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "删除";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlTip
            // 
            this.pnlTip.BackColor = System.Drawing.Color.FromArgb(255, 249, 242);
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(220, 223, 230);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.pnlTip.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTip.Controls.Add(this.labStandText);
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTip.Location = new System.Drawing.Point(0, 0);
            this.pnlTip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Size = new System.Drawing.Size(251, 44);
            this.pnlTip.TabIndex = 9;
            // 
            // labStandText
            // 
            this.labStandText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labStandText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labStandText.ForeColor = System.Drawing.Color.Red;
            this.labStandText.Image = global::WELRITEC.BlankPageLibrary.Properties.Resources.tanhao;
            this.labStandText.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labStandText.Location = new System.Drawing.Point(0, 0);
            this.labStandText.Name = "labStandText";
            this.labStandText.Size = new System.Drawing.Size(251, 44);
            this.labStandText.TabIndex = 1;
            this.labStandText.Text = "     下列页为空白页，请您认真检查并处理以免影响评审！";
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // treeRenderer1
            // 
            this.treeRenderer1.FillTwoBackColor = true;
            this.treeRenderer1.IsShowGlyphs = false;
            this.treeRenderer1.IsShowLines = false;
            this.treeRenderer1.LittleRectangleBackColor = System.Drawing.Color.FromArgb(52, 133, 249);
            this.treeRenderer1.LittleRectangleWidth = 5;
            this.treeRenderer1.Offset = new System.Drawing.Size(3, 0);
            this.treeRenderer1.UseTriangles = false;
            // 
            // CtrlBlankPageClean
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlSave);
            this.Controls.Add(this.pnlTip);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "CtrlBlankPageClean";
            this.Size = new System.Drawing.Size(251, 609);
            this.panel1.ResumeLayout(false);
            this.pnlNotFind.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvListView)).EndInit();
            this.pnlOp.ResumeLayout(false);
            this.pnlOp.PerformLayout();
            this.pnlSave.ResumeLayout(false);
            this.pnlTip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx pnlTip;
        private System.Windows.Forms.Label labStandText;
        private System.Windows.Forms.Panel pnlSave;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.Button btnSave;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private ObjectListViewEx.ObjectListView olvListView;
        private ObjectListViewEx.OLVColumn colIsDelete;
        private ObjectListViewEx.OLVColumn colShowName;
        private System.Windows.Forms.Panel pnlOp;
        private System.Windows.Forms.CheckBox chkAll;
        private ObjectListViewEx.OLVColumn olvColumn1;
        private System.Windows.Forms.Label labCheck;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlNotFind;
    }
}
