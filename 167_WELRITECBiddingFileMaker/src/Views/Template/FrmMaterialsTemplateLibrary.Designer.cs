namespace WELRITEC.BiddingFileMaker.Views.Template
{
    partial class FrmMaterialsTemplateLibrary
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaterialsTemplateLibrary));
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.pnlExMainContent = new Comm.Controls.VCL.PanelEx();
            this.pnlExFileSystem = new Comm.Controls.VCL.PanelEx();
            this.pnlEmptyTemplateContainer = new Comm.Controls.VCL.PanelEx();
            this.flpEmptyTemplateContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlExBlank = new Comm.Controls.VCL.PanelEx();
            this.flowLayoutPnlBlank = new System.Windows.Forms.FlowLayoutPanel();
            this.panelExNav = new Comm.Controls.VCL.PanelEx();
            this.flPnlPathNavi = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlExImport = new Comm.Controls.VCL.PanelEx();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblImportFile = new System.Windows.Forms.Label();
            this.pnlExFileSystemMenu = new Comm.Controls.VCL.PanelEx();
            this.pnlExLibraryTemplate = new Comm.Controls.VCL.PanelEx();
            this.flowLayoutPnlGoods = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPnlService = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlExLibraryMenu = new Comm.Controls.VCL.PanelEx();
            this.flowLayoutPnlEngineering = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlExCache = new Comm.Controls.VCL.PanelEx();
            this.pnlExHeader = new Comm.Controls.VCL.PanelEx();
            this.pnlExCacheFileHeader = new Comm.Controls.VCL.PanelEx();
            this.lblCache = new System.Windows.Forms.Label();
            this.pnlExBottomCacheFile = new Comm.Controls.VCL.PanelEx();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlExFileSystemHeader = new Comm.Controls.VCL.PanelEx();
            this.lblFileSystem = new System.Windows.Forms.Label();
            this.pnlExBottomFileSystem = new Comm.Controls.VCL.PanelEx();
            this.pnlExLibraryHeader = new Comm.Controls.VCL.PanelEx();
            this.lblTemplateLibrary = new System.Windows.Forms.Label();
            this.pnlExBottomTemplateLibrary = new Comm.Controls.VCL.PanelEx();
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelExBody.SuspendLayout();
            this.pnlExMainContent.SuspendLayout();
            this.pnlExFileSystem.SuspendLayout();
            this.pnlEmptyTemplateContainer.SuspendLayout();
            this.pnlExBlank.SuspendLayout();
            this.panelExNav.SuspendLayout();
            this.pnlExImport.SuspendLayout();
            this.panelRound1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlExLibraryTemplate.SuspendLayout();
            this.pnlExHeader.SuspendLayout();
            this.pnlExCacheFileHeader.SuspendLayout();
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
            this.panelExBody.Controls.Add(this.pnlExMainContent);
            this.panelExBody.Controls.Add(this.pnlExHeader);
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelExBody.Location = new System.Drawing.Point(1, 30);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Size = new System.Drawing.Size(925, 618);
            this.panelExBody.TabIndex = 0;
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
            this.pnlExMainContent.Controls.Add(this.pnlExFileSystem);
            this.pnlExMainContent.Controls.Add(this.pnlExLibraryTemplate);
            this.pnlExMainContent.Controls.Add(this.pnlExCache);
            this.pnlExMainContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExMainContent.Location = new System.Drawing.Point(0, 48);
            this.pnlExMainContent.Name = "pnlExMainContent";
            this.pnlExMainContent.Size = new System.Drawing.Size(925, 570);
            this.pnlExMainContent.TabIndex = 1;
            // 
            // pnlExFileSystem
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlExFileSystem.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlExFileSystem.Controls.Add(this.pnlEmptyTemplateContainer);
            this.pnlExFileSystem.Controls.Add(this.pnlExBlank);
            this.pnlExFileSystem.Controls.Add(this.pnlExImport);
            this.pnlExFileSystem.Controls.Add(this.pnlExFileSystemMenu);
            this.pnlExFileSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExFileSystem.Location = new System.Drawing.Point(0, 0);
            this.pnlExFileSystem.Name = "pnlExFileSystem";
            this.pnlExFileSystem.Size = new System.Drawing.Size(925, 570);
            this.pnlExFileSystem.TabIndex = 1;
            // 
            // pnlEmptyTemplateContainer
            // 
            tBorderRenderStyle4.LineWidth = 0F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlEmptyTemplateContainer.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlEmptyTemplateContainer.Controls.Add(this.flpEmptyTemplateContainer);
            this.pnlEmptyTemplateContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEmptyTemplateContainer.Location = new System.Drawing.Point(185, 0);
            this.pnlEmptyTemplateContainer.Name = "pnlEmptyTemplateContainer";
            this.pnlEmptyTemplateContainer.Size = new System.Drawing.Size(740, 570);
            this.pnlEmptyTemplateContainer.TabIndex = 18;
            // 
            // flpEmptyTemplateContainer
            // 
            this.flpEmptyTemplateContainer.AutoScroll = true;
            this.flpEmptyTemplateContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpEmptyTemplateContainer.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flpEmptyTemplateContainer.Location = new System.Drawing.Point(0, 0);
            this.flpEmptyTemplateContainer.Name = "flpEmptyTemplateContainer";
            this.flpEmptyTemplateContainer.Size = new System.Drawing.Size(740, 570);
            this.flpEmptyTemplateContainer.TabIndex = 16;
            // 
            // pnlExBlank
            // 
            tBorderRenderStyle5.LineWidth = 0F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlExBlank.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlExBlank.Controls.Add(this.flowLayoutPnlBlank);
            this.pnlExBlank.Controls.Add(this.panelExNav);
            this.pnlExBlank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBlank.Location = new System.Drawing.Point(185, 0);
            this.pnlExBlank.Name = "pnlExBlank";
            this.pnlExBlank.Size = new System.Drawing.Size(740, 570);
            this.pnlExBlank.TabIndex = 0;
            // 
            // flowLayoutPnlBlank
            // 
            this.flowLayoutPnlBlank.AutoScroll = true;
            this.flowLayoutPnlBlank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPnlBlank.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flowLayoutPnlBlank.Location = new System.Drawing.Point(0, 40);
            this.flowLayoutPnlBlank.Name = "flowLayoutPnlBlank";
            this.flowLayoutPnlBlank.Size = new System.Drawing.Size(740, 530);
            this.flowLayoutPnlBlank.TabIndex = 16;
            // 
            // panelExNav
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelExNav.BorderRenderStyle = tBorderRenderStyle6;
            this.panelExNav.Controls.Add(this.flPnlPathNavi);
            this.panelExNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExNav.Location = new System.Drawing.Point(0, 0);
            this.panelExNav.Name = "panelExNav";
            this.panelExNav.Size = new System.Drawing.Size(740, 40);
            this.panelExNav.TabIndex = 18;
            // 
            // flPnlPathNavi
            // 
            this.flPnlPathNavi.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPnlPathNavi.BackColor = System.Drawing.Color.Transparent;
            this.flPnlPathNavi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flPnlPathNavi.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flPnlPathNavi.Location = new System.Drawing.Point(0, 0);
            this.flPnlPathNavi.Name = "flPnlPathNavi";
            this.flPnlPathNavi.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flPnlPathNavi.Size = new System.Drawing.Size(740, 40);
            this.flPnlPathNavi.TabIndex = 17;
            // 
            // pnlExImport
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlExImport.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlExImport.Controls.Add(this.btnOpenFile);
            this.pnlExImport.Controls.Add(this.btnBrowse);
            this.pnlExImport.Controls.Add(this.panelRound1);
            this.pnlExImport.Controls.Add(this.lblImportFile);
            this.pnlExImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExImport.Location = new System.Drawing.Point(185, 0);
            this.pnlExImport.Name = "pnlExImport";
            this.pnlExImport.Size = new System.Drawing.Size(740, 570);
            this.pnlExImport.TabIndex = 17;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOpenFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenFile.Enabled = false;
            this.btnOpenFile.FlatAppearance.BorderSize = 0;
            this.btnOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenFile.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenFile.ForeColor = System.Drawing.Color.White;
            this.btnOpenFile.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.封面白;
            this.btnOpenFile.Location = new System.Drawing.Point(593, 123);
            this.btnOpenFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(88, 30);
            this.btnOpenFile.TabIndex = 21;
            this.btnOpenFile.Text = "打开";
            this.btnOpenFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpenFile.UseVisualStyleBackColor = false;
            this.btnOpenFile.EnabledChanged += new System.EventHandler(this.btnOpenFile_EnabledChanged);
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowse.FlatAppearance.BorderSize = 0;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnBrowse.ForeColor = System.Drawing.Color.White;
            this.btnBrowse.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.导入白;
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new System.Drawing.Point(493, 123);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(88, 30);
            this.btnBrowse.TabIndex = 11;
            this.btnBrowse.TabStop = false;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // panelRound1
            // 
            this.panelRound1.BorderColor = System.Drawing.Color.LightGray;
            this.panelRound1.BorderLineWidth = 1;
            this.panelRound1.Controls.Add(this.pictureBox1);
            this.panelRound1.Controls.Add(this.txtFileName);
            this.panelRound1.Location = new System.Drawing.Point(175, 122);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.Radius = 5;
            this.panelRound1.RoundBackColor = System.Drawing.Color.Transparent;
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(300, 32);
            this.panelRound1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.文档;
            this.pictureBox1.Location = new System.Drawing.Point(3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.Color.White;
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFileName.ForeColor = System.Drawing.Color.LightGray;
            this.txtFileName.Location = new System.Drawing.Point(32, 8);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(257, 16);
            this.txtFileName.TabIndex = 0;
            this.txtFileName.Text = "请输入文件路径";
            // 
            // lblImportFile
            // 
            this.lblImportFile.AutoSize = true;
            this.lblImportFile.Font = new System.Drawing.Font("微软雅黑", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFile.Location = new System.Drawing.Point(101, 128);
            this.lblImportFile.Name = "lblImportFile";
            this.lblImportFile.Size = new System.Drawing.Size(68, 20);
            this.lblImportFile.TabIndex = 0;
            this.lblImportFile.Text = "文件路径:";
            // 
            // pnlExFileSystemMenu
            // 
            this.pnlExFileSystemMenu.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlExFileSystemMenu.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlExFileSystemMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExFileSystemMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlExFileSystemMenu.Name = "pnlExFileSystemMenu";
            this.pnlExFileSystemMenu.Size = new System.Drawing.Size(185, 570);
            this.pnlExFileSystemMenu.TabIndex = 2;
            // 
            // pnlExLibraryTemplate
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlExLibraryTemplate.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlExLibraryTemplate.Controls.Add(this.flowLayoutPnlGoods);
            this.pnlExLibraryTemplate.Controls.Add(this.flowLayoutPnlService);
            this.pnlExLibraryTemplate.Controls.Add(this.pnlExLibraryMenu);
            this.pnlExLibraryTemplate.Controls.Add(this.flowLayoutPnlEngineering);
            this.pnlExLibraryTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExLibraryTemplate.Location = new System.Drawing.Point(0, 0);
            this.pnlExLibraryTemplate.Name = "pnlExLibraryTemplate";
            this.pnlExLibraryTemplate.Size = new System.Drawing.Size(925, 570);
            this.pnlExLibraryTemplate.TabIndex = 0;
            // 
            // flowLayoutPnlGoods
            // 
            this.flowLayoutPnlGoods.AutoScroll = true;
            this.flowLayoutPnlGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPnlGoods.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flowLayoutPnlGoods.Location = new System.Drawing.Point(185, 0);
            this.flowLayoutPnlGoods.Name = "flowLayoutPnlGoods";
            this.flowLayoutPnlGoods.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.flowLayoutPnlGoods.Size = new System.Drawing.Size(740, 570);
            this.flowLayoutPnlGoods.TabIndex = 14;
            // 
            // flowLayoutPnlService
            // 
            this.flowLayoutPnlService.AutoScroll = true;
            this.flowLayoutPnlService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPnlService.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flowLayoutPnlService.Location = new System.Drawing.Point(185, 0);
            this.flowLayoutPnlService.Name = "flowLayoutPnlService";
            this.flowLayoutPnlService.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.flowLayoutPnlService.Size = new System.Drawing.Size(740, 570);
            this.flowLayoutPnlService.TabIndex = 15;
            // 
            // pnlExLibraryMenu
            // 
            this.pnlExLibraryMenu.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlExLibraryMenu.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlExLibraryMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExLibraryMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlExLibraryMenu.Name = "pnlExLibraryMenu";
            this.pnlExLibraryMenu.Size = new System.Drawing.Size(185, 570);
            this.pnlExLibraryMenu.TabIndex = 3;
            // 
            // flowLayoutPnlEngineering
            // 
            this.flowLayoutPnlEngineering.AutoScroll = true;
            this.flowLayoutPnlEngineering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPnlEngineering.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flowLayoutPnlEngineering.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPnlEngineering.Name = "flowLayoutPnlEngineering";
            this.flowLayoutPnlEngineering.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.flowLayoutPnlEngineering.Size = new System.Drawing.Size(925, 570);
            this.flowLayoutPnlEngineering.TabIndex = 14;
            // 
            // pnlExCache
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlExCache.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlExCache.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExCache.Location = new System.Drawing.Point(0, 0);
            this.pnlExCache.Name = "pnlExCache";
            this.pnlExCache.Size = new System.Drawing.Size(925, 570);
            this.pnlExCache.TabIndex = 2;
            // 
            // pnlExHeader
            // 
            this.pnlExHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 1F;
            this.pnlExHeader.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlExHeader.Controls.Add(this.pnlExCacheFileHeader);
            this.pnlExHeader.Controls.Add(this.btnRefresh);
            this.pnlExHeader.Controls.Add(this.pnlExFileSystemHeader);
            this.pnlExHeader.Controls.Add(this.pnlExLibraryHeader);
            this.pnlExHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlExHeader.Name = "pnlExHeader";
            this.pnlExHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExHeader.Size = new System.Drawing.Size(925, 48);
            this.pnlExHeader.TabIndex = 0;
            // 
            // pnlExCacheFileHeader
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlExCacheFileHeader.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlExCacheFileHeader.Controls.Add(this.lblCache);
            this.pnlExCacheFileHeader.Controls.Add(this.pnlExBottomCacheFile);
            this.pnlExCacheFileHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlExCacheFileHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExCacheFileHeader.Location = new System.Drawing.Point(283, 0);
            this.pnlExCacheFileHeader.Name = "pnlExCacheFileHeader";
            this.pnlExCacheFileHeader.Size = new System.Drawing.Size(144, 47);
            this.pnlExCacheFileHeader.TabIndex = 27;
            this.pnlExCacheFileHeader.Click += new System.EventHandler(this.lblCache_Click);
            this.pnlExCacheFileHeader.MouseEnter += new System.EventHandler(this.pnlExCacheFileHeader_MouseEnter);
            this.pnlExCacheFileHeader.MouseLeave += new System.EventHandler(this.pnlExCacheFileHeader_MouseLeave);
            // 
            // lblCache
            // 
            this.lblCache.AutoSize = true;
            this.lblCache.BackColor = System.Drawing.Color.Transparent;
            this.lblCache.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCache.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCache.ForeColor = System.Drawing.Color.Black;
            this.lblCache.Location = new System.Drawing.Point(42, 15);
            this.lblCache.Name = "lblCache";
            this.lblCache.Size = new System.Drawing.Size(61, 19);
            this.lblCache.TabIndex = 0;
            this.lblCache.Text = "缓存文件";
            this.lblCache.Click += new System.EventHandler(this.lblCache_Click);
            this.lblCache.MouseEnter += new System.EventHandler(this.pnlExCacheFileHeader_MouseEnter);
            this.lblCache.MouseLeave += new System.EventHandler(this.pnlExCacheFileHeader_MouseLeave);
            // 
            // pnlExBottomCacheFile
            // 
            this.pnlExBottomCacheFile.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlExBottomCacheFile.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlExBottomCacheFile.Location = new System.Drawing.Point(47, 45);
            this.pnlExBottomCacheFile.Name = "pnlExBottomCacheFile";
            this.pnlExBottomCacheFile.Size = new System.Drawing.Size(50, 3);
            this.pnlExBottomCacheFile.TabIndex = 1;
            this.pnlExBottomCacheFile.MouseEnter += new System.EventHandler(this.pnlExCacheFileHeader_MouseEnter);
            this.pnlExBottomCacheFile.MouseLeave += new System.EventHandler(this.pnlExCacheFileHeader_MouseLeave);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.刷新;
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(853, 0);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(72, 47);
            this.btnRefresh.TabIndex = 25;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnlExFileSystemHeader
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlExFileSystemHeader.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlExFileSystemHeader.Controls.Add(this.lblFileSystem);
            this.pnlExFileSystemHeader.Controls.Add(this.pnlExBottomFileSystem);
            this.pnlExFileSystemHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlExFileSystemHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExFileSystemHeader.Location = new System.Drawing.Point(139, 0);
            this.pnlExFileSystemHeader.Name = "pnlExFileSystemHeader";
            this.pnlExFileSystemHeader.Size = new System.Drawing.Size(144, 47);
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
            this.lblFileSystem.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileSystem.ForeColor = System.Drawing.Color.Black;
            this.lblFileSystem.Location = new System.Drawing.Point(42, 15);
            this.lblFileSystem.Name = "lblFileSystem";
            this.lblFileSystem.Size = new System.Drawing.Size(61, 19);
            this.lblFileSystem.TabIndex = 0;
            this.lblFileSystem.Text = "选择文件";
            this.lblFileSystem.Click += new System.EventHandler(this.lblFileSystem_Click);
            this.lblFileSystem.MouseEnter += new System.EventHandler(this.pnlExFileHeader_MouseEnter);
            this.lblFileSystem.MouseLeave += new System.EventHandler(this.pnlExFileHeader_MouseLeave);
            // 
            // pnlExBottomFileSystem
            // 
            this.pnlExBottomFileSystem.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.pnlExBottomFileSystem.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlExBottomFileSystem.Location = new System.Drawing.Point(47, 45);
            this.pnlExBottomFileSystem.Name = "pnlExBottomFileSystem";
            this.pnlExBottomFileSystem.Size = new System.Drawing.Size(50, 3);
            this.pnlExBottomFileSystem.TabIndex = 1;
            this.pnlExBottomFileSystem.Click += new System.EventHandler(this.lblFileSystem_Click);
            this.pnlExBottomFileSystem.MouseEnter += new System.EventHandler(this.pnlExFileHeader_MouseEnter);
            this.pnlExBottomFileSystem.MouseLeave += new System.EventHandler(this.pnlExFileHeader_MouseLeave);
            // 
            // pnlExLibraryHeader
            // 
            this.pnlExLibraryHeader.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlExLibraryHeader.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlExLibraryHeader.Controls.Add(this.lblTemplateLibrary);
            this.pnlExLibraryHeader.Controls.Add(this.pnlExBottomTemplateLibrary);
            this.pnlExLibraryHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlExLibraryHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExLibraryHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlExLibraryHeader.Name = "pnlExLibraryHeader";
            this.pnlExLibraryHeader.Size = new System.Drawing.Size(139, 47);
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
            this.lblTemplateLibrary.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTemplateLibrary.ForeColor = System.Drawing.Color.Blue;
            this.lblTemplateLibrary.Location = new System.Drawing.Point(39, 15);
            this.lblTemplateLibrary.Name = "lblTemplateLibrary";
            this.lblTemplateLibrary.Size = new System.Drawing.Size(61, 19);
            this.lblTemplateLibrary.TabIndex = 0;
            this.lblTemplateLibrary.Text = "选择范本";
            this.lblTemplateLibrary.Click += new System.EventHandler(this.lblTemplateLibrary_Click);
            this.lblTemplateLibrary.MouseEnter += new System.EventHandler(this.pnlExHeader_MouseEnter);
            this.lblTemplateLibrary.MouseLeave += new System.EventHandler(this.pnlExHeader_MouseLeave);
            // 
            // pnlExBottomTemplateLibrary
            // 
            this.pnlExBottomTemplateLibrary.BackColor = System.Drawing.Color.Blue;
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.pnlExBottomTemplateLibrary.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlExBottomTemplateLibrary.Location = new System.Drawing.Point(44, 45);
            this.pnlExBottomTemplateLibrary.Name = "pnlExBottomTemplateLibrary";
            this.pnlExBottomTemplateLibrary.Size = new System.Drawing.Size(50, 3);
            this.pnlExBottomTemplateLibrary.TabIndex = 1;
            this.pnlExBottomTemplateLibrary.Click += new System.EventHandler(this.lblTemplateLibrary_Click);
            this.pnlExBottomTemplateLibrary.MouseEnter += new System.EventHandler(this.pnlExHeader_MouseEnter);
            this.pnlExBottomTemplateLibrary.MouseLeave += new System.EventHandler(this.pnlExHeader_MouseLeave);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMaterialsTemplateLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 650);
            this.Controls.Add(this.panelExBody);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmMaterialsTemplateLibrary";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "招标文件制作工具";
            this.Load += new System.EventHandler(this.FrmMaterialsTemplateLibrary_Load);
            this.panelExBody.ResumeLayout(false);
            this.pnlExMainContent.ResumeLayout(false);
            this.pnlExFileSystem.ResumeLayout(false);
            this.pnlEmptyTemplateContainer.ResumeLayout(false);
            this.pnlExBlank.ResumeLayout(false);
            this.panelExNav.ResumeLayout(false);
            this.pnlExImport.ResumeLayout(false);
            this.pnlExImport.PerformLayout();
            this.panelRound1.ResumeLayout(false);
            this.panelRound1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlExLibraryTemplate.ResumeLayout(false);
            this.pnlExHeader.ResumeLayout(false);
            this.pnlExCacheFileHeader.ResumeLayout(false);
            this.pnlExCacheFileHeader.PerformLayout();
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
        private Comm.Controls.VCL.PanelEx pnlExFileSystemMenu;
        private Comm.Controls.VCL.PanelEx pnlExLibraryMenu;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPnlGoods;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPnlEngineering;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPnlService;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPnlBlank;
        private Comm.Controls.VCL.PanelEx pnlExImport;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelEx pnlExBlank;
        private System.Windows.Forms.FlowLayoutPanel flPnlPathNavi;
        private Comm.Controls.VCL.PanelEx panelExNav;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lblImportFile;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnRefresh;
        private Comm.Controls.VCL.PanelEx pnlExCacheFileHeader;
        private System.Windows.Forms.Label lblCache;
        private Comm.Controls.VCL.PanelEx pnlExBottomCacheFile;
        private Comm.Controls.VCL.PanelEx pnlExCache;
        private Comm.Controls.VCL.PanelEx pnlEmptyTemplateContainer;
        private System.Windows.Forms.FlowLayoutPanel flpEmptyTemplateContainer;
    }
}
