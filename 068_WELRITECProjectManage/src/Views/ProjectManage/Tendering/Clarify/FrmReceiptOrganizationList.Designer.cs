namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    partial class FrmReceiptOrganizationList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReceiptOrganizationList));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.olvOrganizationList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.btnReturn = new WELRITEC.ProjectManage.UserControls.CtrlRoundLabel();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvOrganizationList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlContent.Controls.Add(this.olvOrganizationList);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(782, 370);
            this.pnlContent.TabIndex = 155;
            // 
            // olvOrganizationList
            // 
            this.olvOrganizationList.AllowSelectNullItem = false;
            this.olvOrganizationList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.olvOrganizationList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvOrganizationList.CellEditUseWholeCell = false;
            this.olvOrganizationList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvOrganizationList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvOrganizationList.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvOrganizationList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.olvOrganizationList.FullRowSelect = true;
            this.olvOrganizationList.GridLineStyle.HasLeftLine = false;
            this.olvOrganizationList.GridLineStyle.HasRightLine = false;
            this.olvOrganizationList.GridLineStyle.HasTopLine = false;
            this.olvOrganizationList.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.olvOrganizationList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvOrganizationList.HeaderMaximumHeight = 40;
            this.olvOrganizationList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvOrganizationList.HeaderWordWrap = true;
            this.olvOrganizationList.HideSelection = false;
            this.olvOrganizationList.Location = new System.Drawing.Point(0, 0);
            this.olvOrganizationList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvOrganizationList.MultiSelect = false;
            this.olvOrganizationList.Name = "olvOrganizationList";
            this.olvOrganizationList.RowHeight = 28;
            this.olvOrganizationList.Scrollable = false;
            this.olvOrganizationList.SelectColumnsOnRightClick = false;
            this.olvOrganizationList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvOrganizationList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvOrganizationList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.olvOrganizationList.ShowGroups = false;
            this.olvOrganizationList.ShowSortIndicators = false;
            this.olvOrganizationList.Size = new System.Drawing.Size(782, 370);
            this.olvOrganizationList.TabIndex = 143;
            this.olvOrganizationList.TabStop = false;
            this.olvOrganizationList.UseAlternatingBackColors = true;
            this.olvOrganizationList.UseCompatibleStateImageBehavior = false;
            this.olvOrganizationList.UseHotItem = true;
            this.olvOrganizationList.View = System.Windows.Forms.View.Details;
            this.olvOrganizationList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvOrganizationList_CellClick);
            this.olvOrganizationList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvOrganizationList_CellOver);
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
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(375, 187);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 156;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlTail.Controls.Add(this.btnReturn);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.ForeColor = System.Drawing.Color.Black;
            this.pnlTail.Location = new System.Drawing.Point(0, 370);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(782, 52);
            this.pnlTail.TabIndex = 157;
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnReturn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(102)))), ((int)(((byte)(219)))));
            this.btnReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(102)))), ((int)(((byte)(219)))));
            this.btnReturn.Location = new System.Drawing.Point(342, 8);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.RoundeStyle = WELRITEC.ProjectManage.UserControls.CtrlRoundLabel.RoundStyle.All;
            this.btnReturn.Size = new System.Drawing.Size(102, 36);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.Text = "返回";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // FrmReceiptOrganizationList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(782, 422);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTail);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmReceiptOrganizationList";
            this.Text = "回执机构列表";
            this.Load += new System.EventHandler(this.FrmReceiptOrganizationList_Load);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvOrganizationList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public Comm.Controls.VCL.PanelEx pnlContent;
        private ObjectListViewEx.ObjectListView olvOrganizationList;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private System.Windows.Forms.PictureBox picLoading;
        public Comm.Controls.VCL.PanelEx pnlTail;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundLabel btnReturn;
    }
}
