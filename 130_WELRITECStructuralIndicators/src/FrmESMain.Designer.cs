namespace WELRITEC.StructuralIndicators
{
    partial class FrmESMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlTips = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.fpnlTool = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCreateSteps = new System.Windows.Forms.Label();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlExPackage = new Comm.Controls.VCL.PanelEx();
            this.pnlPackageBottom = new Comm.Controls.VCL.PanelEx();
            this.tvPackage = new ObjectListViewEx.TreeListView();
            this.colPackageName = new ObjectListViewEx.OLVColumn();
            this.pnlPackageTop = new Comm.Controls.VCL.PanelEx();
            this.lblPackage = new System.Windows.Forms.Label();
            this.treeRendererEx1 = new ObjectListViewEx.TreeRendererEx();
            this.panelEx1.SuspendLayout();
            this.pnlTips.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.fpnlTool.SuspendLayout();
            this.pnlExPackage.SuspendLayout();
            this.pnlPackageBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvPackage)).BeginInit();
            this.pnlPackageTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.pnlTips);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(239, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(10);
            this.panelEx1.Size = new System.Drawing.Size(780, 90);
            this.panelEx1.TabIndex = 0;
            // 
            // pnlTips
            // 
            this.pnlTips.BackColor = System.Drawing.Color.FromArgb(252, 252, 238);
            tBorderRenderStyle2.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            tBorderRenderStyle2.LineWidth = 2F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlTips.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlTips.Controls.Add(this.label1);
            this.pnlTips.Controls.Add(this.pictureBox1);
            this.pnlTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTips.Location = new System.Drawing.Point(10, 10);
            this.pnlTips.Name = "pnlTips";
            this.pnlTips.Padding = new System.Windows.Forms.Padding(2);
            this.pnlTips.Size = new System.Drawing.Size(760, 70);
            this.pnlTips.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(34, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(724, 66);
            this.label1.TabIndex = 1;
            this.label1.Text = "1、点击“创建评标步骤”选择满足当前评标办法的评标步骤，或点击“+”添加评标步骤，也可以点击“更多操作”进行模板操作；\r\n2、点击每一个评标步骤图标可以进行移动、修改或设置评标步骤的规则；\r\n3、当评标步骤进入评审或评审完成时不允许修改或删除，若需要修改请在“评标进度”处将当前评标步骤全部退回。";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.tipsLB;
            this.pictureBox1.Location = new System.Drawing.Point(2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 66);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelEx2
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx2.Controls.Add(this.fpnlTool);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(239, 90);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(780, 21);
            this.panelEx2.TabIndex = 1;
            // 
            // fpnlTool
            // 
            this.fpnlTool.Controls.Add(this.lblCreateSteps);
            this.fpnlTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlTool.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.fpnlTool.Location = new System.Drawing.Point(0, 0);
            this.fpnlTool.Name = "fpnlTool";
            this.fpnlTool.Size = new System.Drawing.Size(780, 21);
            this.fpnlTool.TabIndex = 1;
            // 
            // lblCreateSteps
            // 
            this.lblCreateSteps.AutoSize = true;
            this.lblCreateSteps.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.add;
            this.lblCreateSteps.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCreateSteps.Location = new System.Drawing.Point(685, 0);
            this.lblCreateSteps.Name = "lblCreateSteps";
            this.lblCreateSteps.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblCreateSteps.Size = new System.Drawing.Size(92, 21);
            this.lblCreateSteps.TabIndex = 5;
            this.lblCreateSteps.Text = "   创建评标步骤";
            this.lblCreateSteps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCreateSteps.Click += new System.EventHandler(this.lblCreateSteps_Click);
            // 
            // pnlMain
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(239, 111);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(780, 449);
            this.pnlMain.TabIndex = 2;
            this.pnlMain.SizeChanged += new System.EventHandler(this.PnlMain_SizeChanged);
            // 
            // pnlExPackage
            // 
            this.pnlExPackage.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlExPackage.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlExPackage.Controls.Add(this.pnlPackageBottom);
            this.pnlExPackage.Controls.Add(this.pnlPackageTop);
            this.pnlExPackage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExPackage.Location = new System.Drawing.Point(0, 0);
            this.pnlExPackage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExPackage.Name = "pnlExPackage";
            this.pnlExPackage.Size = new System.Drawing.Size(239, 560);
            this.pnlExPackage.TabIndex = 10;
            // 
            // pnlPackageBottom
            // 
            this.pnlPackageBottom.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlPackageBottom.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlPackageBottom.Controls.Add(this.tvPackage);
            this.pnlPackageBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPackageBottom.Location = new System.Drawing.Point(0, 40);
            this.pnlPackageBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPackageBottom.Name = "pnlPackageBottom";
            this.pnlPackageBottom.Padding = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pnlPackageBottom.Size = new System.Drawing.Size(239, 520);
            this.pnlPackageBottom.TabIndex = 10;
            // 
            // tvPackage
            // 
            this.tvPackage.AllColumns.Add(this.colPackageName);
            this.tvPackage.AllowSelectNullItem = false;
            this.tvPackage.CellEditUseWholeCell = false;
            this.tvPackage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPackageName});
            this.tvPackage.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvPackage.HideSelection = false;
            this.tvPackage.Location = new System.Drawing.Point(0, 1);
            this.tvPackage.Name = "tvPackage";
            this.tvPackage.RowHeight = 40;
            this.tvPackage.ShowGroups = false;
            this.tvPackage.Size = new System.Drawing.Size(238, 519);
            this.tvPackage.TabIndex = 19;
            this.tvPackage.UseCompatibleStateImageBehavior = false;
            this.tvPackage.View = System.Windows.Forms.View.Details;
            this.tvPackage.VirtualMode = true;
            this.tvPackage.SelectedIndexChanged += new System.EventHandler(this.tvPackage_SelectedIndexChanged);
            // 
            // colPackageName
            // 
            this.colPackageName.AspectName = "PackCodeAndPackName";
            this.colPackageName.FillsFreeSpace = true;
            this.colPackageName.ForeColor = System.Drawing.Color.Empty;
            // 
            // pnlPackageTop
            // 
            this.pnlPackageTop.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlPackageTop.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlPackageTop.Controls.Add(this.lblPackage);
            this.pnlPackageTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPackageTop.Location = new System.Drawing.Point(0, 0);
            this.pnlPackageTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPackageTop.Name = "pnlPackageTop";
            this.pnlPackageTop.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.pnlPackageTop.Size = new System.Drawing.Size(239, 40);
            this.pnlPackageTop.TabIndex = 11;
            // 
            // lblPackage
            // 
            this.lblPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPackage.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackage.Location = new System.Drawing.Point(0, 0);
            this.lblPackage.Name = "lblPackage";
            this.lblPackage.Size = new System.Drawing.Size(238, 39);
            this.lblPackage.TabIndex = 3;
            this.lblPackage.Text = "标段名称";
            this.lblPackage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // treeRendererEx1
            // 
            this.treeRendererEx1.FillTwoBackColor = true;
            this.treeRendererEx1.IsShowGlyphs = false;
            this.treeRendererEx1.IsShowLines = false;
            this.treeRendererEx1.LittleRectangleBackColor = System.Drawing.Color.FromArgb(13, 85, 192);
            this.treeRendererEx1.LittleRectangleWidth = 5;
            this.treeRendererEx1.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererEx1.UseTriangles = false;
            // 
            // FrmESMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1019, 560);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlExPackage);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmESMain";
            this.Text = "FrmESMain";
            this.panelEx1.ResumeLayout(false);
            this.pnlTips.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.fpnlTool.ResumeLayout(false);
            this.fpnlTool.PerformLayout();
            this.pnlExPackage.ResumeLayout(false);
            this.pnlPackageBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvPackage)).EndInit();
            this.pnlPackageTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlTips;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel fpnlTool;
        private System.Windows.Forms.Label lblCreateSteps;
        public Comm.Controls.VCL.PanelEx pnlExPackage;
        public Comm.Controls.VCL.PanelEx pnlPackageBottom;
        public ObjectListViewEx.TreeListView tvPackage;
        private ObjectListViewEx.OLVColumn colPackageName;
        public Comm.Controls.VCL.PanelEx pnlPackageTop;
        private System.Windows.Forms.Label lblPackage;
        private ObjectListViewEx.TreeRendererEx treeRendererEx1;
    }
}
