namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins {
    partial class FrmPublicNotice {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent() {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPublicNotice));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.pnlProjectList = new Comm.Controls.VCL.PanelEx();
            this.pnlBulletinList = new Comm.Controls.VCL.PanelRound();
            this.asynchDownlaodReceipt = new Comm.Controls.Asynchronous.AsynchLoader();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.olvPrjList = new ObjectListViewEx.ObjectListView();
            this.olvIndex = new ObjectListViewEx.OLVColumn();
            this.colName = new ObjectListViewEx.OLVColumn();
            this.colPurType = new ObjectListViewEx.OLVColumn();
            this.colCreateTime = new ObjectListViewEx.OLVColumn();
            this.colStatus = new ObjectListViewEx.OLVColumn();
            this.colJDGZ = new ObjectListViewEx.OLVColumn();
            this.colChangedNum = new ObjectListViewEx.OLVColumn();
            this.colOper = new ObjectListViewEx.OLVColumn();
            this.colDel = new ObjectListViewEx.OLVColumn();
            this.colReceipt = new ObjectListViewEx.OLVColumn();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panelFY = new System.Windows.Forms.Panel();
            this.lblTotalItems = new System.Windows.Forms.Label();
            this.lblTotalPage = new System.Windows.Forms.Label();
            this.lblLastPage = new System.Windows.Forms.Label();
            this.lblNextPage = new System.Windows.Forms.Label();
            this.lblPrePage = new System.Windows.Forms.Label();
            this.lblFirstPage = new System.Windows.Forms.Label();
            this.lblDJY = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.btnFind = new System.Windows.Forms.Button();
            this.txtFilterComplex = new System.Windows.Forms.TextBox();
            this.cmbStatusType = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.dtpOfEndDate = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpOfStartDate = new System.Windows.Forms.DateTimePicker();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.pnlGzggGS = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelExSplit5 = new Comm.Controls.VCL.PanelEx();
            this.pnlZbjgGS = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panelExSplit3 = new Comm.Controls.VCL.PanelEx();
            this.pnlZbhxrGS = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlHTSY = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.panelExSplit2 = new Comm.Controls.VCL.PanelEx();
            this.pnlZbGG = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlZXFW = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panelExSplit1 = new Comm.Controls.VCL.PanelEx();
            this.pnlZgysGG = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panelExSplit6 = new Comm.Controls.VCL.PanelEx();
            this.pnlZZXM = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlBody.SuspendLayout();
            this.pnlBulletinList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).BeginInit();
            this.panel10.SuspendLayout();
            this.panelFY.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlGzggGS.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlZbjgGS.SuspendLayout();
            this.pnlZbhxrGS.SuspendLayout();
            this.pnlHTSY.SuspendLayout();
            this.pnlZbGG.SuspendLayout();
            this.pnlZXFW.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlZgysGG.SuspendLayout();
            this.pnlZZXM.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.pnlBody.Controls.Add(this.pnlProjectList);
            this.pnlBody.Controls.Add(this.pnlBulletinList);
            this.pnlBody.Controls.Add(this.panel8);
            this.pnlBody.Controls.Add(this.pnlLeft);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(20, 15, 20, 15);
            this.pnlBody.Size = new System.Drawing.Size(1282, 567);
            this.pnlBody.TabIndex = 0;
            // 
            // pnlProjectList
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlProjectList.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlProjectList.Location = new System.Drawing.Point(19, 465);
            this.pnlProjectList.Name = "pnlProjectList";
            this.pnlProjectList.Size = new System.Drawing.Size(200, 100);
            this.pnlProjectList.TabIndex = 95;
            this.pnlProjectList.Visible = false;
            // 
            // pnlBulletinList
            // 
            this.pnlBulletinList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            this.pnlBulletinList.BorderLineWidth = 1;
            this.pnlBulletinList.Controls.Add(this.asynchDownlaodReceipt);
            this.pnlBulletinList.Controls.Add(this.picLoading);
            this.pnlBulletinList.Controls.Add(this.olvPrjList);
            this.pnlBulletinList.Controls.Add(this.panel10);
            this.pnlBulletinList.Controls.Add(this.panelTop);
            this.pnlBulletinList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBulletinList.Location = new System.Drawing.Point(235, 15);
            this.pnlBulletinList.Name = "pnlBulletinList";
            this.pnlBulletinList.Padding = new System.Windows.Forms.Padding(10);
            this.pnlBulletinList.Radius = 16;
            this.pnlBulletinList.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(248)))), ((int)(((byte)(245)))));
            this.pnlBulletinList.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlBulletinList.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlBulletinList.Size = new System.Drawing.Size(1027, 537);
            this.pnlBulletinList.TabIndex = 1;
            // 
            // asynchDownlaodReceipt
            // 
            this.asynchDownlaodReceipt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchDownlaodReceipt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchDownlaodReceipt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.asynchDownlaodReceipt.IsShowButton = false;
            this.asynchDownlaodReceipt.IsShowInCenter = false;
            this.asynchDownlaodReceipt.ISShowLodding = true;
            this.asynchDownlaodReceipt.IsShowWindow = true;
            this.asynchDownlaodReceipt.LoadingInfo = "正在下载回执，请稍候...";
            this.asynchDownlaodReceipt.Location = new System.Drawing.Point(318, 215);
            this.asynchDownlaodReceipt.Name = "asynchDownlaodReceipt";
            this.asynchDownlaodReceipt.Size = new System.Drawing.Size(391, 107);
            this.asynchDownlaodReceipt.TabIndex = 95;
            this.asynchDownlaodReceipt.Visible = false;
            this.asynchDownlaodReceipt.OnThreadMethod += new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(this.asynchDownlaodReceipt_OnThreadMethod);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.White;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(496, 250);
            this.picLoading.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(34, 36);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 94;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // olvPrjList
            // 
            this.olvPrjList.AllowSelectNullItem = false;
            this.olvPrjList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPrjList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvIndex,
            this.colName,
            this.colPurType,
            this.colCreateTime,
            this.colStatus,
            this.colJDGZ,
            this.colChangedNum,
            this.colOper,
            this.colDel,
            this.colReceipt});
            this.olvPrjList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPrjList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPrjList.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPrjList.GridLineStyle.HasLeftLine = false;
            this.olvPrjList.GridLineStyle.HasRightLine = false;
            this.olvPrjList.GridLineStyle.HasTopLine = false;
            this.olvPrjList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPrjList.HeaderMaximumHeight = 32;
            this.olvPrjList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPrjList.HeaderUsesThemes = false;
            this.olvPrjList.HighlightBackgroundColor = System.Drawing.Color.White;
            this.olvPrjList.HighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvPrjList.Location = new System.Drawing.Point(10, 84);
            this.olvPrjList.MultiSelect = false;
            this.olvPrjList.Name = "olvPrjList";
            this.olvPrjList.OwnerDraw = true;
            this.olvPrjList.RowHeight = 50;
            this.olvPrjList.ShowGroups = false;
            this.olvPrjList.ShowItemToolTips = true;
            this.olvPrjList.ShowSortIndicators = false;
            this.olvPrjList.Size = new System.Drawing.Size(1007, 395);
            this.olvPrjList.TabIndex = 91;
            this.olvPrjList.UnfocusedHighlightBackgroundColor = System.Drawing.Color.White;
            this.olvPrjList.UnfocusedHighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvPrjList.UseCompatibleStateImageBehavior = false;
            this.olvPrjList.UseHyperlinks = true;
            this.olvPrjList.View = System.Windows.Forms.View.Details;
            this.olvPrjList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPrjList_CellClick);
            // 
            // olvIndex
            // 
            this.olvIndex.CellPadding = null;
            this.olvIndex.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvIndex.MaximumWidth = 0;
            this.olvIndex.MinimumWidth = 0;
            this.olvIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvIndex.Width = 0;
            // 
            // colName
            // 
            this.colName.AspectName = "NoticeName";
            this.colName.CellPadding = null;
            this.colName.FillsFreeSpace = true;
            this.colName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colName.Hyperlink = true;
            this.colName.MinimumWidth = 90;
            this.colName.Text = "名称";
            this.colName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colName.Width = 330;
            // 
            // colPurType
            // 
            this.colPurType.AspectName = "TenderProjectCode";
            this.colPurType.CellPadding = null;
            this.colPurType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurType.Hyperlink = true;
            this.colPurType.MinimumWidth = 100;
            this.colPurType.Text = "招标项目编号";
            this.colPurType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurType.Width = 170;
            // 
            // colCreateTime
            // 
            this.colCreateTime.AspectName = "SubmitTimestamp";
            this.colCreateTime.AspectToStringFormat = "";
            this.colCreateTime.CellPadding = null;
            this.colCreateTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCreateTime.Text = "建立时间";
            this.colCreateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCreateTime.Width = 128;
            // 
            // colStatus
            // 
            this.colStatus.AspectName = "AuditStateStr";
            this.colStatus.CellPadding = null;
            this.colStatus.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colStatus.Hyperlink = true;
            this.colStatus.Text = "当前状态";
            this.colStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colStatus.Width = 83;
            // 
            // colJDGZ
            // 
            this.colJDGZ.CellPadding = null;
            this.colJDGZ.Text = "发布进度跟踪";
            this.colJDGZ.Width = 0;
            // 
            // colChangedNum
            // 
            this.colChangedNum.AspectName = "ChangesNumber";
            this.colChangedNum.CellPadding = null;
            this.colChangedNum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colChangedNum.Text = "变更次数";
            this.colChangedNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colChangedNum.Width = 70;
            // 
            // colOper
            // 
            this.colOper.CellPadding = null;
            this.colOper.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOper.Hyperlink = true;
            this.colOper.Text = "操作";
            this.colOper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOper.Width = 63;
            // 
            // colDel
            // 
            this.colDel.CellPadding = null;
            this.colDel.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDel.Hyperlink = true;
            this.colDel.Text = "";
            this.colDel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDel.Width = 63;
            // 
            // colReceipt
            // 
            this.colReceipt.CellPadding = null;
            this.colReceipt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colReceipt.Hyperlink = true;
            this.colReceipt.MaximumWidth = 0;
            this.colReceipt.Text = "回执";
            this.colReceipt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colReceipt.Width = 0;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Transparent;
            this.panel10.Controls.Add(this.panelFY);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(10, 479);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1007, 48);
            this.panel10.TabIndex = 93;
            // 
            // panelFY
            // 
            this.panelFY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelFY.BackColor = System.Drawing.Color.Transparent;
            this.panelFY.Controls.Add(this.lblTotalItems);
            this.panelFY.Controls.Add(this.lblTotalPage);
            this.panelFY.Controls.Add(this.lblLastPage);
            this.panelFY.Controls.Add(this.lblNextPage);
            this.panelFY.Controls.Add(this.lblPrePage);
            this.panelFY.Controls.Add(this.lblFirstPage);
            this.panelFY.Controls.Add(this.lblDJY);
            this.panelFY.Controls.Add(this.label11);
            this.panelFY.Location = new System.Drawing.Point(260, 13);
            this.panelFY.Name = "panelFY";
            this.panelFY.Size = new System.Drawing.Size(533, 25);
            this.panelFY.TabIndex = 94;
            // 
            // lblTotalItems
            // 
            this.lblTotalItems.AutoSize = true;
            this.lblTotalItems.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalItems.Location = new System.Drawing.Point(63, 2);
            this.lblTotalItems.Name = "lblTotalItems";
            this.lblTotalItems.Size = new System.Drawing.Size(31, 20);
            this.lblTotalItems.TabIndex = 1;
            this.lblTotalItems.Text = "0项";
            // 
            // lblTotalPage
            // 
            this.lblTotalPage.AutoSize = true;
            this.lblTotalPage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalPage.Location = new System.Drawing.Point(191, 2);
            this.lblTotalPage.Name = "lblTotalPage";
            this.lblTotalPage.Size = new System.Drawing.Size(45, 20);
            this.lblTotalPage.TabIndex = 1;
            this.lblTotalPage.Text = "共0页";
            // 
            // lblLastPage
            // 
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLastPage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLastPage.Location = new System.Drawing.Point(480, 2);
            this.lblLastPage.Name = "lblLastPage";
            this.lblLastPage.Size = new System.Drawing.Size(37, 20);
            this.lblLastPage.TabIndex = 1;
            this.lblLastPage.Text = "尾页";
            this.lblLastPage.Click += new System.EventHandler(this.lblLastPage_Click);
            // 
            // lblNextPage
            // 
            this.lblNextPage.AutoSize = true;
            this.lblNextPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNextPage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNextPage.Location = new System.Drawing.Point(416, 2);
            this.lblNextPage.Name = "lblNextPage";
            this.lblNextPage.Size = new System.Drawing.Size(51, 20);
            this.lblNextPage.TabIndex = 1;
            this.lblNextPage.Text = "下一页";
            this.lblNextPage.Click += new System.EventHandler(this.lblNextPage_Click);
            // 
            // lblPrePage
            // 
            this.lblPrePage.AutoSize = true;
            this.lblPrePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrePage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrePage.Location = new System.Drawing.Point(348, 2);
            this.lblPrePage.Name = "lblPrePage";
            this.lblPrePage.Size = new System.Drawing.Size(51, 20);
            this.lblPrePage.TabIndex = 1;
            this.lblPrePage.Text = "上一页";
            this.lblPrePage.Click += new System.EventHandler(this.lblPrePage_Click);
            // 
            // lblFirstPage
            // 
            this.lblFirstPage.AutoSize = true;
            this.lblFirstPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFirstPage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFirstPage.Location = new System.Drawing.Point(294, 2);
            this.lblFirstPage.Name = "lblFirstPage";
            this.lblFirstPage.Size = new System.Drawing.Size(37, 20);
            this.lblFirstPage.TabIndex = 1;
            this.lblFirstPage.Text = "首页";
            this.lblFirstPage.Click += new System.EventHandler(this.lblFirstPage_Click);
            // 
            // lblDJY
            // 
            this.lblDJY.AutoSize = true;
            this.lblDJY.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDJY.Location = new System.Drawing.Point(132, 2);
            this.lblDJY.Name = "lblDJY";
            this.lblDJY.Size = new System.Drawing.Size(37, 20);
            this.lblDJY.TabIndex = 1;
            this.lblDJY.Text = "第页";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(17, 2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 20);
            this.label11.TabIndex = 1;
            this.label11.Text = "总共：";
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.Transparent;
            this.panelTop.Controls.Add(this.label7);
            this.panelTop.Controls.Add(this.panelEx2);
            this.panelTop.Controls.Add(this.cmbStatusType);
            this.panelTop.Controls.Add(this.lblStatus);
            this.panelTop.Controls.Add(this.dtpOfEndDate);
            this.panelTop.Controls.Add(this.label8);
            this.panelTop.Controls.Add(this.dtpOfStartDate);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(10, 10);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1007, 74);
            this.panelTop.TabIndex = 92;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(183, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.TabIndex = 1;
            this.label7.Text = "建立时间：";
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.btnFind);
            this.panelEx2.Controls.Add(this.txtFilterComplex);
            this.panelEx2.Location = new System.Drawing.Point(1, 16);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(179, 30);
            this.panelEx2.TabIndex = 53;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.btnFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Font = new System.Drawing.Font("微软雅黑", 10.25F);
            this.btnFind.ForeColor = System.Drawing.Color.Black;
            this.btnFind.Location = new System.Drawing.Point(130, 1);
            this.btnFind.Margin = new System.Windows.Forms.Padding(0);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(48, 28);
            this.btnFind.TabIndex = 52;
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // txtFilterComplex
            // 
            this.txtFilterComplex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFilterComplex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFilterComplex.CausesValidation = false;
            this.txtFilterComplex.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtFilterComplex.ForeColor = System.Drawing.Color.Black;
            this.txtFilterComplex.Location = new System.Drawing.Point(5, 8);
            this.txtFilterComplex.Margin = new System.Windows.Forms.Padding(0);
            this.txtFilterComplex.MaxLength = 30;
            this.txtFilterComplex.Name = "txtFilterComplex";
            this.txtFilterComplex.Size = new System.Drawing.Size(120, 16);
            this.txtFilterComplex.TabIndex = 0;
            // 
            // cmbStatusType
            // 
            this.cmbStatusType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatusType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbStatusType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbStatusType.ForeColor = System.Drawing.Color.Black;
            this.cmbStatusType.FormattingEnabled = true;
            this.cmbStatusType.Items.AddRange(new object[] {
            "全部",
            "录入成功",
            "递交成功",
            "接收成功",
            "审核成功",
            "审核不通过",
            "发布成功"});
            this.cmbStatusType.Location = new System.Drawing.Point(659, 18);
            this.cmbStatusType.Name = "cmbStatusType";
            this.cmbStatusType.Size = new System.Drawing.Size(101, 25);
            this.cmbStatusType.TabIndex = 90;
            this.cmbStatusType.SelectedIndexChanged += new System.EventHandler(this.CmbStatusType_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.Location = new System.Drawing.Point(584, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(79, 20);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "当前状态：";
            // 
            // dtpOfEndDate
            // 
            this.dtpOfEndDate.CalendarFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpOfEndDate.CustomFormat = "yyyy年MM月dd日";
            this.dtpOfEndDate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpOfEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOfEndDate.Location = new System.Drawing.Point(425, 19);
            this.dtpOfEndDate.Name = "dtpOfEndDate";
            this.dtpOfEndDate.Size = new System.Drawing.Size(132, 23);
            this.dtpOfEndDate.TabIndex = 89;
            this.dtpOfEndDate.ValueChanged += new System.EventHandler(this.DtpOfEndDate_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(400, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 20);
            this.label8.TabIndex = 1;
            this.label8.Text = "至";
            // 
            // dtpOfStartDate
            // 
            this.dtpOfStartDate.CalendarFont = new System.Drawing.Font("宋体", 9F);
            this.dtpOfStartDate.CustomFormat = "yyyy年MM月dd日";
            this.dtpOfStartDate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpOfStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOfStartDate.Location = new System.Drawing.Point(262, 19);
            this.dtpOfStartDate.Name = "dtpOfStartDate";
            this.dtpOfStartDate.Size = new System.Drawing.Size(132, 23);
            this.dtpOfStartDate.TabIndex = 88;
            this.dtpOfStartDate.ValueChanged += new System.EventHandler(this.DtpOfStartDate_ValueChanged);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(220, 15);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(15, 537);
            this.panel8.TabIndex = 2;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlLeft.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlLeft.Controls.Add(this.pnlGzggGS);
            this.pnlLeft.Controls.Add(this.panelExSplit5);
            this.pnlLeft.Controls.Add(this.pnlZbjgGS);
            this.pnlLeft.Controls.Add(this.panelExSplit3);
            this.pnlLeft.Controls.Add(this.pnlZbhxrGS);
            this.pnlLeft.Controls.Add(this.panelEx1);
            this.pnlLeft.Controls.Add(this.pnlHTSY);
            this.pnlLeft.Controls.Add(this.panelExSplit2);
            this.pnlLeft.Controls.Add(this.pnlZbGG);
            this.pnlLeft.Controls.Add(this.panelEx3);
            this.pnlLeft.Controls.Add(this.pnlZXFW);
            this.pnlLeft.Controls.Add(this.panelExSplit1);
            this.pnlLeft.Controls.Add(this.pnlZgysGG);
            this.pnlLeft.Controls.Add(this.panelExSplit6);
            this.pnlLeft.Controls.Add(this.pnlZZXM);
            this.pnlLeft.Controls.Add(this.panel2);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(20, 15);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(1, 5, 1, 0);
            this.pnlLeft.Size = new System.Drawing.Size(200, 537);
            this.pnlLeft.TabIndex = 0;
            // 
            // pnlGzggGS
            // 
            this.pnlGzggGS.BackColor = System.Drawing.Color.DimGray;
            this.pnlGzggGS.Controls.Add(this.panel1);
            this.pnlGzggGS.Controls.Add(this.label6);
            this.pnlGzggGS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlGzggGS.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGzggGS.Location = new System.Drawing.Point(1, 377);
            this.pnlGzggGS.Name = "pnlGzggGS";
            this.pnlGzggGS.Size = new System.Drawing.Size(198, 45);
            this.pnlGzggGS.TabIndex = 5;
            this.pnlGzggGS.Click += new System.EventHandler(this.pnlgzggGS_Click);
            this.pnlGzggGS.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            this.pnlGzggGS.MouseLeave += new System.EventHandler(this.pnlZgysGG_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.Controls.Add(this.label9);
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.Location = new System.Drawing.Point(3, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 45);
            this.panel1.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(57, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 17);
            this.label9.TabIndex = 1;
            this.label9.Text = "更正公告公示";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(59, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 17);
            this.label6.TabIndex = 1;
            this.label6.Text = "更正公告公示";
            this.label6.Click += new System.EventHandler(this.pnlgzggGS_Click);
            this.label6.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            // 
            // panelExSplit5
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle4.LineWidth = 1F;
            this.panelExSplit5.BorderRenderStyle = tBorderRenderStyle4;
            this.panelExSplit5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExSplit5.Location = new System.Drawing.Point(1, 376);
            this.panelExSplit5.Name = "panelExSplit5";
            this.panelExSplit5.Size = new System.Drawing.Size(198, 1);
            this.panelExSplit5.TabIndex = 6;
            this.panelExSplit5.Visible = false;
            // 
            // pnlZbjgGS
            // 
            this.pnlZbjgGS.BackColor = System.Drawing.Color.DimGray;
            this.pnlZbjgGS.Controls.Add(this.label5);
            this.pnlZbjgGS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlZbjgGS.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZbjgGS.Location = new System.Drawing.Point(1, 331);
            this.pnlZbjgGS.Name = "pnlZbjgGS";
            this.pnlZbjgGS.Size = new System.Drawing.Size(198, 45);
            this.pnlZbjgGS.TabIndex = 4;
            this.pnlZbjgGS.Visible = false;
            this.pnlZbjgGS.Click += new System.EventHandler(this.pnlZbjgGS_Click);
            this.pnlZbjgGS.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            this.pnlZbjgGS.MouseLeave += new System.EventHandler(this.pnlZgysGG_MouseLeave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(59, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "中标结果公示";
            this.label5.Click += new System.EventHandler(this.pnlZbjgGS_Click);
            this.label5.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            // 
            // panelExSplit3
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelExSplit3.BorderRenderStyle = tBorderRenderStyle5;
            this.panelExSplit3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExSplit3.Location = new System.Drawing.Point(1, 330);
            this.panelExSplit3.Name = "panelExSplit3";
            this.panelExSplit3.Size = new System.Drawing.Size(198, 1);
            this.panelExSplit3.TabIndex = 6;
            this.panelExSplit3.Visible = false;
            // 
            // pnlZbhxrGS
            // 
            this.pnlZbhxrGS.BackColor = System.Drawing.Color.DimGray;
            this.pnlZbhxrGS.Controls.Add(this.label4);
            this.pnlZbhxrGS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlZbhxrGS.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZbhxrGS.Location = new System.Drawing.Point(1, 285);
            this.pnlZbhxrGS.Name = "pnlZbhxrGS";
            this.pnlZbhxrGS.Size = new System.Drawing.Size(198, 45);
            this.pnlZbhxrGS.TabIndex = 3;
            this.pnlZbhxrGS.Visible = false;
            this.pnlZbhxrGS.Click += new System.EventHandler(this.pnlZbhxrGS_Click);
            this.pnlZbhxrGS.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            this.pnlZbhxrGS.MouseLeave += new System.EventHandler(this.pnlZgysGG_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(53, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "中标候选人公示";
            this.label4.Click += new System.EventHandler(this.pnlZbhxrGS_Click);
            this.label4.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            // 
            // panelEx1
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle6.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(1, 284);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(198, 1);
            this.panelEx1.TabIndex = 7;
            // 
            // pnlHTSY
            // 
            this.pnlHTSY.BackColor = System.Drawing.Color.DimGray;
            this.pnlHTSY.Controls.Add(this.label13);
            this.pnlHTSY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlHTSY.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHTSY.Location = new System.Drawing.Point(1, 239);
            this.pnlHTSY.Name = "pnlHTSY";
            this.pnlHTSY.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pnlHTSY.Size = new System.Drawing.Size(198, 45);
            this.pnlHTSY.TabIndex = 8;
            this.pnlHTSY.Click += new System.EventHandler(this.pnlHTSY_Click);
            this.pnlHTSY.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            this.pnlHTSY.MouseLeave += new System.EventHandler(this.pnlZgysGG_MouseLeave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(59, 14);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 17);
            this.label13.TabIndex = 1;
            this.label13.Text = "中标信息公示";
            this.label13.Click += new System.EventHandler(this.pnlHTSY_Click);
            this.label13.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            // 
            // panelExSplit2
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle7.LineWidth = 1F;
            this.panelExSplit2.BorderRenderStyle = tBorderRenderStyle7;
            this.panelExSplit2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExSplit2.Location = new System.Drawing.Point(1, 238);
            this.panelExSplit2.Name = "panelExSplit2";
            this.panelExSplit2.Size = new System.Drawing.Size(198, 1);
            this.panelExSplit2.TabIndex = 6;
            // 
            // pnlZbGG
            // 
            this.pnlZbGG.BackColor = System.Drawing.Color.DimGray;
            this.pnlZbGG.Controls.Add(this.label3);
            this.pnlZbGG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlZbGG.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZbGG.Location = new System.Drawing.Point(1, 193);
            this.pnlZbGG.Name = "pnlZbGG";
            this.pnlZbGG.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pnlZbGG.Size = new System.Drawing.Size(198, 45);
            this.pnlZbGG.TabIndex = 2;
            this.pnlZbGG.Click += new System.EventHandler(this.pnlZbGG_Click);
            this.pnlZbGG.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            this.pnlZbGG.MouseLeave += new System.EventHandler(this.pnlZgysGG_MouseLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(53, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "招标投标邀请书";
            this.label3.Click += new System.EventHandler(this.pnlZbGG_Click);
            this.label3.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            // 
            // panelEx3
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle8.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(1, 192);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(198, 1);
            this.panelEx3.TabIndex = 10;
            // 
            // pnlZXFW
            // 
            this.pnlZXFW.BackColor = System.Drawing.Color.DimGray;
            this.pnlZXFW.Controls.Add(this.panel5);
            this.pnlZXFW.Controls.Add(this.label15);
            this.pnlZXFW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlZXFW.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZXFW.Location = new System.Drawing.Point(1, 147);
            this.pnlZXFW.Name = "pnlZXFW";
            this.pnlZXFW.Size = new System.Drawing.Size(198, 45);
            this.pnlZXFW.TabIndex = 9;
            this.pnlZXFW.Click += new System.EventHandler(this.PnlZXFW_Click);
            this.pnlZXFW.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            this.pnlZXFW.MouseLeave += new System.EventHandler(this.pnlZgysGG_MouseLeave);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.DimGray;
            this.panel5.Controls.Add(this.label14);
            this.panel5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel5.Location = new System.Drawing.Point(3, 51);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(200, 45);
            this.panel5.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(57, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 17);
            this.label14.TabIndex = 1;
            this.label14.Text = "更正公告公示";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(47, 14);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 17);
            this.label15.TabIndex = 1;
            this.label15.Text = "咨询服务遴选公告";
            this.label15.Click += new System.EventHandler(this.PnlZXFW_Click);
            this.label15.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            // 
            // panelExSplit1
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle9.LineWidth = 1F;
            this.panelExSplit1.BorderRenderStyle = tBorderRenderStyle9;
            this.panelExSplit1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExSplit1.Location = new System.Drawing.Point(1, 146);
            this.panelExSplit1.Name = "panelExSplit1";
            this.panelExSplit1.Size = new System.Drawing.Size(198, 1);
            this.panelExSplit1.TabIndex = 6;
            // 
            // pnlZgysGG
            // 
            this.pnlZgysGG.BackColor = System.Drawing.Color.DimGray;
            this.pnlZgysGG.Controls.Add(this.label2);
            this.pnlZgysGG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlZgysGG.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZgysGG.Location = new System.Drawing.Point(1, 101);
            this.pnlZgysGG.Name = "pnlZgysGG";
            this.pnlZgysGG.Size = new System.Drawing.Size(198, 45);
            this.pnlZgysGG.TabIndex = 1;
            this.pnlZgysGG.Click += new System.EventHandler(this.pnlZgysGG_Click);
            this.pnlZgysGG.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            this.pnlZgysGG.MouseLeave += new System.EventHandler(this.pnlZgysGG_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(59, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "资格预审公告";
            this.label2.Click += new System.EventHandler(this.pnlZgysGG_Click);
            this.label2.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            // 
            // panelExSplit6
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle10.LineWidth = 1F;
            this.panelExSplit6.BorderRenderStyle = tBorderRenderStyle10;
            this.panelExSplit6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExSplit6.Location = new System.Drawing.Point(1, 100);
            this.panelExSplit6.Name = "panelExSplit6";
            this.panelExSplit6.Size = new System.Drawing.Size(198, 1);
            this.panelExSplit6.TabIndex = 6;
            // 
            // pnlZZXM
            // 
            this.pnlZZXM.BackColor = System.Drawing.Color.DimGray;
            this.pnlZZXM.Controls.Add(this.panel4);
            this.pnlZZXM.Controls.Add(this.label12);
            this.pnlZZXM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlZZXM.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZZXM.Location = new System.Drawing.Point(1, 55);
            this.pnlZZXM.Name = "pnlZZXM";
            this.pnlZZXM.Size = new System.Drawing.Size(198, 45);
            this.pnlZZXM.TabIndex = 5;
            this.pnlZZXM.Click += new System.EventHandler(this.pnlZZXM_Click);
            this.pnlZZXM.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            this.pnlZZXM.MouseLeave += new System.EventHandler(this.pnlZgysGG_MouseLeave);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DimGray;
            this.panel4.Controls.Add(this.label10);
            this.panel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel4.Location = new System.Drawing.Point(3, 51);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 45);
            this.panel4.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(57, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 17);
            this.label10.TabIndex = 1;
            this.label10.Text = "更正公告公示";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(71, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 17);
            this.label12.TabIndex = 1;
            this.label12.Text = "招标项目";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label12.Click += new System.EventHandler(this.pnlZZXM_Click);
            this.label12.MouseEnter += new System.EventHandler(this.pnlZgysGG_MouseEnter);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(1, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(198, 50);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.Location = new System.Drawing.Point(67, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "分类查询";
            // 
            // headerFormatStyle
            // 
            this.headerFormatStyle.Hot = headerStateStyle1;
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // FrmPublicNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1282, 567);
            this.Controls.Add(this.pnlBody);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPublicNotice";
            this.Text = "FrmPublicNotice";
            this.Load += new System.EventHandler(this.FrmPublicNotice_Load);
            this.pnlBody.ResumeLayout(false);
            this.pnlBulletinList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panelFY.ResumeLayout(false);
            this.panelFY.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlGzggGS.ResumeLayout(false);
            this.pnlGzggGS.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlZbjgGS.ResumeLayout(false);
            this.pnlZbjgGS.PerformLayout();
            this.pnlZbhxrGS.ResumeLayout(false);
            this.pnlZbhxrGS.PerformLayout();
            this.pnlHTSY.ResumeLayout(false);
            this.pnlHTSY.PerformLayout();
            this.pnlZbGG.ResumeLayout(false);
            this.pnlZbGG.PerformLayout();
            this.pnlZXFW.ResumeLayout(false);
            this.pnlZXFW.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlZgysGG.ResumeLayout(false);
            this.pnlZgysGG.PerformLayout();
            this.pnlZZXM.ResumeLayout(false);
            this.pnlZZXM.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBody;
        private Comm.Controls.VCL.PanelEx pnlLeft;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlZbjgGS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlZbhxrGS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlZbGG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlZgysGG;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelRound pnlBulletinList;
        private System.Windows.Forms.Panel panel8;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.TextBox txtFilterComplex;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbStatusType;
        private ObjectListViewEx.ObjectListView olvPrjList;
        private ObjectListViewEx.OLVColumn colName;
        private ObjectListViewEx.OLVColumn colPurType;
        private ObjectListViewEx.OLVColumn colCreateTime;
        private ObjectListViewEx.OLVColumn colOper;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panelFY;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblTotalItems;
        private System.Windows.Forms.Label lblTotalPage;
        private System.Windows.Forms.Label lblLastPage;
        private System.Windows.Forms.Label lblNextPage;
        private System.Windows.Forms.Label lblPrePage;
        private System.Windows.Forms.Label lblFirstPage;
        private System.Windows.Forms.Label lblDJY;
        private ObjectListViewEx.OLVColumn colStatus;
        private ObjectListViewEx.OLVColumn colJDGZ;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.DateTimePicker dtpOfEndDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtpOfStartDate;
        private ObjectListViewEx.OLVColumn olvIndex;
        private ObjectListViewEx.OLVColumn colChangedNum;
        private System.Windows.Forms.Panel pnlGzggGS;
        private ObjectListViewEx.OLVColumn colDel;
        private Comm.Controls.VCL.PanelEx pnlProjectList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label9;
        private Comm.Controls.VCL.PanelEx panelExSplit5;
        private Comm.Controls.VCL.PanelEx panelExSplit3;
        private Comm.Controls.VCL.PanelEx panelExSplit2;
        private Comm.Controls.VCL.PanelEx panelExSplit1;
        private Comm.Controls.VCL.PanelEx panelExSplit6;
        private System.Windows.Forms.Panel pnlZZXM;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private ObjectListViewEx.OLVColumn colReceipt;
        private Comm.Controls.Asynchronous.AsynchLoader asynchDownlaodReceipt;
        private System.Windows.Forms.Panel pnlHTSY;
        private System.Windows.Forms.Label label13;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Panel pnlZXFW;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private Comm.Controls.VCL.PanelEx panelEx3;
    }
}
