namespace WELRITEC.BiddingFileMaker.Views.Template
{
    partial class FrmReSelTemplateLibrary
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReSelTemplateLibrary));
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.panelUpload = new System.Windows.Forms.Panel();
            this.lblUploadMessage = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.pnlExMainContent = new Comm.Controls.VCL.PanelEx();
            this.pnlExLibraryTemplate = new Comm.Controls.VCL.PanelEx();
            this.PnlNetData = new System.Windows.Forms.Panel();
            this.panel14 = new Comm.Controls.VCL.PanelEx();
            this.olvNetFileLib = new ObjectListViewEx.FastObjectListView();
            this.columnName = new ObjectListViewEx.OLVColumn();
            this.columnOperate = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFenye = new System.Windows.Forms.Panel();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.cmbEveryOne = new System.Windows.Forms.ComboBox();
            this.ctrlPage1 = new WELRITEC.MaterialsManager.Controls.CtrlPage();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlExLibraryMenu = new Comm.Controls.VCL.PanelEx();
            this.pnlExFileSystem = new Comm.Controls.VCL.PanelEx();
            this.pnlExCache = new Comm.Controls.VCL.PanelEx();
            this.pnlExHeader = new Comm.Controls.VCL.PanelEx();
            this.pnlExFileSystemHeader = new Comm.Controls.VCL.PanelEx();
            this.lblFileSystem = new System.Windows.Forms.Label();
            this.pnlExBottomFileSystem = new Comm.Controls.VCL.PanelEx();
            this.pnlExLibraryHeader = new Comm.Controls.VCL.PanelEx();
            this.lblTemplateLibrary = new System.Windows.Forms.Label();
            this.pnlExBottomTemplateLibrary = new Comm.Controls.VCL.PanelEx();
            this.columnHeader1 = new ObjectListViewEx.OLVColumn();
            this.columnVersion = new ObjectListViewEx.OLVColumn();
            this.columnRemark = new ObjectListViewEx.OLVColumn();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipPlatform = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipLocal = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipCache = new System.Windows.Forms.ToolTip(this.components);
            this.panelExBody.SuspendLayout();
            this.panelUpload.SuspendLayout();
            this.pnlExMainContent.SuspendLayout();
            this.pnlExLibraryTemplate.SuspendLayout();
            this.PnlNetData.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvNetFileLib)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlFenye.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlExHeader.SuspendLayout();
            this.pnlExFileSystemHeader.SuspendLayout();
            this.pnlExLibraryHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExBody
            // 
            this.panelExBody.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelExBody.BorderRenderStyle = tBorderRenderStyle1;
            this.panelExBody.Controls.Add(this.panelUpload);
            this.panelExBody.Controls.Add(this.pnlExMainContent);
            this.panelExBody.Controls.Add(this.pnlExHeader);
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelExBody.Location = new System.Drawing.Point(1, 30);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Size = new System.Drawing.Size(998, 586);
            this.panelExBody.TabIndex = 0;
            // 
            // panelUpload
            // 
            this.panelUpload.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelUpload.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.panelUpload.Controls.Add(this.lblUploadMessage);
            this.panelUpload.Controls.Add(this.progressBarDownLoad);
            this.panelUpload.Location = new System.Drawing.Point(269, 241);
            this.panelUpload.Name = "panelUpload";
            this.panelUpload.Size = new System.Drawing.Size(460, 137);
            this.panelUpload.TabIndex = 36;
            this.panelUpload.Visible = false;
            // 
            // lblUploadMessage
            // 
            this.lblUploadMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadMessage.AutoEllipsis = true;
            this.lblUploadMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadMessage.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadMessage.ForeColor = System.Drawing.Color.White;
            this.lblUploadMessage.Location = new System.Drawing.Point(21, 47);
            this.lblUploadMessage.Name = "lblUploadMessage";
            this.lblUploadMessage.Size = new System.Drawing.Size(412, 14);
            this.lblUploadMessage.TabIndex = 23;
            this.lblUploadMessage.Text = "正在下载招标文件...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // pnlExMainContent
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlExMainContent.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlExMainContent.Controls.Add(this.pnlExLibraryTemplate);
            this.pnlExMainContent.Controls.Add(this.pnlExFileSystem);
            this.pnlExMainContent.Controls.Add(this.pnlExCache);
            this.pnlExMainContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExMainContent.Location = new System.Drawing.Point(0, 48);
            this.pnlExMainContent.Name = "pnlExMainContent";
            this.pnlExMainContent.Size = new System.Drawing.Size(998, 538);
            this.pnlExMainContent.TabIndex = 1;
            // 
            // pnlExLibraryTemplate
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlExLibraryTemplate.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlExLibraryTemplate.Controls.Add(this.PnlNetData);
            this.pnlExLibraryTemplate.Controls.Add(this.pnlExLibraryMenu);
            this.pnlExLibraryTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExLibraryTemplate.Location = new System.Drawing.Point(0, 0);
            this.pnlExLibraryTemplate.Name = "pnlExLibraryTemplate";
            this.pnlExLibraryTemplate.Size = new System.Drawing.Size(998, 538);
            this.pnlExLibraryTemplate.TabIndex = 0;
            // 
            // PnlNetData
            // 
            this.PnlNetData.AutoScroll = true;
            this.PnlNetData.Controls.Add(this.panel14);
            this.PnlNetData.Controls.Add(this.panel1);
            this.PnlNetData.Controls.Add(this.pnlFenye);
            this.PnlNetData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlNetData.ImeMode = System.Windows.Forms.ImeMode.On;
            this.PnlNetData.Location = new System.Drawing.Point(185, 0);
            this.PnlNetData.Name = "PnlNetData";
            this.PnlNetData.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.PnlNetData.Size = new System.Drawing.Size(813, 538);
            this.PnlNetData.TabIndex = 15;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            this.panel14.BorderRenderStyle = tBorderRenderStyle4;
            this.panel14.Controls.Add(this.olvNetFileLib);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel14.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panel14.Location = new System.Drawing.Point(10, 40);
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Padding = new System.Windows.Forms.Padding(1);
            this.panel14.Size = new System.Drawing.Size(793, 453);
            this.panel14.TabIndex = 117;
            // 
            // olvNetFileLib
            // 
            this.olvNetFileLib.AllColumns.Add(this.columnName);
            this.olvNetFileLib.AllColumns.Add(this.columnOperate);
            this.olvNetFileLib.AllowSelectNullItem = false;
            this.olvNetFileLib.AlternateRowBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.olvNetFileLib.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvNetFileLib.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvNetFileLib.CellEditEnterChangesRows = true;
            this.olvNetFileLib.CellEditUseWholeCell = false;
            this.olvNetFileLib.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnOperate});
            this.olvNetFileLib.CopySelectionOnControlC = false;
            this.olvNetFileLib.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvNetFileLib.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvNetFileLib.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvNetFileLib.FullRowSelect = true;
            this.olvNetFileLib.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.olvNetFileLib.HeaderFormatStyle = this.headerFormatStyle1;
            this.olvNetFileLib.Location = new System.Drawing.Point(1, 1);
            this.olvNetFileLib.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.olvNetFileLib.MultiSelect = false;
            this.olvNetFileLib.Name = "olvNetFileLib";
            this.olvNetFileLib.RowHeight = 45;
            this.olvNetFileLib.ShowGroups = false;
            this.olvNetFileLib.Size = new System.Drawing.Size(791, 451);
            this.olvNetFileLib.TabIndex = 21;
            this.olvNetFileLib.UseCompatibleStateImageBehavior = false;
            this.olvNetFileLib.View = System.Windows.Forms.View.Details;
            this.olvNetFileLib.VirtualMode = true;
            this.olvNetFileLib.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPack_CellClick);
            this.olvNetFileLib.MouseMove += new System.Windows.Forms.MouseEventHandler(this.olvPack_MouseMove);
            // 
            // columnName
            // 
            this.columnName.AspectName = "templateName";
            this.columnName.FillsFreeSpace = true;
            this.columnName.ForeColor = System.Drawing.Color.Empty;
            this.columnName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnName.IsEditable = false;
            this.columnName.Text = "名称";
            this.columnName.Width = 265;
            // 
            // columnOperate
            // 
            this.columnOperate.AspectName = "";
            this.columnOperate.ForeColor = System.Drawing.Color.Empty;
            this.columnOperate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnOperate.IsEditable = false;
            this.columnOperate.Text = "操作";
            this.columnOperate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnOperate.Width = 100;
            // 
            // headerFormatStyle1
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            headerStateStyle1.ForeColor = System.Drawing.Color.White;
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            headerStateStyle2.ForeColor = System.Drawing.Color.White;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelEx1);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(793, 40);
            this.panel1.TabIndex = 119;
            // 
            // panelEx1
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 0.5F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx1.Controls.Add(this.txtFileName);
            this.panelEx1.Location = new System.Drawing.Point(198, 6);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(306, 28);
            this.panelEx1.TabIndex = 23;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFileName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtFileName.Location = new System.Drawing.Point(4, 6);
            this.txtFileName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFileName.MaxLength = 100;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(298, 16);
            this.txtFileName.TabIndex = 2;
            this.txtFileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFileName_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnQuery.Location = new System.Drawing.Point(510, 7);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 27);
            this.btnQuery.TabIndex = 22;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(126, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 19);
            this.label1.TabIndex = 20;
            this.label1.Text = "范本名称：";
            // 
            // pnlFenye
            // 
            this.pnlFenye.Controls.Add(this.panelEx2);
            this.pnlFenye.Controls.Add(this.ctrlPage1);
            this.pnlFenye.Controls.Add(this.label6);
            this.pnlFenye.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFenye.Location = new System.Drawing.Point(10, 493);
            this.pnlFenye.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFenye.Name = "pnlFenye";
            this.pnlFenye.Size = new System.Drawing.Size(793, 45);
            this.pnlFenye.TabIndex = 22;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx2.Controls.Add(this.cmbEveryOne);
            this.panelEx2.Location = new System.Drawing.Point(679, 8);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(58, 27);
            this.panelEx2.TabIndex = 135;
            // 
            // cmbEveryOne
            // 
            this.cmbEveryOne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEveryOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbEveryOne.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbEveryOne.FormattingEnabled = true;
            this.cmbEveryOne.Location = new System.Drawing.Point(1, 1);
            this.cmbEveryOne.Name = "cmbEveryOne";
            this.cmbEveryOne.Size = new System.Drawing.Size(56, 25);
            this.cmbEveryOne.TabIndex = 21;
            this.cmbEveryOne.SelectedIndexChanged += new System.EventHandler(this.cmbEveryOne_SelectedIndexChanged);
            this.cmbEveryOne.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEveryOne_KeyPress);
            // 
            // ctrlPage1
            // 
            this.ctrlPage1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlPage1.BackColor = System.Drawing.Color.White;
            this.ctrlPage1.CurrentPageNumber = 1;
            this.ctrlPage1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage1.Location = new System.Drawing.Point(187, 9);
            this.ctrlPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlPage1.Name = "ctrlPage1";
            this.ctrlPage1.PageCount = 0;
            this.ctrlPage1.PageSize = 20;
            this.ctrlPage1.RecordCount = 0;
            this.ctrlPage1.Size = new System.Drawing.Size(419, 27);
            this.ctrlPage1.TabIndex = 22;
            this.ctrlPage1.EventTurnPage += new WELRITEC.MaterialsManager.Controls.CtrlPage.TurnPage(this.CtrlPage1_EventTurnPage);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(745, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 17);
            this.label6.TabIndex = 20;
            this.label6.Text = "条/页";
            // 
            // pnlExLibraryMenu
            // 
            this.pnlExLibraryMenu.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlExLibraryMenu.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlExLibraryMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExLibraryMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlExLibraryMenu.Name = "pnlExLibraryMenu";
            this.pnlExLibraryMenu.Size = new System.Drawing.Size(185, 538);
            this.pnlExLibraryMenu.TabIndex = 3;
            // 
            // pnlExFileSystem
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlExFileSystem.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlExFileSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExFileSystem.Location = new System.Drawing.Point(0, 0);
            this.pnlExFileSystem.Name = "pnlExFileSystem";
            this.pnlExFileSystem.Size = new System.Drawing.Size(998, 538);
            this.pnlExFileSystem.TabIndex = 1;
            // 
            // pnlExCache
            // 
            this.pnlExCache.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            this.pnlExCache.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlExCache.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExCache.Location = new System.Drawing.Point(0, 0);
            this.pnlExCache.Name = "pnlExCache";
            this.pnlExCache.Size = new System.Drawing.Size(998, 538);
            this.pnlExCache.TabIndex = 2;
            // 
            // pnlExHeader
            // 
            this.pnlExHeader.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlExHeader.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlExHeader.Controls.Add(this.pnlExFileSystemHeader);
            this.pnlExHeader.Controls.Add(this.pnlExLibraryHeader);
            this.pnlExHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlExHeader.Name = "pnlExHeader";
            this.pnlExHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExHeader.Size = new System.Drawing.Size(998, 48);
            this.pnlExHeader.TabIndex = 0;
            // 
            // pnlExFileSystemHeader
            // 
            this.pnlExFileSystemHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlExFileSystemHeader.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlExFileSystemHeader.Controls.Add(this.lblFileSystem);
            this.pnlExFileSystemHeader.Controls.Add(this.pnlExBottomFileSystem);
            this.pnlExFileSystemHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlExFileSystemHeader.Location = new System.Drawing.Point(499, 0);
            this.pnlExFileSystemHeader.Name = "pnlExFileSystemHeader";
            this.pnlExFileSystemHeader.Size = new System.Drawing.Size(137, 47);
            this.pnlExFileSystemHeader.TabIndex = 3;
            this.pnlExFileSystemHeader.Click += new System.EventHandler(this.lblFileSystem_Click);
            this.pnlExFileSystemHeader.MouseEnter += new System.EventHandler(this.pnlExFileHeader_MouseEnter);
            this.pnlExFileSystemHeader.MouseLeave += new System.EventHandler(this.pnlExFileHeader_MouseLeave);
            // 
            // lblFileSystem
            // 
            this.lblFileSystem.AutoSize = true;
            this.lblFileSystem.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSystem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFileSystem.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileSystem.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblFileSystem.Location = new System.Drawing.Point(23, 14);
            this.lblFileSystem.Name = "lblFileSystem";
            this.lblFileSystem.Size = new System.Drawing.Size(93, 19);
            this.lblFileSystem.TabIndex = 0;
            this.lblFileSystem.Text = "选择本地文件";
            this.lblFileSystem.Click += new System.EventHandler(this.lblFileSystem_Click);
            this.lblFileSystem.MouseEnter += new System.EventHandler(this.pnlExFileHeader_MouseEnter);
            this.lblFileSystem.MouseLeave += new System.EventHandler(this.pnlExFileHeader_MouseLeave);
            // 
            // pnlExBottomFileSystem
            // 
            this.pnlExBottomFileSystem.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlExBottomFileSystem.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlExBottomFileSystem.Location = new System.Drawing.Point(44, 45);
            this.pnlExBottomFileSystem.Name = "pnlExBottomFileSystem";
            this.pnlExBottomFileSystem.Size = new System.Drawing.Size(52, 3);
            this.pnlExBottomFileSystem.TabIndex = 1;
            this.pnlExBottomFileSystem.Click += new System.EventHandler(this.lblFileSystem_Click);
            this.pnlExBottomFileSystem.MouseEnter += new System.EventHandler(this.pnlExFileHeader_MouseEnter);
            this.pnlExBottomFileSystem.MouseLeave += new System.EventHandler(this.pnlExFileHeader_MouseLeave);
            // 
            // pnlExLibraryHeader
            // 
            this.pnlExLibraryHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlExLibraryHeader.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlExLibraryHeader.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlExLibraryHeader.Controls.Add(this.lblTemplateLibrary);
            this.pnlExLibraryHeader.Controls.Add(this.pnlExBottomTemplateLibrary);
            this.pnlExLibraryHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlExLibraryHeader.Location = new System.Drawing.Point(362, 0);
            this.pnlExLibraryHeader.Name = "pnlExLibraryHeader";
            this.pnlExLibraryHeader.Size = new System.Drawing.Size(137, 47);
            this.pnlExLibraryHeader.TabIndex = 2;
            this.pnlExLibraryHeader.Click += new System.EventHandler(this.lblTemplateLibrary_Click);
            this.pnlExLibraryHeader.MouseEnter += new System.EventHandler(this.pnlExHeader_MouseEnter);
            this.pnlExLibraryHeader.MouseLeave += new System.EventHandler(this.pnlExHeader_MouseLeave);
            // 
            // lblTemplateLibrary
            // 
            this.lblTemplateLibrary.AutoSize = true;
            this.lblTemplateLibrary.BackColor = System.Drawing.Color.Transparent;
            this.lblTemplateLibrary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTemplateLibrary.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTemplateLibrary.ForeColor = System.Drawing.Color.Blue;
            this.lblTemplateLibrary.Location = new System.Drawing.Point(23, 14);
            this.lblTemplateLibrary.Name = "lblTemplateLibrary";
            this.lblTemplateLibrary.Size = new System.Drawing.Size(93, 19);
            this.lblTemplateLibrary.TabIndex = 0;
            this.lblTemplateLibrary.Text = "选择平台范本";
            this.lblTemplateLibrary.Click += new System.EventHandler(this.lblTemplateLibrary_Click);
            this.lblTemplateLibrary.MouseEnter += new System.EventHandler(this.pnlExHeader_MouseEnter);
            this.lblTemplateLibrary.MouseLeave += new System.EventHandler(this.pnlExHeader_MouseLeave);
            // 
            // pnlExBottomTemplateLibrary
            // 
            this.pnlExBottomTemplateLibrary.BackColor = System.Drawing.Color.Blue;
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlExBottomTemplateLibrary.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlExBottomTemplateLibrary.Location = new System.Drawing.Point(44, 45);
            this.pnlExBottomTemplateLibrary.Name = "pnlExBottomTemplateLibrary";
            this.pnlExBottomTemplateLibrary.Size = new System.Drawing.Size(52, 3);
            this.pnlExBottomTemplateLibrary.TabIndex = 1;
            this.pnlExBottomTemplateLibrary.Click += new System.EventHandler(this.lblTemplateLibrary_Click);
            this.pnlExBottomTemplateLibrary.MouseEnter += new System.EventHandler(this.pnlExHeader_MouseEnter);
            this.pnlExBottomTemplateLibrary.MouseLeave += new System.EventHandler(this.pnlExHeader_MouseLeave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 0;
            this.columnHeader1.ForeColor = System.Drawing.Color.Empty;
            this.columnHeader1.IsEditable = false;
            this.columnHeader1.IsVisible = false;
            this.columnHeader1.Width = 0;
            // 
            // columnVersion
            // 
            this.columnVersion.AspectName = "versionNumber";
            this.columnVersion.DisplayIndex = 2;
            this.columnVersion.ForeColor = System.Drawing.Color.Empty;
            this.columnVersion.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnVersion.IsEditable = false;
            this.columnVersion.IsVisible = false;
            this.columnVersion.Text = "版本号";
            this.columnVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnVersion.Width = 0;
            // 
            // columnRemark
            // 
            this.columnRemark.AspectName = "remark";
            this.columnRemark.DisplayIndex = 3;
            this.columnRemark.ForeColor = System.Drawing.Color.Empty;
            this.columnRemark.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnRemark.IsEditable = false;
            this.columnRemark.IsVisible = false;
            this.columnRemark.Text = "备注";
            this.columnRemark.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnRemark.Width = 0;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.ForeColor = System.Drawing.Color.RoyalBlue;
            // 
            // FrmReSelTemplateLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 618);
            this.Controls.Add(this.panelExBody);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 618);
            this.MinimumSize = new System.Drawing.Size(1000, 618);
            this.Name = "FrmReSelTemplateLibrary";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "招标文件制作工具";
            this.Load += new System.EventHandler(this.FrmMaterialsTemplateLibrary_Load);
            this.Shown += new System.EventHandler(this.FrmMaterialsTemplateNetLibrary_Shown);
            this.panelExBody.ResumeLayout(false);
            this.panelUpload.ResumeLayout(false);
            this.pnlExMainContent.ResumeLayout(false);
            this.pnlExLibraryTemplate.ResumeLayout(false);
            this.PnlNetData.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvNetFileLib)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlFenye.ResumeLayout(false);
            this.pnlFenye.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.pnlExHeader.ResumeLayout(false);
            this.pnlExFileSystemHeader.ResumeLayout(false);
            this.pnlExFileSystemHeader.PerformLayout();
            this.pnlExLibraryHeader.ResumeLayout(false);
            this.pnlExLibraryHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelExBody;
        private Comm.Controls.VCL.PanelEx pnlExHeader;
        private Comm.Controls.VCL.PanelEx pnlExLibraryHeader;
        private System.Windows.Forms.Label lblTemplateLibrary;
        private Comm.Controls.VCL.PanelEx pnlExBottomTemplateLibrary;
        private Comm.Controls.VCL.PanelEx pnlExFileSystemHeader;
        private System.Windows.Forms.Label lblFileSystem;
        private Comm.Controls.VCL.PanelEx pnlExBottomFileSystem;
        private Comm.Controls.VCL.PanelEx pnlExMainContent;
        private Comm.Controls.VCL.PanelEx pnlExLibraryTemplate;
        private Comm.Controls.VCL.PanelEx pnlExFileSystem;
        private Comm.Controls.VCL.PanelEx pnlExLibraryMenu;
        private System.Windows.Forms.Panel PnlNetData;
        private System.Windows.Forms.ToolTip toolTip1;
        private ObjectListViewEx.FastObjectListView olvNetFileLib;
        private ObjectListViewEx.OLVColumn columnName;
        private ObjectListViewEx.OLVColumn columnOperate;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private System.Windows.Forms.Panel pnlFenye;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbEveryOne;
        private ObjectListViewEx.OLVColumn columnVersion;
        private ObjectListViewEx.OLVColumn columnRemark;
        private System.Windows.Forms.Panel panelUpload;
        private System.Windows.Forms.Label lblUploadMessage;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
        private System.Windows.Forms.ToolTip toolTipPlatform;
        private System.Windows.Forms.ToolTip toolTipLocal;
        private System.Windows.Forms.ToolTip toolTipCache;
        private Comm.Controls.VCL.PanelEx pnlExCache;
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private WELRITEC.MaterialsManager.Controls.CtrlPage ctrlPage1;
        private Comm.Controls.VCL.PanelEx panel14;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label1;
    }
}
