namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    partial class CtrlQuestionList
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlQuestionList));
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.btnReply = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.cbPageSize = new System.Windows.Forms.ComboBox();
            this.ctrlPage = new WELRITEC.ProjectManage.UserControls.CtrlPage();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.olvQuestionList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlHead.SuspendLayout();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvQuestionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlHead.Controls.Add(this.btnReply);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(745, 38);
            this.pnlHead.TabIndex = 148;
            // 
            // btnReply
            // 
            this.btnReply._ForeColor = System.Drawing.Color.White;
            this.btnReply._Radius = 9;
            this.btnReply._Title = "回复";
            this.btnReply.BackColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.btnReply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReply.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnReply.Location = new System.Drawing.Point(20, 3);
            this.btnReply.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnReply.Name = "btnReply";
            this.btnReply.Size = new System.Drawing.Size(88, 32);
            this.btnReply.TabIndex = 3;
            this.btnReply.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnReply_Click_Event);
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlTail.Controls.Add(this.panelEx2);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.ForeColor = System.Drawing.Color.Black;
            this.pnlTail.Location = new System.Drawing.Point(0, 366);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(745, 39);
            this.pnlTail.TabIndex = 150;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx2.Controls.Add(this.cbPageSize);
            this.panelEx2.Location = new System.Drawing.Point(621, 5);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(110, 29);
            this.panelEx2.TabIndex = 136;
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPageSize.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPageSize.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.ItemHeight = 19;
            this.cbPageSize.Location = new System.Drawing.Point(1, 1);
            this.cbPageSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new System.Drawing.Size(108, 27);
            this.cbPageSize.TabIndex = 7;
            this.cbPageSize.SelectedIndexChanged += new System.EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ctrlPage.BackColor = System.Drawing.Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlPage.Location = new System.Drawing.Point(134, 4);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(468, 31);
            this.ctrlPage.TabIndex = 135;
            this.ctrlPage.EventTurnPage += new WELRITEC.ProjectManage.UserControls.CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlContent.Controls.Add(this.olvQuestionList);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Location = new System.Drawing.Point(0, 38);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(745, 328);
            this.pnlContent.TabIndex = 151;
            // 
            // olvQuestionList
            // 
            this.olvQuestionList.AllowSelectNullItem = false;
            this.olvQuestionList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvQuestionList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvQuestionList.CellEditUseWholeCell = false;
            this.olvQuestionList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvQuestionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvQuestionList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvQuestionList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvQuestionList.FullRowSelect = true;
            this.olvQuestionList.GridLineStyle.HasLeftLine = false;
            this.olvQuestionList.GridLineStyle.HasRightLine = false;
            this.olvQuestionList.GridLineStyle.HasTopLine = false;
            this.olvQuestionList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.olvQuestionList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvQuestionList.HeaderMaximumHeight = 40;
            this.olvQuestionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvQuestionList.HeaderWordWrap = true;
            this.olvQuestionList.HideSelection = false;
            this.olvQuestionList.Location = new System.Drawing.Point(1, 1);
            this.olvQuestionList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvQuestionList.MultiSelect = false;
            this.olvQuestionList.Name = "olvQuestionList";
            this.olvQuestionList.RowHeight = 28;
            this.olvQuestionList.Scrollable = false;
            this.olvQuestionList.SelectColumnsOnRightClick = false;
            this.olvQuestionList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvQuestionList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvQuestionList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvQuestionList.ShowGroups = false;
            this.olvQuestionList.ShowSortIndicators = false;
            this.olvQuestionList.Size = new System.Drawing.Size(743, 326);
            this.olvQuestionList.TabIndex = 143;
            this.olvQuestionList.UseAlternatingBackColors = true;
            this.olvQuestionList.UseCompatibleStateImageBehavior = false;
            this.olvQuestionList.UseHotItem = true;
            this.olvQuestionList.View = System.Windows.Forms.View.Details;
            this.olvQuestionList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvQuestionList_CellClick);
            this.olvQuestionList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvQuestionList_CellOver);
            this.olvQuestionList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvQuestionList_ItemChecked);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            headerStateStyle1.ForeColor = System.Drawing.Color.White;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            headerStateStyle2.ForeColor = System.Drawing.Color.White;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(356, 186);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 152;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // CtrlQuestionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTail);
            this.Controls.Add(this.pnlHead);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlQuestionList";
            this.Size = new System.Drawing.Size(745, 405);
            this.pnlHead.ResumeLayout(false);
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvQuestionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlHead;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnReply;
        public Comm.Controls.VCL.PanelEx pnlTail;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.ComboBox cbPageSize;
        private WELRITEC.ProjectManage.UserControls.CtrlPage ctrlPage;
        public Comm.Controls.VCL.PanelEx pnlContent;
        private ObjectListViewEx.ObjectListView olvQuestionList;
        private System.Windows.Forms.PictureBox picLoading;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
    }
}
