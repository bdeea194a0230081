namespace WELRITEC.BidFileBuilder.View.Controls
{
    partial class CtrlFactorToSearch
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlFactorToSearch));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.txtSearchFactor = new Comm.Controls.VCL.TextBoxEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.pnlSearch = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.tlvFactor = new ObjectListViewEx.TreeListView();
            this.olvColFactorName = new ObjectListViewEx.OLVColumn();
            this.olvBind = new ObjectListViewEx.OLVColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.txtMemo = new System.Windows.Forms.Label();
            this.panel1 = new Comm.Controls.VCL.PanelEx();
            this.labStandText = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.treeRendererFactor = new ObjectListViewEx.TreeRendererEx();
            this.imgListBind = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvFactor)).BeginInit();
            this.panel3.SuspendLayout();
            this.panelRound1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelEx6.SuspendLayout();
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
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(283, 32);
            this.panelEx1.TabIndex = 0;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx3.Controls.Add(this.panelEx5);
            this.panelEx3.Controls.Add(this.panelEx4);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(283, 32);
            this.panelEx3.TabIndex = 0;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx5.Controls.Add(this.txtSearchFactor);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.Location = new System.Drawing.Point(24, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(259, 32);
            this.panelEx5.TabIndex = 3;
            // 
            // txtSearchFactor
            // 
            this.txtSearchFactor.AllowReturn = false;
            this.txtSearchFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchFactor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(244)))));
            tTextBoxBorderRenderStyle1.ActiveLineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            tTextBoxBorderRenderStyle1.ShowLeftLine = false;
            this.txtSearchFactor.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.txtSearchFactor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchFactor.Location = new System.Drawing.Point(0, 6);
            this.txtSearchFactor.Multiline = true;
            this.txtSearchFactor.Name = "txtSearchFactor";
            this.txtSearchFactor.Size = new System.Drawing.Size(253, 21);
            this.txtSearchFactor.TabIndex = 1;
            this.txtSearchFactor.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtSearchFactor.WordWrap = false;
            this.txtSearchFactor.Enter += new System.EventHandler(this.txtSearchFactor_Enter);
            this.txtSearchFactor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchFactor_KeyDown);
            this.txtSearchFactor.Leave += new System.EventHandler(this.txtSearchFactor_Leave);
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx4.Controls.Add(this.pnlSearch);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(24, 32);
            this.panelEx4.TabIndex = 2;
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(244)))));
            this.pnlSearch.BackgroundImage = global::WELRITEC.BidFileBuilder.Properties.Resources.search;
            this.pnlSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowRightLine = false;
            this.pnlSearch.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSearch.Location = new System.Drawing.Point(3, 6);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(21, 21);
            this.pnlSearch.TabIndex = 1;
            this.pnlSearch.Click += new System.EventHandler(this.pnlSearch_Click);
            // 
            // panelEx2
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx2.Controls.Add(this.tlvFactor);
            this.panelEx2.Controls.Add(this.panel3);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(1, 1);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(283, 462);
            this.panelEx2.TabIndex = 0;
            // 
            // tlvFactor
            // 
            this.tlvFactor.AllColumns.Add(this.olvColFactorName);
            this.tlvFactor.AllColumns.Add(this.olvBind);
            this.tlvFactor.AllowSelectNullItem = false;
            this.tlvFactor.BackColor = System.Drawing.Color.White;
            this.tlvFactor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvFactor.CellEditUseWholeCell = false;
            this.tlvFactor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColFactorName,
            this.olvBind});
            this.tlvFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvFactor.EmptyListMsg = "未找到匹配项";
            this.tlvFactor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvFactor.FullRowSelect = true;
            this.tlvFactor.GridLineStyle.HasBottomLine = false;
            this.tlvFactor.GridLineStyle.HasLeftLine = false;
            this.tlvFactor.GridLineStyle.HasRightLine = false;
            this.tlvFactor.GridLineStyle.HasTopLine = false;
            this.tlvFactor.GridLineStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            this.tlvFactor.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvFactor.HideSelection = false;
            this.tlvFactor.Location = new System.Drawing.Point(0, 0);
            this.tlvFactor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.tlvFactor.Name = "tlvFactor";
            this.tlvFactor.RowHeight = 30;
            this.tlvFactor.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlvFactor.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tlvFactor.ShowGroups = false;
            this.tlvFactor.ShowItemToolTips = true;
            this.tlvFactor.Size = new System.Drawing.Size(283, 325);
            this.tlvFactor.TabIndex = 7;
            this.tlvFactor.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlvFactor.UseCellFormatEvents = true;
            this.tlvFactor.UseCompatibleStateImageBehavior = false;
            this.tlvFactor.View = System.Windows.Forms.View.Details;
            this.tlvFactor.VirtualMode = true;
            this.tlvFactor.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvFactor_CellClick);
            this.tlvFactor.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvFactor_CellOver);
            this.tlvFactor.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.tlvFactor_FormatCell);
            this.tlvFactor.SelectionChanged += new System.EventHandler(this.tlvFactor_SelectionChanged);
            this.tlvFactor.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlvFactor_BeforeSelectedIndexChanged);
            this.tlvFactor.ItemActivate += new System.EventHandler(this.tlvFactor_ItemActivate);
            this.tlvFactor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlvFactor_MouseClick);
            // 
            // olvColFactorName
            // 
            this.olvColFactorName.AspectName = "Name";
            this.olvColFactorName.CellEditUseWholeCell = true;
            this.olvColFactorName.FillsFreeSpace = true;
            this.olvColFactorName.ForeColor = System.Drawing.Color.Black;
            this.olvColFactorName.Width = 200;
            // 
            // olvBind
            // 
            this.olvBind.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelRound1);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 325);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(283, 137);
            this.panel3.TabIndex = 8;
            // 
            // panelRound1
            // 
            this.panelRound1.BorderColor = System.Drawing.Color.White;
            this.panelRound1.BorderLineWidth = 0;
            this.panelRound1.Controls.Add(this.txtMemo);
            this.panelRound1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRound1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelRound1.Location = new System.Drawing.Point(0, 40);
            this.panelRound1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(242)))));
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Bottom;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(283, 97);
            this.panelRound1.TabIndex = 2;
            // 
            // txtMemo
            // 
            this.txtMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMemo.BackColor = System.Drawing.Color.Transparent;
            this.txtMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMemo.Location = new System.Drawing.Point(6, 5);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(271, 86);
            this.txtMemo.TabIndex = 0;
            this.txtMemo.MouseEnter += new System.EventHandler(this.txtMemo_MouseEnter);
            this.txtMemo.MouseLeave += new System.EventHandler(this.txtMemo_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(242)))));
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            this.panel1.BorderRenderStyle = tBorderRenderStyle7;
            this.panel1.Controls.Add(this.labStandText);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(283, 40);
            this.panel1.TabIndex = 1;
            // 
            // labStandText
            // 
            this.labStandText.AutoSize = true;
            this.labStandText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labStandText.Location = new System.Drawing.Point(36, 11);
            this.labStandText.Name = "labStandText";
            this.labStandText.Size = new System.Drawing.Size(129, 20);
            this.labStandText.TabIndex = 1;
            this.labStandText.Text = "当前指标评审标准";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WELRITEC.BidFileBuilder.Properties.Resources.CurrentFactorStandard;
            this.pictureBox1.Location = new System.Drawing.Point(14, 14);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // treeRendererFactor
            // 
            this.treeRendererFactor.FillTwoBackColor = true;
            this.treeRendererFactor.IsShowGlyphs = true;
            this.treeRendererFactor.IsShowLines = false;
            this.treeRendererFactor.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.treeRendererFactor.LittleRectangleWidth = 5;
            this.treeRendererFactor.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererFactor.UseTriangles = false;
            // 
            // imgListBind
            // 
            this.imgListBind.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListBind.ImageStream")));
            this.imgListBind.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListBind.Images.SetKeyName(0, "Bind.png");
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "FactorToSelect.png");
            this.imgList.Images.SetKeyName(1, "FactorToSelect_s.png");
            this.imgList.Images.SetKeyName(2, "NotImportFile.png");
            // 
            // panelEx6
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.Silver;
            tBorderRenderStyle8.LineWidth = 1F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx6.Controls.Add(this.panelEx1);
            this.panelEx6.Controls.Add(this.panelEx2);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx6.Size = new System.Drawing.Size(285, 464);
            this.panelEx6.TabIndex = 9;
            // 
            // CtrlFactorToSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx6);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlFactorToSearch";
            this.Size = new System.Drawing.Size(285, 464);
            this.panelEx1.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvFactor)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panelRound1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelEx6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.TextBoxEx txtSearchFactor;
        private ObjectListViewEx.TreeListView tlvFactor;
        private ObjectListViewEx.OLVColumn olvColFactorName;
        private ObjectListViewEx.TreeRendererEx treeRendererFactor;
        private System.Windows.Forms.ImageList imgListBind;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx pnlSearch;
        private System.Windows.Forms.Panel panel3;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.Label txtMemo;
        private Comm.Controls.VCL.PanelEx panel1;
        private System.Windows.Forms.Label labStandText;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imgList;
        private ObjectListViewEx.OLVColumn olvBind;
        private Comm.Controls.VCL.PanelEx panelEx6;
    }
}
