namespace WELRITEC.ProjectManage.Views
{
    partial class CtrlBidSection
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBidSection));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.llbReturn = new System.Windows.Forms.LinkLabel();
            this.picReturn = new System.Windows.Forms.PictureBox();
            this.btnDelete = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnNewBatch = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnNew = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.olvPackList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackList)).BeginInit();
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
            this.pnlHead.Controls.Add(this.llbReturn);
            this.pnlHead.Controls.Add(this.picReturn);
            this.pnlHead.Controls.Add(this.btnDelete);
            this.pnlHead.Controls.Add(this.btnNewBatch);
            this.pnlHead.Controls.Add(this.btnNew);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(514, 98);
            this.pnlHead.TabIndex = 90;
            // 
            // llbReturn
            // 
            this.llbReturn.ActiveLinkColor = System.Drawing.Color.FromArgb(17, 108, 201);
            this.llbReturn.AutoSize = true;
            this.llbReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llbReturn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbReturn.LinkColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.llbReturn.Location = new System.Drawing.Point(54, 16);
            this.llbReturn.Name = "llbReturn";
            this.llbReturn.Size = new System.Drawing.Size(121, 20);
            this.llbReturn.TabIndex = 121;
            this.llbReturn.TabStop = true;
            this.llbReturn.Text = "返回设置分包状态";
            this.llbReturn.Click += new System.EventHandler(this.llbReturn_Click);
            // 
            // picReturn
            // 
            this.picReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picReturn.Image = global::WELRITEC.ProjectManage.Properties.Resources.Return;
            this.picReturn.Location = new System.Drawing.Point(26, 15);
            this.picReturn.Name = "picReturn";
            this.picReturn.Size = new System.Drawing.Size(24, 24);
            this.picReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picReturn.TabIndex = 120;
            this.picReturn.TabStop = false;
            this.picReturn.Click += new System.EventHandler(this.llbReturn_Click);
            // 
            // btnDelete
            // 
            this.btnDelete._ForeColor = System.Drawing.Color.White;
            this.btnDelete._Radius = 10;
            this.btnDelete._Title = "删除";
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDelete.Location = new System.Drawing.Point(145, 51);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 35);
            this.btnDelete.TabIndex = 93;
            this.btnDelete.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnDelete_Click_Event);
            // 
            // btnNewBatch
            // 
            this.btnNewBatch._ForeColor = System.Drawing.Color.White;
            this.btnNewBatch._Radius = 12;
            this.btnNewBatch._Title = "批量创建";
            this.btnNewBatch.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnNewBatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewBatch.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnNewBatch.Location = new System.Drawing.Point(376, 51);
            this.btnNewBatch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnNewBatch.Name = "btnNewBatch";
            this.btnNewBatch.Size = new System.Drawing.Size(100, 37);
            this.btnNewBatch.TabIndex = 92;
            this.btnNewBatch.Visible = false;
            // 
            // btnNew
            // 
            this.btnNew._ForeColor = System.Drawing.Color.White;
            this.btnNew._Radius = 10;
            this.btnNew._Title = "创建标段";
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnNew.Location = new System.Drawing.Point(33, 51);
            this.btnNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(100, 35);
            this.btnNew.TabIndex = 91;
            this.btnNew.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnNew_Click_Event);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.picLoading);
            this.panelEx1.Controls.Add(this.olvPackList);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.Location = new System.Drawing.Point(0, 98);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.panelEx1.Size = new System.Drawing.Size(514, 399);
            this.panelEx1.TabIndex = 91;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(241, 184);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 129;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // olvPackList
            // 
            this.olvPackList.AllowSelectNullItem = false;
            this.olvPackList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvPackList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPackList.CellEditUseWholeCell = false;
            this.olvPackList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPackList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPackList.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPackList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvPackList.FullRowSelect = true;
            this.olvPackList.GridLineStyle.HasLeftLine = false;
            this.olvPackList.GridLineStyle.HasRightLine = false;
            this.olvPackList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPackList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvPackList.HeaderMaximumHeight = 40;
            this.olvPackList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPackList.HeaderWordWrap = true;
            this.olvPackList.HideSelection = false;
            this.olvPackList.Location = new System.Drawing.Point(1, 1);
            this.olvPackList.MultiSelect = false;
            this.olvPackList.Name = "olvPackList";
            this.olvPackList.RowHeight = 28;
            this.olvPackList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvPackList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvPackList.ShowGroups = false;
            this.olvPackList.ShowSortIndicators = false;
            this.olvPackList.Size = new System.Drawing.Size(512, 398);
            this.olvPackList.TabIndex = 92;
            this.olvPackList.TabStop = false;
            this.olvPackList.UseAlternatingBackColors = true;
            this.olvPackList.UseCompatibleStateImageBehavior = false;
            this.olvPackList.UseHotItem = true;
            this.olvPackList.View = System.Windows.Forms.View.Details;
            this.olvPackList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPackList_CellClick);
            this.olvPackList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvPackList_CellOver);
            this.olvPackList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvPackList_ItemChecked);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // CtrlBidSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlHead);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlBidSection";
            this.Size = new System.Drawing.Size(514, 497);
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlHead;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnNewBatch;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnNew;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnDelete;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private ObjectListViewEx.ObjectListView olvPackList;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.LinkLabel llbReturn;
        private System.Windows.Forms.PictureBox picReturn;
    }
}
