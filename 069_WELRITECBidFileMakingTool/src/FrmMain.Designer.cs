namespace WELRITEC.BidFileMakingTool {
    partial class FrmMain {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.labTenderNameAndCode = new System.Windows.Forms.Label();
            this.lblPrjAndPackName = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panHint = new Comm.Controls.VCL.PanelEx();
            this.labHint = new System.Windows.Forms.Label();
            this.picHint = new System.Windows.Forms.PictureBox();
            this.ucNaviStep = new WELRITEC.BidFileMakingTool.View.Controls.UCNavigation();
            this.pnlSaveTip = new Comm.Controls.VCL.PanelRound();
            this.pbCloseTip = new System.Windows.Forms.PictureBox();
            this.lblSaveTip = new System.Windows.Forms.Label();
            this.pnlOverAllOper = new Comm.Controls.VCL.PanelEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblExportBidFile = new System.Windows.Forms.Label();
            this.ExportFileLoding = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlImportFile = new System.Windows.Forms.Panel();
            this.lblImportFile = new System.Windows.Forms.Label();
            this.pnlSave = new System.Windows.Forms.Panel();
            this.lblSave = new System.Windows.Forms.Label();
            this.menuExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tMenuCAExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tMenuNoPassExport = new System.Windows.Forms.ToolStripMenuItem();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.menuTool = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmbBidFileSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImport = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain = new Comm.Controls.VCL.PanelEx();
            this.pnlOtherMes = new Comm.Controls.VCL.PanelEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelTop.SuspendLayout();
            this.panHint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHint)).BeginInit();
            this.pnlSaveTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseTip)).BeginInit();
            this.pnlOverAllOper.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlImportFile.SuspendLayout();
            this.pnlSave.SuspendLayout();
            this.menuExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.menuTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTenderNameAndCode
            // 
            this.labTenderNameAndCode.AutoEllipsis = true;
            this.labTenderNameAndCode.BackColor = System.Drawing.Color.Transparent;
            this.labTenderNameAndCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.labTenderNameAndCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTenderNameAndCode.ForeColor = System.Drawing.Color.White;
            this.labTenderNameAndCode.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labTenderNameAndCode.Location = new System.Drawing.Point(77, 16);
            this.labTenderNameAndCode.Name = "labTenderNameAndCode";
            this.labTenderNameAndCode.Size = new System.Drawing.Size(400, 19);
            this.labTenderNameAndCode.TabIndex = 9;
            this.labTenderNameAndCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTenderNameAndCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.labTenderNameAndCode.MouseHover += new System.EventHandler(this.label4_MouseHover);
            // 
            // lblPrjAndPackName
            // 
            this.lblPrjAndPackName.AutoEllipsis = true;
            this.lblPrjAndPackName.BackColor = System.Drawing.Color.Transparent;
            this.lblPrjAndPackName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPrjAndPackName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrjAndPackName.ForeColor = System.Drawing.Color.White;
            this.lblPrjAndPackName.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblPrjAndPackName.Location = new System.Drawing.Point(477, 17);
            this.lblPrjAndPackName.Name = "lblPrjAndPackName";
            this.lblPrjAndPackName.Size = new System.Drawing.Size(500, 18);
            this.lblPrjAndPackName.TabIndex = 10;
            this.lblPrjAndPackName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrjAndPackName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.lblPrjAndPackName.MouseHover += new System.EventHandler(this.lblPrjAndPackName_MouseHover);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.Controls.Add(this.panHint);
            this.panelTop.Controls.Add(this.ucNaviStep);
            this.panelTop.Controls.Add(this.pnlSaveTip);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(1, 49);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1186, 53);
            this.panelTop.TabIndex = 0;
            // 
            // panHint
            // 
            this.panHint.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panHint.BorderRenderStyle = tBorderRenderStyle1;
            this.panHint.Controls.Add(this.labHint);
            this.panHint.Controls.Add(this.picHint);
            this.panHint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panHint.Dock = System.Windows.Forms.DockStyle.Left;
            this.panHint.Location = new System.Drawing.Point(0, 0);
            this.panHint.Name = "panHint";
            this.panHint.Padding = new System.Windows.Forms.Padding(1);
            this.panHint.Size = new System.Drawing.Size(150, 53);
            this.panHint.TabIndex = 12;
            // 
            // labHint
            // 
            this.labHint.AutoSize = true;
            this.labHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(103)))), ((int)(((byte)(234)))));
            this.labHint.Location = new System.Drawing.Point(39, 19);
            this.labHint.Name = "labHint";
            this.labHint.Size = new System.Drawing.Size(104, 17);
            this.labHint.TabIndex = 1;
            this.labHint.Text = "常见问题解决方案";
            this.labHint.Click += new System.EventHandler(this.labHint_Click);
            // 
            // picHint
            // 
            this.picHint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picHint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHint.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.hint;
            this.picHint.Location = new System.Drawing.Point(21, 20);
            this.picHint.Name = "picHint";
            this.picHint.Size = new System.Drawing.Size(14, 14);
            this.picHint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picHint.TabIndex = 0;
            this.picHint.TabStop = false;
            // 
            // ucNaviStep
            // 
            this.ucNaviStep.BackColor = System.Drawing.Color.Transparent;
            this.ucNaviStep.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucNaviStep.Location = new System.Drawing.Point(220, 3);
            this.ucNaviStep.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucNaviStep.Name = "ucNaviStep";
            this.ucNaviStep.Size = new System.Drawing.Size(542, 53);
            this.ucNaviStep.StepIndex = 0;
            this.ucNaviStep.TabIndex = 9;
            this.ucNaviStep.SelectedIndexChangedBefore += new WELRITEC.BidFileMakingTool.View.Controls.UCNavigation.SelectedIndexChangedBeforeEvent(this.ucNaviStep_SelectedIndexChangedBefore);
            this.ucNaviStep.SelectedIndexChanged += new WELRITEC.BidFileMakingTool.View.Controls.UCNavigation.SelectedIndexChangedEvent(this.ucNaviStep_SelectedIndexChanged);
            // 
            // pnlSaveTip
            // 
            this.pnlSaveTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSaveTip.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(100)))), ((int)(((byte)(94)))));
            this.pnlSaveTip.BorderLineWidth = 1;
            this.pnlSaveTip.Controls.Add(this.pbCloseTip);
            this.pnlSaveTip.Controls.Add(this.lblSaveTip);
            this.pnlSaveTip.ForeColor = System.Drawing.Color.White;
            this.pnlSaveTip.Location = new System.Drawing.Point(868, 9);
            this.pnlSaveTip.MaximumSize = new System.Drawing.Size(314, 35);
            this.pnlSaveTip.Name = "pnlSaveTip";
            this.pnlSaveTip.Radius = 5;
            this.pnlSaveTip.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(100)))), ((int)(((byte)(94)))));
            this.pnlSaveTip.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlSaveTip.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlSaveTip.Size = new System.Drawing.Size(314, 35);
            this.pnlSaveTip.TabIndex = 0;
            this.pnlSaveTip.Visible = false;
            // 
            // pbCloseTip
            // 
            this.pbCloseTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCloseTip.BackColor = System.Drawing.Color.Transparent;
            this.pbCloseTip.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.close;
            this.pbCloseTip.Location = new System.Drawing.Point(288, 10);
            this.pbCloseTip.Name = "pbCloseTip";
            this.pbCloseTip.Size = new System.Drawing.Size(16, 16);
            this.pbCloseTip.TabIndex = 1;
            this.pbCloseTip.TabStop = false;
            this.pbCloseTip.Click += new System.EventHandler(this.pbCloseTip_Click);
            // 
            // lblSaveTip
            // 
            this.lblSaveTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaveTip.AutoEllipsis = true;
            this.lblSaveTip.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSaveTip.Location = new System.Drawing.Point(3, 8);
            this.lblSaveTip.Name = "lblSaveTip";
            this.lblSaveTip.Size = new System.Drawing.Size(279, 19);
            this.lblSaveTip.TabIndex = 0;
            this.lblSaveTip.Text = "为了防止文件泄露，请断开网络进行制作！";
            // 
            // pnlOverAllOper
            // 
            this.pnlOverAllOper.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(164)))), ((int)(((byte)(198)))));
            tBorderRenderStyle2.LineWidth = 2F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlOverAllOper.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlOverAllOper.Controls.Add(this.panel4);
            this.pnlOverAllOper.Controls.Add(this.panel3);
            this.pnlOverAllOper.Controls.Add(this.pnlImportFile);
            this.pnlOverAllOper.Controls.Add(this.pnlSave);
            this.pnlOverAllOper.Location = new System.Drawing.Point(64, 17);
            this.pnlOverAllOper.Name = "pnlOverAllOper";
            this.pnlOverAllOper.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.pnlOverAllOper.Size = new System.Drawing.Size(114, 18);
            this.pnlOverAllOper.TabIndex = 8;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(113, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(17, 18);
            this.panel4.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(134)))), ((int)(((byte)(148)))));
            this.label3.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.Print;
            this.label3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(1, 6, 1, 6);
            this.label3.Size = new System.Drawing.Size(17, 18);
            this.label3.TabIndex = 7;
            this.label3.Text = "打印";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label3.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblExportBidFile);
            this.panel3.Controls.Add(this.ExportFileLoding);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(87, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(26, 18);
            this.panel3.TabIndex = 1;
            // 
            // lblExportBidFile
            // 
            this.lblExportBidFile.BackColor = System.Drawing.Color.Transparent;
            this.lblExportBidFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportBidFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExportBidFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExportBidFile.ForeColor = System.Drawing.Color.White;
            this.lblExportBidFile.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.ExportWhite3;
            this.lblExportBidFile.Location = new System.Drawing.Point(0, 0);
            this.lblExportBidFile.Name = "lblExportBidFile";
            this.lblExportBidFile.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblExportBidFile.Size = new System.Drawing.Size(26, 18);
            this.lblExportBidFile.TabIndex = 7;
            this.lblExportBidFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.lblExportBidFile, "导出投标文件");
            this.lblExportBidFile.Click += new System.EventHandler(this.lblExportBidFile_Click);
            // 
            // ExportFileLoding
            // 
            this.ExportFileLoding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ExportFileLoding.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ExportFileLoding.IsShowButton = false;
            this.ExportFileLoding.IsShowInCenter = true;
            this.ExportFileLoding.ISShowLodding = true;
            this.ExportFileLoding.IsShowWindow = true;
            this.ExportFileLoding.LoadingInfo = "正在导出投标文件...";
            this.ExportFileLoding.Location = new System.Drawing.Point(-177, -70);
            this.ExportFileLoding.Name = "ExportFileLoding";
            this.ExportFileLoding.Size = new System.Drawing.Size(380, 103);
            this.ExportFileLoding.TabIndex = 27;
            this.ExportFileLoding.Visible = false;
            // 
            // pnlImportFile
            // 
            this.pnlImportFile.Controls.Add(this.lblImportFile);
            this.pnlImportFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlImportFile.Location = new System.Drawing.Point(44, 0);
            this.pnlImportFile.Name = "pnlImportFile";
            this.pnlImportFile.Size = new System.Drawing.Size(43, 18);
            this.pnlImportFile.TabIndex = 0;
            // 
            // lblImportFile
            // 
            this.lblImportFile.BackColor = System.Drawing.Color.Transparent;
            this.lblImportFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImportFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFile.ForeColor = System.Drawing.Color.White;
            this.lblImportFile.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.importWhite3;
            this.lblImportFile.Location = new System.Drawing.Point(0, 0);
            this.lblImportFile.Name = "lblImportFile";
            this.lblImportFile.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblImportFile.Size = new System.Drawing.Size(43, 18);
            this.lblImportFile.TabIndex = 6;
            this.lblImportFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.lblImportFile, "导入投标文件");
            this.lblImportFile.Click += new System.EventHandler(this.lblImportFile_Click);
            // 
            // pnlSave
            // 
            this.pnlSave.Controls.Add(this.lblSave);
            this.pnlSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSave.Location = new System.Drawing.Point(18, 0);
            this.pnlSave.Name = "pnlSave";
            this.pnlSave.Size = new System.Drawing.Size(26, 18);
            this.pnlSave.TabIndex = 1;
            // 
            // lblSave
            // 
            this.lblSave.BackColor = System.Drawing.Color.Transparent;
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSave.ForeColor = System.Drawing.Color.White;
            this.lblSave.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.SaveWhite3;
            this.lblSave.Location = new System.Drawing.Point(0, 0);
            this.lblSave.Name = "lblSave";
            this.lblSave.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblSave.Size = new System.Drawing.Size(26, 18);
            this.lblSave.TabIndex = 7;
            this.lblSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.lblSave, "保存投标文件");
            this.lblSave.Click += new System.EventHandler(this.lblSave_Click);
            // 
            // menuExport
            // 
            this.menuExport.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tMenuCAExport,
            this.tMenuNoPassExport});
            this.menuExport.Name = "menuExport";
            this.menuExport.Size = new System.Drawing.Size(139, 52);
            // 
            // tMenuCAExport
            // 
            this.tMenuCAExport.Name = "tMenuCAExport";
            this.tMenuCAExport.Size = new System.Drawing.Size(138, 24);
            this.tMenuCAExport.Text = "加密导出";
            // 
            // tMenuNoPassExport
            // 
            this.tMenuNoPassExport.Name = "tMenuNoPassExport";
            this.tMenuNoPassExport.Size = new System.Drawing.Size(138, 24);
            this.tMenuNoPassExport.Text = "明文导出";
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.BackgroundImage = global::WELRITEC.BidFileMakingTool.Properties.Resources.logo2;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Location = new System.Drawing.Point(12, 11);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(32, 32);
            this.pbLogo.TabIndex = 12;
            this.pbLogo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 23);
            this.label1.TabIndex = 15;
            // 
            // menuTool
            // 
            this.menuTool.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmbBidFileSet,
            this.tsmSave,
            this.tsmExport,
            this.tsmImport});
            this.menuTool.Name = "menuTool";
            this.menuTool.Size = new System.Drawing.Size(187, 108);
            // 
            // tsmbBidFileSet
            // 
            this.tsmbBidFileSet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsmbBidFileSet.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.bidFileSet;
            this.tsmbBidFileSet.Name = "tsmbBidFileSet";
            this.tsmbBidFileSet.Size = new System.Drawing.Size(186, 26);
            this.tsmbBidFileSet.Text = "投标文件样式设置";
            this.tsmbBidFileSet.Visible = false;
            this.tsmbBidFileSet.Click += new System.EventHandler(this.tsmbBidFileSet_Click);
            // 
            // tsmSave
            // 
            this.tsmSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsmSave.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.Save;
            this.tsmSave.Name = "tsmSave";
            this.tsmSave.Size = new System.Drawing.Size(186, 26);
            this.tsmSave.Text = "保存当前章节";
            this.tsmSave.Click += new System.EventHandler(this.lblSave_Click);
            // 
            // tsmExport
            // 
            this.tsmExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsmExport.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.Export;
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.Size = new System.Drawing.Size(186, 26);
            this.tsmExport.Text = "导出标书文件";
            this.tsmExport.Click += new System.EventHandler(this.lblExportBidFile_Click);
            // 
            // tsmImport
            // 
            this.tsmImport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsmImport.Image = global::WELRITEC.BidFileMakingTool.Properties.Resources.Import;
            this.tsmImport.Name = "tsmImport";
            this.tsmImport.Size = new System.Drawing.Size(186, 26);
            this.tsmImport.Text = "导入标书文件";
            this.tsmImport.Click += new System.EventHandler(this.lblImportFile_Click);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.panelMain.BorderRenderStyle = tBorderRenderStyle3;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(1, 102);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(1);
            this.panelMain.Size = new System.Drawing.Size(1186, 715);
            this.panelMain.TabIndex = 11;
            // 
            // pnlOtherMes
            // 
            this.pnlOtherMes.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlOtherMes.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlOtherMes.Location = new System.Drawing.Point(652, 11);
            this.pnlOtherMes.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOtherMes.MaximumSize = new System.Drawing.Size(428, 64);
            this.pnlOtherMes.MinimumSize = new System.Drawing.Size(428, 64);
            this.pnlOtherMes.Name = "pnlOtherMes";
            this.pnlOtherMes.Size = new System.Drawing.Size(428, 64);
            this.pnlOtherMes.TabIndex = 14;
            this.pnlOtherMes.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(64)))), ((int)(((byte)(173)))));
            this.CaptionHeight = 48;
            this.ClientSize = new System.Drawing.Size(1188, 819);
            this.Controls.Add(this.pnlOverAllOper);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblPrjAndPackName);
            this.Controls.Add(this.labTenderNameAndCode);
            this.Controls.Add(this.pnlOtherMes);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowCaption = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "FrmMain";
            this.Radius = 1;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "投标文件制作工具";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ToolsClick += new System.EventHandler(this.FrmMain_ToolsClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.panelTop.ResumeLayout(false);
            this.panHint.ResumeLayout(false);
            this.panHint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHint)).EndInit();
            this.pnlSaveTip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseTip)).EndInit();
            this.pnlOverAllOper.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlImportFile.ResumeLayout(false);
            this.pnlSave.ResumeLayout(false);
            this.menuExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.menuTool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labTenderNameAndCode;
        private System.Windows.Forms.Label lblPrjAndPackName;
        private Comm.Controls.VCL.PanelEx panelMain;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel pnlSave;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlImportFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblExportBidFile;
        private System.Windows.Forms.Label lblImportFile;
        private Comm.Controls.Asynchronous.AsynchLoader ExportFileLoding;
        private System.Windows.Forms.ContextMenuStrip menuExport;
        private System.Windows.Forms.ToolStripMenuItem tMenuCAExport;
        private System.Windows.Forms.ToolStripMenuItem tMenuNoPassExport;
        private Comm.Controls.VCL.PanelRound pnlSaveTip;
        private System.Windows.Forms.PictureBox pbCloseTip;
        private System.Windows.Forms.Label lblSaveTip;
        private Comm.Controls.VCL.PanelEx pnlOverAllOper;
        private Comm.Controls.VCL.PanelEx pnlOtherMes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip menuTool;
        private System.Windows.Forms.ToolStripMenuItem tsmbBidFileSet;
        private System.Windows.Forms.ToolStripMenuItem tsmSave;
        private System.Windows.Forms.ToolStripMenuItem tsmExport;
        private System.Windows.Forms.ToolStripMenuItem tsmImport;
        private WELRITEC.BidFileMakingTool.View.Controls.UCNavigation ucNaviStep;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblSave;
        private Comm.Controls.VCL.PanelEx panHint;
        private System.Windows.Forms.Label labHint;
        private System.Windows.Forms.PictureBox picHint;
    }
}
