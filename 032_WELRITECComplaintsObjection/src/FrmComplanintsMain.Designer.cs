namespace WELRITEC.ComplaintsObjection
{
    partial class FrmComplanintsMain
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmComplanintsMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBackGround = new Comm.Controls.VCL.PanelEx();
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.objectListView1 = new ObjectListViewEx.ObjectListView();
            this.olcNo = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.olcTitle = new ObjectListViewEx.OLVColumn();
            this.olcTheTime = new ObjectListViewEx.OLVColumn();
            this.olcTypeProblem = new ObjectListViewEx.OLVColumn();
            this.olcState = new ObjectListViewEx.OLVColumn();
            this.olcOperation = new ObjectListViewEx.OLVColumn();
            this.olvolcOperation1 = new ObjectListViewEx.OLVColumn();
            this.pnlTopRef = new Comm.Controls.VCL.PanelEx();
            this.lblRefresh = new Comm.Controls.VCL.LabelRound();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelRight = new Comm.Controls.VCL.PanelEx();
            this.lblQuestions = new Comm.Controls.VCL.LabelRound();
            this.pnlBackGround.SuspendLayout();
            this.pnlPage1.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
            this.pnlTopRef.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackGround
            // 
            this.pnlBackGround.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlBackGround.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackGround.Controls.Add(this.pnlPage1);
            this.pnlBackGround.Controls.Add(this.pnlFormLoading);
            this.pnlBackGround.Controls.Add(this.pnlNoData);
            this.pnlBackGround.Controls.Add(this.pnlMain);
            this.pnlBackGround.Controls.Add(this.pnlTopRef);
            this.pnlBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGround.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGround.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBackGround.Name = "pnlBackGround";
            this.pnlBackGround.Size = new System.Drawing.Size(1150, 850);
            this.pnlBackGround.TabIndex = 103;
            this.pnlBackGround.SizeChanged += new System.EventHandler(this.pnlBackGround_SizeChanged);
            // 
            // pnlPage1
            // 
            this.pnlPage1.Controls.Add(this.ctrlPaging);
            this.pnlPage1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPage1.Location = new System.Drawing.Point(0, 813);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new System.Drawing.Size(1150, 37);
            this.pnlPage1.TabIndex = 108;
            this.pnlPage1.Visible = false;
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.White;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(886, 6);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(256, 25);
            this.ctrlPaging.TabIndex = 0;
            this.ctrlPaging.SizeChanged += new System.EventHandler(this.ctrlPaging1_SizeChanged);
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Controls.Add(this.pictureBox3);
            this.pnlFormLoading.Controls.Add(this.label4);
            this.pnlFormLoading.Location = new System.Drawing.Point(473, 401);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 106;
            this.pnlFormLoading.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(105, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 25;
            this.label3.Text = "重新加载";
            this.label3.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::WELRITEC.ComplaintsObjection.Properties.Resources.loading;
            this.pictureBox3.Location = new System.Drawing.Point(11, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(49, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 20);
            this.label4.TabIndex = 23;
            this.label4.Text = "加载数据中...";
            // 
            // pnlNoData
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlNoData.Controls.Add(this.pictureBox4);
            this.pnlNoData.Controls.Add(this.label5);
            this.pnlNoData.Location = new System.Drawing.Point(475, 367);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlNoData.TabIndex = 104;
            this.pnlNoData.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::WELRITEC.ComplaintsObjection.Properties.Resources.NoData;
            this.pictureBox4.Location = new System.Drawing.Point(66, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(68, 68);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.Location = new System.Drawing.Point(72, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "没有数据!";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineWidth = 0F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMain.Controls.Add(this.objectListView1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1150, 810);
            this.pnlMain.TabIndex = 107;
            // 
            // objectListView1
            // 
            this.objectListView1.AllColumns.Add(this.olcNo);
            this.objectListView1.AllColumns.Add(this.olcTitle);
            this.objectListView1.AllColumns.Add(this.olcTheTime);
            this.objectListView1.AllColumns.Add(this.olcTypeProblem);
            this.objectListView1.AllColumns.Add(this.olcState);
            this.objectListView1.AllColumns.Add(this.olcOperation);
            this.objectListView1.AllColumns.Add(this.olvolcOperation1);
            this.objectListView1.AllowSelectNullItem = false;
            this.objectListView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListView1.CellEditUseWholeCell = false;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcNo,
            this.olcTitle,
            this.olcTheTime,
            this.olcTypeProblem,
            this.olcState,
            this.olcOperation,
            this.olvolcOperation1});
            this.objectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListView1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.objectListView1.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.objectListView1.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.objectListView1.HeaderFormatStyle = this.headerFormatStyle1;
            this.objectListView1.HeaderMaximumHeight = 30;
            this.objectListView1.HeaderMinimumHeight = 30;
            this.objectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListView1.HeaderWordWrap = true;
            this.objectListView1.HideSelection = false;
            this.objectListView1.Location = new System.Drawing.Point(0, 786);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.RowHeight = 30;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.Size = new System.Drawing.Size(1150, 24);
            this.objectListView1.TabIndex = 0;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.UseHyperlinks = true;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.objectListView1.Visible = false;
            // 
            // olcNo
            // 
            this.olcNo.AspectName = "SortNo";
            this.olcNo.ForeColor = System.Drawing.Color.Empty;
            this.olcNo.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olcNo.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olcNo.HeaderFormatStyle = this.headerFormatStyle1;
            this.olcNo.Text = "序号";
            this.olcNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olcNo.Width = 67;
            // 
            // headerFormatStyle1
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(247, 246, 249);
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle1.FrameColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(247, 246, 249);
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.headerFormatStyle1.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.FromArgb(247, 246, 249);
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle3.FrameColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // olcTitle
            // 
            this.olcTitle.AspectName = "Title";
            this.olcTitle.ForeColor = System.Drawing.Color.Empty;
            this.olcTitle.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olcTitle.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olcTitle.HeaderFormatStyle = this.headerFormatStyle1;
            this.olcTitle.Text = "标题";
            this.olcTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olcTitle.Width = 466;
            // 
            // olcTheTime
            // 
            this.olcTheTime.AspectName = "CreateTime";
            this.olcTheTime.ForeColor = System.Drawing.Color.Empty;
            this.olcTheTime.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olcTheTime.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olcTheTime.HeaderFormatStyle = this.headerFormatStyle1;
            this.olcTheTime.Text = "提出时间";
            this.olcTheTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olcTheTime.Width = 196;
            // 
            // olcTypeProblem
            // 
            this.olcTypeProblem.AspectName = "ObjectionMode";
            this.olcTypeProblem.ForeColor = System.Drawing.Color.Empty;
            this.olcTypeProblem.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olcTypeProblem.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olcTypeProblem.HeaderFormatStyle = this.headerFormatStyle1;
            this.olcTypeProblem.Text = "问题类型";
            this.olcTypeProblem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olcTypeProblem.Width = 184;
            // 
            // olcState
            // 
            this.olcState.AspectName = "UseStatus";
            this.olcState.ForeColor = System.Drawing.Color.Empty;
            this.olcState.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olcState.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olcState.HeaderFormatStyle = this.headerFormatStyle1;
            this.olcState.Text = "状态";
            this.olcState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olcState.Width = 110;
            // 
            // olcOperation
            // 
            this.olcOperation.AspectName = "Title";
            this.olcOperation.ForeColor = System.Drawing.Color.Empty;
            this.olcOperation.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olcOperation.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olcOperation.HeaderFormatStyle = this.headerFormatStyle1;
            this.olcOperation.Hyperlink = true;
            this.olcOperation.MaximumWidth = 75;
            this.olcOperation.MinimumWidth = 75;
            this.olcOperation.Text = "操";
            this.olcOperation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olcOperation.Width = 75;
            // 
            // olvolcOperation1
            // 
            this.olvolcOperation1.ForeColor = System.Drawing.Color.Empty;
            this.olvolcOperation1.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvolcOperation1.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvolcOperation1.HeaderFormatStyle = this.headerFormatStyle1;
            this.olvolcOperation1.MaximumWidth = 75;
            this.olvolcOperation1.MinimumWidth = 75;
            this.olvolcOperation1.Text = "作";
            this.olvolcOperation1.Width = 75;
            // 
            // pnlTopRef
            // 
            this.pnlTopRef.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlTopRef.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlTopRef.Controls.Add(this.lblRefresh);
            this.pnlTopRef.Controls.Add(this.lblTitle);
            this.pnlTopRef.Controls.Add(this.panelRight);
            this.pnlTopRef.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopRef.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTopRef.Location = new System.Drawing.Point(0, 0);
            this.pnlTopRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTopRef.Name = "pnlTopRef";
            this.pnlTopRef.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTopRef.Size = new System.Drawing.Size(1150, 40);
            this.pnlTopRef.TabIndex = 1;
            // 
            // lblRefresh
            // 
            this.lblRefresh.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRefresh.Image = ((System.Drawing.Image)(resources.GetObject("lblRefresh.Image")));
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(100, 10);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblRefresh.Size = new System.Drawing.Size(50, 21);
            this.lblRefresh.TabIndex = 6;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(15, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(79, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "异议与投诉";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.SizeChanged += new System.EventHandler(this.lblTitle_SizeChanged);
            // 
            // panelRight
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelRight.BorderRenderStyle = tBorderRenderStyle5;
            this.panelRight.Controls.Add(this.lblQuestions);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1028, 0);
            this.panelRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(122, 39);
            this.panelRight.TabIndex = 5;
            // 
            // lblQuestions
            // 
            this.lblQuestions.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblQuestions.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblQuestions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQuestions.ForeColor = System.Drawing.Color.White;
            this.lblQuestions.Location = new System.Drawing.Point(2, 4);
            this.lblQuestions.Name = "lblQuestions";
            this.lblQuestions.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblQuestions.Size = new System.Drawing.Size(90, 30);
            this.lblQuestions.TabIndex = 101;
            this.lblQuestions.Text = "提出异议";
            this.lblQuestions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQuestions.Click += new System.EventHandler(this.lblQuestions_Click);
            // 
            // FrmComplanintsMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 850);
            this.Controls.Add(this.pnlBackGround);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmComplanintsMain";
            this.Text = "FrmComplanintsMain";
            this.pnlBackGround.ResumeLayout(false);
            this.pnlPage1.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.pnlTopRef.ResumeLayout(false);
            this.pnlTopRef.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlBackGround;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label4;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label5;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.LabelRound lblQuestions;
        private Comm.Controls.VCL.PanelEx pnlTopRef;
        private Comm.Controls.VCL.PanelEx panelRight;
        private System.Windows.Forms.Label lblTitle;
        private ObjectListViewEx.ObjectListView objectListView1;
        private ObjectListViewEx.OLVColumn olcNo;
        private ObjectListViewEx.OLVColumn olcTitle;
        private ObjectListViewEx.OLVColumn olcTheTime;
        private ObjectListViewEx.OLVColumn olcTypeProblem;
        private ObjectListViewEx.OLVColumn olcState;
        private ObjectListViewEx.OLVColumn olcOperation;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private ObjectListViewEx.OLVColumn olvolcOperation1;
        private System.Windows.Forms.Panel pnlPage1;
        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging;
        private Comm.Controls.VCL.LabelRound lblRefresh;
    }
}
