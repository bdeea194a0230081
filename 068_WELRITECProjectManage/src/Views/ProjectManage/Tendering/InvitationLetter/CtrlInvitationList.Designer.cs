namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationLetter
{
    partial class CtrlInvitationList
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.btnSelBidder = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.olvPackSupplierList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.olvInviterList = new ObjectListViewEx.ObjectListView();
            this.pnlHead.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackSupplierList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvInviterList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlHead.Controls.Add(this.btnSelBidder);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(455, 42);
            this.pnlHead.TabIndex = 103;
            // 
            // btnSelBidder
            // 
            this.btnSelBidder._ForeColor = System.Drawing.Color.White;
            this.btnSelBidder._Radius = 9;
            this.btnSelBidder._Title = "选择投标人";
            this.btnSelBidder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.btnSelBidder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelBidder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSelBidder.Location = new System.Drawing.Point(16, 5);
            this.btnSelBidder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSelBidder.Name = "btnSelBidder";
            this.btnSelBidder.Size = new System.Drawing.Size(110, 32);
            this.btnSelBidder.TabIndex = 3;
            this.btnSelBidder.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSelBidder_Click_Event);
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlContent.Controls.Add(this.olvPackSupplierList);
            this.pnlContent.Controls.Add(this.olvInviterList);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Location = new System.Drawing.Point(0, 42);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(455, 355);
            this.pnlContent.TabIndex = 104;
            // 
            // olvPackSupplierList
            // 
            this.olvPackSupplierList.AllowSelectNullItem = false;
            this.olvPackSupplierList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(252)))));
            this.olvPackSupplierList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPackSupplierList.CellEditUseWholeCell = false;
            this.olvPackSupplierList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPackSupplierList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPackSupplierList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPackSupplierList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvPackSupplierList.FullRowSelect = true;
            this.olvPackSupplierList.GridLineStyle.HasTopLine = false;
            this.olvPackSupplierList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(230)))), ((int)(((byte)(236)))));
            this.olvPackSupplierList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvPackSupplierList.HeaderMaximumHeight = 40;
            this.olvPackSupplierList.HeaderMinimumHeight = 40;
            this.olvPackSupplierList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPackSupplierList.HeaderWordWrap = true;
            this.olvPackSupplierList.HideSelection = false;
            this.olvPackSupplierList.Location = new System.Drawing.Point(0, 0);
            this.olvPackSupplierList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvPackSupplierList.MultiSelect = false;
            this.olvPackSupplierList.Name = "olvPackSupplierList";
            this.olvPackSupplierList.RowHeight = 40;
            this.olvPackSupplierList.SelectColumnsOnRightClick = false;
            this.olvPackSupplierList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvPackSupplierList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvPackSupplierList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvPackSupplierList.ShowGroups = false;
            this.olvPackSupplierList.ShowSortIndicators = false;
            this.olvPackSupplierList.Size = new System.Drawing.Size(455, 355);
            this.olvPackSupplierList.TabIndex = 144;
            this.olvPackSupplierList.TabStop = false;
            this.olvPackSupplierList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvPackSupplierList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvPackSupplierList.UseAlternatingBackColors = true;
            this.olvPackSupplierList.UseCompatibleStateImageBehavior = false;
            this.olvPackSupplierList.UseHotItem = true;
            this.olvPackSupplierList.View = System.Windows.Forms.View.Details;
            this.olvPackSupplierList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPackSupplierList_CellClick);
            this.olvPackSupplierList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvPackSupplierList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // olvInviterList
            // 
            this.olvInviterList.AllowSelectNullItem = false;
            this.olvInviterList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(252)))));
            this.olvInviterList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvInviterList.CellEditUseWholeCell = false;
            this.olvInviterList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvInviterList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvInviterList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvInviterList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvInviterList.FullRowSelect = true;
            this.olvInviterList.GridLineStyle.HasTopLine = false;
            this.olvInviterList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(230)))), ((int)(((byte)(236)))));
            this.olvInviterList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvInviterList.HeaderMaximumHeight = 40;
            this.olvInviterList.HeaderMinimumHeight = 40;
            this.olvInviterList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvInviterList.HeaderWordWrap = true;
            this.olvInviterList.HideSelection = false;
            this.olvInviterList.Location = new System.Drawing.Point(0, 0);
            this.olvInviterList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvInviterList.MultiSelect = false;
            this.olvInviterList.Name = "olvInviterList";
            this.olvInviterList.RowHeight = 40;
            this.olvInviterList.SelectColumnsOnRightClick = false;
            this.olvInviterList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvInviterList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvInviterList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvInviterList.ShowGroups = false;
            this.olvInviterList.ShowSortIndicators = false;
            this.olvInviterList.Size = new System.Drawing.Size(455, 355);
            this.olvInviterList.TabIndex = 143;
            this.olvInviterList.TabStop = false;
            this.olvInviterList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvInviterList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvInviterList.UseAlternatingBackColors = true;
            this.olvInviterList.UseCompatibleStateImageBehavior = false;
            this.olvInviterList.UseHotItem = true;
            this.olvInviterList.View = System.Windows.Forms.View.Details;
            this.olvInviterList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvInviterList_CellClick);
            this.olvInviterList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvInviterList_CellOver);
            // 
            // CtrlInvitationList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlHead);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlInvitationList";
            this.Size = new System.Drawing.Size(455, 397);
            this.pnlHead.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPackSupplierList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvInviterList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlHead;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSelBidder;
        public Comm.Controls.VCL.PanelEx pnlContent;
        private ObjectListViewEx.ObjectListView olvInviterList;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private ObjectListViewEx.ObjectListView olvPackSupplierList;
    }
}
