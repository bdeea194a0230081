namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    partial class CtrlBulletinList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBulletinList));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.btnNew = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.cbPageSize = new System.Windows.Forms.ComboBox();
            this.ctrlPage = new WELRITEC.ProjectManage.UserControls.CtrlPage();
            this.pnlBody = new Comm.Controls.VCL.PanelEx();
            this.picLoadingBulletinList = new System.Windows.Forms.PictureBox();
            this.olvBulletinList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlHead.SuspendLayout();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingBulletinList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvBulletinList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlHead.Controls.Add(this.btnNew);
            this.pnlHead.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(747, 42);
            this.pnlHead.TabIndex = 99;
            // 
            // btnNew
            // 
            this.btnNew._ForeColor = System.Drawing.Color.White;
            this.btnNew._Radius = 9;
            this.btnNew._Title = "新增";
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnNew.Location = new System.Drawing.Point(25, 6);
            this.btnNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(90, 32);
            this.btnNew.TabIndex = 2;
            this.btnNew.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnNew_Click_Event);
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlTail.Controls.Add(this.panelEx2);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.ForeColor = System.Drawing.Color.Black;
            this.pnlTail.Location = new System.Drawing.Point(0, 448);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(747, 38);
            this.pnlTail.TabIndex = 106;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx2.Controls.Add(this.cbPageSize);
            this.panelEx2.Location = new System.Drawing.Point(625, 5);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(110, 29);
            this.panelEx2.TabIndex = 136;
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPageSize.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPageSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.ItemHeight = 17;
            this.cbPageSize.Location = new System.Drawing.Point(1, 1);
            this.cbPageSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new System.Drawing.Size(108, 25);
            this.cbPageSize.TabIndex = 7;
            this.cbPageSize.SelectedIndexChanged += new System.EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ctrlPage.BackColor = System.Drawing.Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage.Location = new System.Drawing.Point(124, 4);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(468, 31);
            this.ctrlPage.TabIndex = 135;
            this.ctrlPage.EventTurnPage += new WELRITEC.ProjectManage.UserControls.CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlBody.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlBody.Controls.Add(this.picLoadingBulletinList);
            this.pnlBody.Controls.Add(this.olvBulletinList);
            this.pnlBody.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.ForeColor = System.Drawing.Color.Black;
            this.pnlBody.Location = new System.Drawing.Point(0, 42);
            this.pnlBody.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.pnlBody.Size = new System.Drawing.Size(747, 406);
            this.pnlBody.TabIndex = 108;
            // 
            // picLoadingBulletinList
            // 
            this.picLoadingBulletinList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoadingBulletinList.BackColor = System.Drawing.Color.Transparent;
            this.picLoadingBulletinList.Image = ((System.Drawing.Image)(resources.GetObject("picLoadingBulletinList.Image")));
            this.picLoadingBulletinList.Location = new System.Drawing.Point(357, 187);
            this.picLoadingBulletinList.Name = "picLoadingBulletinList";
            this.picLoadingBulletinList.Size = new System.Drawing.Size(32, 32);
            this.picLoadingBulletinList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoadingBulletinList.TabIndex = 145;
            this.picLoadingBulletinList.TabStop = false;
            this.picLoadingBulletinList.Visible = false;
            // 
            // olvBulletinList
            // 
            this.olvBulletinList.AllowSelectNullItem = false;
            this.olvBulletinList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.olvBulletinList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvBulletinList.CellEditUseWholeCell = false;
            this.olvBulletinList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvBulletinList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvBulletinList.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvBulletinList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.olvBulletinList.FullRowSelect = true;
            this.olvBulletinList.GridLineStyle.HasLeftLine = false;
            this.olvBulletinList.GridLineStyle.HasRightLine = false;
            this.olvBulletinList.GridLineStyle.HasTopLine = false;
            this.olvBulletinList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvBulletinList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvBulletinList.HeaderMaximumHeight = 40;
            this.olvBulletinList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvBulletinList.HeaderWordWrap = true;
            this.olvBulletinList.HideSelection = false;
            this.olvBulletinList.Location = new System.Drawing.Point(1, 1);
            this.olvBulletinList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvBulletinList.MultiSelect = false;
            this.olvBulletinList.Name = "olvBulletinList";
            this.olvBulletinList.RowHeight = 28;
            this.olvBulletinList.Scrollable = false;
            this.olvBulletinList.SelectColumnsOnRightClick = false;
            this.olvBulletinList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvBulletinList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvBulletinList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.olvBulletinList.ShowGroups = false;
            this.olvBulletinList.ShowSortIndicators = false;
            this.olvBulletinList.Size = new System.Drawing.Size(745, 405);
            this.olvBulletinList.TabIndex = 144;
            this.olvBulletinList.TabStop = false;
            this.olvBulletinList.UseAlternatingBackColors = true;
            this.olvBulletinList.UseCompatibleStateImageBehavior = false;
            this.olvBulletinList.UseHotItem = true;
            this.olvBulletinList.View = System.Windows.Forms.View.Details;
            this.olvBulletinList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvBulletinList_CellClick);
            this.olvBulletinList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvBulletinList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.White;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.White;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // CtrlBulletinList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlTail);
            this.Controls.Add(this.pnlHead);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlBulletinList";
            this.Size = new System.Drawing.Size(747, 486);
            this.pnlHead.ResumeLayout(false);
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingBulletinList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvBulletinList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlHead;
        public Comm.Controls.VCL.PanelEx pnlTail;
        public Comm.Controls.VCL.PanelEx pnlBody;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnNew;
        private ObjectListViewEx.ObjectListView olvBulletinList;
        private System.Windows.Forms.PictureBox picLoadingBulletinList;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.ComboBox cbPageSize;
        private WELRITEC.ProjectManage.UserControls.CtrlPage ctrlPage;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
    }
}
