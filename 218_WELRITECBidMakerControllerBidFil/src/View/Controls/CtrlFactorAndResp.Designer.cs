namespace WELRITEC.BidMakerController.BidFileBuilder.View.Controls
{
    partial class CtrlFactorAndResp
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlFactorAndResp));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctrlButton1 = new WELRITEC.BidFileBaseData.Controls.CtrlButton();
            this.tlvFactor = new ObjectListViewEx.TreeListView();
            this.olvColFactorName = new ObjectListViewEx.OLVColumn();
            this.olvColBind = new ObjectListViewEx.OLVColumn();
            this.olvColDel = new ObjectListViewEx.OLVColumn();
            this.treeRendererFactor = new ObjectListViewEx.TreeRendererEx();
            this.imgListBind = new System.Windows.Forms.ImageList(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.txtMemo = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.labStandText = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ctrlFactorToSearch1 = new CtrlFactorToSearch();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvFactor)).BeginInit();
            this.panel3.SuspendLayout();
            this.panelRound1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctrlButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(347, 51);
            this.panel1.TabIndex = 5;
            // 
            // ctrlButton1
            // 
            this.ctrlButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ctrlButton1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlButton1.BtnText = "绑定评审指标";
            this.ctrlButton1.ButtonEnabled = true;
            this.ctrlButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlButton1.IsCenterBlank = true;
            this.ctrlButton1.IsShowPullDown = false;
            this.ctrlButton1.Location = new System.Drawing.Point(120, 11);
            this.ctrlButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlButton1.Name = "ctrlButton1";
            this.ctrlButton1.Size = new System.Drawing.Size(116, 30);
            this.ctrlButton1.TabIndex = 28;
            this.ctrlButton1.ButtonClick += new System.EventHandler(this.pnlRespFactor_Click);
            // 
            // tlvFactor
            // 
            this.tlvFactor.AllColumns.Add(this.olvColFactorName);
            this.tlvFactor.AllColumns.Add(this.olvColBind);
            this.tlvFactor.AllColumns.Add(this.olvColDel);
            this.tlvFactor.AllowSelectNullItem = false;
            this.tlvFactor.BackColor = System.Drawing.Color.White;
            this.tlvFactor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvFactor.CellEditUseWholeCell = false;
            this.tlvFactor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColFactorName,
            this.olvColBind,
            this.olvColDel});
            this.tlvFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvFactor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvFactor.FullRowSelect = true;
            this.tlvFactor.GridLineStyle.HasBottomLine = false;
            this.tlvFactor.GridLineStyle.HasLeftLine = false;
            this.tlvFactor.GridLineStyle.HasRightLine = false;
            this.tlvFactor.GridLineStyle.HasTopLine = false;
            this.tlvFactor.GridLineStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            this.tlvFactor.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvFactor.HideSelection = false;
            this.tlvFactor.Location = new System.Drawing.Point(0, 51);
            this.tlvFactor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.tlvFactor.Name = "tlvFactor";
            this.tlvFactor.RowHeight = 30;
            this.tlvFactor.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlvFactor.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tlvFactor.ShowGroups = false;
            this.tlvFactor.Size = new System.Drawing.Size(347, 546);
            this.tlvFactor.TabIndex = 6;
            this.tlvFactor.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlvFactor.UseCellFormatEvents = true;
            this.tlvFactor.UseCompatibleStateImageBehavior = false;
            this.tlvFactor.View = System.Windows.Forms.View.Details;
            this.tlvFactor.VirtualMode = true;
            this.tlvFactor.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.tlvFactor_CellEditFinishing);
            this.tlvFactor.CellEditValidating += new ObjectListViewEx.CellEditEventHandler(this.tlvFactor_CellEditValidating);
            this.tlvFactor.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvFactor_CellClick);
            this.tlvFactor.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlvFactor_BeforeSelectedIndexChanged);
            this.tlvFactor.ItemActivate += new System.EventHandler(this.tlvFactor_ItemActivate);
            // 
            // olvColFactorName
            // 
            this.olvColFactorName.AspectName = "Name";
            this.olvColFactorName.CellEditUseWholeCell = true;
            this.olvColFactorName.FillsFreeSpace = true;
            this.olvColFactorName.ForeColor = System.Drawing.Color.Black;
            this.olvColFactorName.Width = 200;
            // 
            // olvColBind
            // 
            this.olvColBind.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            // 
            // olvColDel
            // 
            this.olvColDel.ForeColor = System.Drawing.Color.Empty;
            this.olvColDel.Width = 20;
            // 
            // treeRendererFactor
            // 
            this.treeRendererFactor.FillTwoBackColor = true;
            this.treeRendererFactor.IsShowGlyphs = false;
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
            this.imgList.Images.SetKeyName(0, "Prohibit.png");
            this.imgList.Images.SetKeyName(1, "TreeCategory.png");
            this.imgList.Images.SetKeyName(2, "TopCategory.png");
            this.imgList.Images.SetKeyName(3, "NoBand.png");
            this.imgList.Images.SetKeyName(4, "点.png");
            this.imgList.Images.SetKeyName(5, "Binded.png");
            this.imgList.Images.SetKeyName(6, "Location.png");
            this.imgList.Images.SetKeyName(7, "delBind.png");
            this.imgList.Images.SetKeyName(8, "delBind_s.png");
            this.imgList.Images.SetKeyName(9, "Bind.png");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelRound1);
            this.panel3.Controls.Add(this.panelEx1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 597);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(347, 137);
            this.panel3.TabIndex = 7;
            // 
            // panelRound1
            // 
            this.panelRound1.BorderColor = System.Drawing.Color.White;
            this.panelRound1.BorderLineWidth = 0;
            this.panelRound1.Controls.Add(this.txtMemo);
            this.panelRound1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRound1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelRound1.Location = new System.Drawing.Point(0, 40);
            this.panelRound1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(242)))));
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(347, 97);
            this.panelRound1.TabIndex = 2;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.Color.Transparent;
            this.txtMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMemo.Location = new System.Drawing.Point(6, 4);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(338, 86);
            this.txtMemo.TabIndex = 0;
            this.txtMemo.MouseEnter += new System.EventHandler(this.txtMemo_MouseEnter);
            this.txtMemo.MouseLeave += new System.EventHandler(this.txtMemo_MouseLeave);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(242)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.labStandText);
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(347, 40);
            this.panelEx1.TabIndex = 1;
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
            this.pictureBox1.Image = global::WELRITEC.BidMakerController.BidFileBuilder.Properties.Resources.CurrentFactorStandard;
            this.pictureBox1.Location = new System.Drawing.Point(14, 15);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ctrlFactorToSearch1
            // 
            this.ctrlFactorToSearch1.BackColor = System.Drawing.Color.White;
            this.ctrlFactorToSearch1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlFactorToSearch1.Location = new System.Drawing.Point(31, 43);
            this.ctrlFactorToSearch1.Name = "ctrlFactorToSearch1";
            this.ctrlFactorToSearch1.Size = new System.Drawing.Size(265, 479);
            this.ctrlFactorToSearch1.TabIndex = 8;
            this.ctrlFactorToSearch1.Visible = false;
            this.ctrlFactorToSearch1.VisibleChanged += new System.EventHandler(this.ctrlFactorToSearch1_VisibleChanged);
            // 
            // CtrlFactorAndResp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlFactorToSearch1);
            this.Controls.Add(this.tlvFactor);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlFactorAndResp";
            this.Size = new System.Drawing.Size(347, 734);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvFactor)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panelRound1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ObjectListViewEx.TreeListView tlvFactor;
        private ObjectListViewEx.OLVColumn olvColFactorName;
        private ObjectListViewEx.OLVColumn olvColBind;
        private ObjectListViewEx.TreeRendererEx treeRendererFactor;
        private System.Windows.Forms.ImageList imgListBind;
        private ObjectListViewEx.OLVColumn olvColDel;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Panel panel3;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.Label txtMemo;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label labStandText;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private WELRITEC.BidFileBaseData.Controls.CtrlButton ctrlButton1;
        public CtrlFactorToSearch ctrlFactorToSearch1;
    }
}
