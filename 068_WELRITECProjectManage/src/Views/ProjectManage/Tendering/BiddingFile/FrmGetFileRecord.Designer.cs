namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BiddingFile
{
    partial class FrmGetFileRecord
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGetFileRecord));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.llbTitle = new System.Windows.Forms.LinkLabel();
            this.picReturn = new System.Windows.Forms.PictureBox();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.olvRecordList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlBuyRecords = new Comm.Controls.VCL.PanelEx();
            this.olvBuyRecords = new ObjectListViewEx.ObjectListView();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.cbPageSize = new System.Windows.Forms.ComboBox();
            this.ctrlPage = new WELRITEC.ProjectManage.UserControls.CtrlPage();
            this.pnlMiddle = new Comm.Controls.VCL.PanelEx();
            this.btnExportPaySuccess = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnExportAll = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.pnlRecordList = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).BeginInit();
            this.panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvRecordList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.pnlBuyRecords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvBuyRecords)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.pnlRecordList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlHead.Controls.Add(this.llbTitle);
            this.pnlHead.Controls.Add(this.picReturn);
            this.pnlHead.Controls.Add(this.panelEx4);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(819, 38);
            this.pnlHead.TabIndex = 1;
            // 
            // llbTitle
            // 
            this.llbTitle.ActiveLinkColor = System.Drawing.Color.Purple;
            this.llbTitle.AutoSize = true;
            this.llbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.llbTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbTitle.LinkColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.llbTitle.Location = new System.Drawing.Point(39, 10);
            this.llbTitle.Name = "llbTitle";
            this.llbTitle.Size = new System.Drawing.Size(104, 17);
            this.llbTitle.TabIndex = 57;
            this.llbTitle.TabStop = true;
            this.llbTitle.Text = "标书获取记录列表";
            this.llbTitle.Click += new System.EventHandler(this.PicReturn_Click);
            // 
            // picReturn
            // 
            this.picReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picReturn.Image = WELRITEC.ProjectManage.Properties.Resources.Return;
            this.picReturn.Location = new System.Drawing.Point(15, 8);
            this.picReturn.Name = "picReturn";
            this.picReturn.Size = new System.Drawing.Size(20, 20);
            this.picReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picReturn.TabIndex = 56;
            this.picReturn.TabStop = false;
            this.picReturn.Click += new System.EventHandler(this.PicReturn_Click);
            // 
            // panelEx4
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx4.Controls.Add(this.textBox1);
            this.panelEx4.Location = new System.Drawing.Point(403, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(200, 31);
            this.panelEx4.TabIndex = 10;
            this.panelEx4.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(3, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(194, 18);
            this.textBox1.TabIndex = 0;
            // 
            // olvRecordList
            // 
            this.olvRecordList.AllowSelectNullItem = false;
            this.olvRecordList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvRecordList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvRecordList.CellEditUseWholeCell = false;
            this.olvRecordList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvRecordList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvRecordList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvRecordList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvRecordList.FullRowSelect = true;
            this.olvRecordList.GridLineStyle.HasBottomLine = false;
            this.olvRecordList.GridLineStyle.HasLeftLine = false;
            this.olvRecordList.GridLineStyle.HasRightLine = false;
            this.olvRecordList.GridLineStyle.HasTopLine = false;
            this.olvRecordList.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.olvRecordList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvRecordList.HeaderMaximumHeight = 40;
            this.olvRecordList.HeaderMinimumHeight = 40;
            this.olvRecordList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvRecordList.HeaderWordWrap = true;
            this.olvRecordList.HideSelection = false;
            this.olvRecordList.Location = new System.Drawing.Point(1, 1);
            this.olvRecordList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvRecordList.MultiSelect = false;
            this.olvRecordList.Name = "olvRecordList";
            this.olvRecordList.RowHeight = 28;
            this.olvRecordList.SelectColumnsOnRightClick = false;
            this.olvRecordList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvRecordList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvRecordList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvRecordList.ShowGroups = false;
            this.olvRecordList.ShowSortIndicators = false;
            this.olvRecordList.Size = new System.Drawing.Size(817, 68);
            this.olvRecordList.TabIndex = 90;
            this.olvRecordList.TabStop = false;
            this.olvRecordList.UseAlternatingBackColors = true;
            this.olvRecordList.UseCompatibleStateImageBehavior = false;
            this.olvRecordList.UseHotItem = true;
            this.olvRecordList.View = System.Windows.Forms.View.Details;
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
            this.picLoading.Image = (System.Drawing.Image)resources.GetObject("picLoading.Image");
            this.picLoading.Location = new System.Drawing.Point(393, 200);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 148;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // panelEx2
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx2.Controls.Add(this.pnlBuyRecords);
            this.panelEx2.Controls.Add(this.pnlTail);
            this.panelEx2.Controls.Add(this.pnlMiddle);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 118);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(819, 314);
            this.panelEx2.TabIndex = 4;
            // 
            // pnlBuyRecords
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlBuyRecords.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlBuyRecords.Controls.Add(this.olvBuyRecords);
            this.pnlBuyRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBuyRecords.Location = new System.Drawing.Point(0, 38);
            this.pnlBuyRecords.Name = "pnlBuyRecords";
            this.pnlBuyRecords.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBuyRecords.Size = new System.Drawing.Size(819, 238);
            this.pnlBuyRecords.TabIndex = 7;
            // 
            // olvBuyRecords
            // 
            this.olvBuyRecords.AllowSelectNullItem = false;
            this.olvBuyRecords.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvBuyRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvBuyRecords.CellEditUseWholeCell = false;
            this.olvBuyRecords.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvBuyRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvBuyRecords.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvBuyRecords.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvBuyRecords.FullRowSelect = true;
            this.olvBuyRecords.GridLineStyle.HasLeftLine = false;
            this.olvBuyRecords.GridLineStyle.HasRightLine = false;
            this.olvBuyRecords.GridLineStyle.HasTopLine = false;
            this.olvBuyRecords.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.olvBuyRecords.HeaderFormatStyle = this.headerFormatStyle;
            this.olvBuyRecords.HeaderMaximumHeight = 40;
            this.olvBuyRecords.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvBuyRecords.HeaderWordWrap = true;
            this.olvBuyRecords.HideSelection = false;
            this.olvBuyRecords.Location = new System.Drawing.Point(1, 1);
            this.olvBuyRecords.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvBuyRecords.MultiSelect = false;
            this.olvBuyRecords.Name = "olvBuyRecords";
            this.olvBuyRecords.RowHeight = 28;
            this.olvBuyRecords.SelectColumnsOnRightClick = false;
            this.olvBuyRecords.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvBuyRecords.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvBuyRecords.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvBuyRecords.ShowGroups = false;
            this.olvBuyRecords.ShowSortIndicators = false;
            this.olvBuyRecords.Size = new System.Drawing.Size(817, 236);
            this.olvBuyRecords.TabIndex = 90;
            this.olvBuyRecords.TabStop = false;
            this.olvBuyRecords.UseAlternatingBackColors = true;
            this.olvBuyRecords.UseCompatibleStateImageBehavior = false;
            this.olvBuyRecords.UseHotItem = true;
            this.olvBuyRecords.View = System.Windows.Forms.View.Details;
            this.olvBuyRecords.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvBuyRecords_CellClick);
            this.olvBuyRecords.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvBuyRecords_CellOver);
            // 
            // pnlTail
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(223, 230, 236);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTail.Controls.Add(this.panelEx10);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.Location = new System.Drawing.Point(0, 276);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(819, 38);
            this.pnlTail.TabIndex = 6;
            // 
            // panelEx10
            // 
            this.panelEx10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.panelEx10.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 1F;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx10.Controls.Add(this.cbPageSize);
            this.panelEx10.Location = new System.Drawing.Point(700, 4);
            this.panelEx10.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(110, 29);
            this.panelEx10.TabIndex = 135;
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPageSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPageSize.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.ItemHeight = 17;
            this.cbPageSize.Location = new System.Drawing.Point(1, 1);
            this.cbPageSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new System.Drawing.Size(108, 25);
            this.cbPageSize.TabIndex = 12;
            this.cbPageSize.SelectedIndexChanged += new System.EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ctrlPage.BackColor = System.Drawing.Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage.Location = new System.Drawing.Point(175, 4);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(468, 31);
            this.ctrlPage.TabIndex = 21;
            this.ctrlPage.EventTurnPage += new WELRITEC.ProjectManage.UserControls.CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // pnlMiddle
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            this.pnlMiddle.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlMiddle.Controls.Add(this.btnExportPaySuccess);
            this.pnlMiddle.Controls.Add(this.btnExportAll);
            this.pnlMiddle.Controls.Add(this.label2);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 0);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(819, 38);
            this.pnlMiddle.TabIndex = 5;
            // 
            // btnExportPaySuccess
            // 
            this.btnExportPaySuccess._ForeColor = System.Drawing.Color.White;
            this.btnExportPaySuccess._Radius = 8;
            this.btnExportPaySuccess._Title = "导出支付成功";
            this.btnExportPaySuccess.BackColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.btnExportPaySuccess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportPaySuccess.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
            this.btnExportPaySuccess.Location = new System.Drawing.Point(215, 5);
            this.btnExportPaySuccess.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnExportPaySuccess.Name = "btnExportPaySuccess";
            this.btnExportPaySuccess.Size = new System.Drawing.Size(100, 28);
            this.btnExportPaySuccess.TabIndex = 11;
            this.btnExportPaySuccess.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnExportPaySuccess_Click_Event);
            // 
            // btnExportAll
            // 
            this.btnExportAll._ForeColor = System.Drawing.Color.White;
            this.btnExportAll._Radius = 8;
            this.btnExportAll._Title = "导出全部";
            this.btnExportAll.BackColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.btnExportAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
            this.btnExportAll.Location = new System.Drawing.Point(126, 5);
            this.btnExportAll.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new System.Drawing.Size(80, 28);
            this.btnExportAll.TabIndex = 11;
            this.btnExportAll.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnExportAll_Click_Event);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(16, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "购买详情信息";
            // 
            // pnlRecordList
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 1F;
            this.pnlRecordList.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlRecordList.Controls.Add(this.olvRecordList);
            this.pnlRecordList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRecordList.Location = new System.Drawing.Point(0, 38);
            this.pnlRecordList.Name = "pnlRecordList";
            this.pnlRecordList.Padding = new System.Windows.Forms.Padding(1);
            this.pnlRecordList.Size = new System.Drawing.Size(819, 70);
            this.pnlRecordList.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 108);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(819, 10);
            this.panel1.TabIndex = 91;
            // 
            // FrmGetFileRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(819, 432);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlRecordList);
            this.Controls.Add(this.pnlHead);
            this.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmGetFileRecord";
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvRecordList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.pnlBuyRecords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvBuyRecords)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.panelEx10.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            this.pnlMiddle.PerformLayout();
            this.pnlRecordList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlHead;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.TextBox textBox1;
        private ObjectListViewEx.ObjectListView olvRecordList;
        private System.Windows.Forms.PictureBox picLoading;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private System.Windows.Forms.PictureBox picReturn;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx pnlRecordList;
        private Comm.Controls.VCL.PanelEx pnlTail;
        private Comm.Controls.VCL.PanelEx pnlMiddle;
        private Comm.Controls.VCL.PanelEx pnlBuyRecords;
        private ObjectListViewEx.ObjectListView olvBuyRecords;
        private System.Windows.Forms.Label label2;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnExportPaySuccess;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnExportAll;
        private WELRITEC.ProjectManage.UserControls.CtrlPage ctrlPage;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private System.Windows.Forms.ComboBox cbPageSize;
        private System.Windows.Forms.LinkLabel llbTitle;
        private System.Windows.Forms.Panel panel1;
    }
}
