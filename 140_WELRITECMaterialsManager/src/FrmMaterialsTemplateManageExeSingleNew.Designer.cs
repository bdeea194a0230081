namespace WELRITEC.MaterialsManager
{
	partial class FrmMaterialsTemplateManageExeSingleNew
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaterialsTemplateManageExeSingleNew));
            this.splitForm = new System.Windows.Forms.SplitContainer();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.picMax = new System.Windows.Forms.PictureBox();
            this.picMin = new System.Windows.Forms.PictureBox();
            this.pnlWhiteLine = new System.Windows.Forms.Panel();
            this.lblLeftTitl = new System.Windows.Forms.Label();
            this.pnlMainForm = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlBatchUpdate = new Comm.Controls.VCL.PanelRound();
            this.lblBatchUpdate = new System.Windows.Forms.Label();
            this.pnlSearchName = new System.Windows.Forms.Panel();
            this.txtQueryName = new System.Windows.Forms.TextBox();
            this.pnlBorder_tableType = new System.Windows.Forms.Panel();
            this.cmbIndustryType = new System.Windows.Forms.ComboBox();
            this.pnl_btNetDelete = new Comm.Controls.VCL.PanelRound();
            this.btNetDelete = new System.Windows.Forms.Label();
            this.pnl_btNetCopy = new Comm.Controls.VCL.PanelRound();
            this.btNetCopy = new System.Windows.Forms.Label();
            this.pnl_btNetLeadOut = new Comm.Controls.VCL.PanelRound();
            this.btNetLeadOut = new System.Windows.Forms.Label();
            this.pnl_btNetAbolish = new Comm.Controls.VCL.PanelRound();
            this.btNetAbolish = new System.Windows.Forms.Label();
            this.pnl_btNetDownLoad = new Comm.Controls.VCL.PanelRound();
            this.btNetDownLoad = new System.Windows.Forms.Label();
            this.pnl_btnNetEffect = new Comm.Controls.VCL.PanelRound();
            this.btnNetEffect = new System.Windows.Forms.Label();
            this.pnl_btUpload = new Comm.Controls.VCL.PanelRound();
            this.btUpload = new System.Windows.Forms.Label();
            this.pnl_MaiDataFram = new System.Windows.Forms.Panel();
            this.pnlGridMain = new System.Windows.Forms.Panel();
            this.progressbar = new Comm.Controls.Asynchronous.AsynchLoader();
            this.panelUpload = new System.Windows.Forms.Panel();
            this.lblUploadMessage = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.pnlLocalMain = new Comm.Controls.VCL.PanelEx();
            this.olvNetWordList = new ObjectListViewEx.FastObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.olvLocalList = new ObjectListViewEx.FastObjectListView();
            this.pnlFenye = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cmbEveryOne = new System.Windows.Forms.ComboBox();
            this.ctrlPage1 = new WELRITEC.MaterialsManager.Controls.CtrlPage();
            this.pnl_btCopy = new Comm.Controls.VCL.PanelRound();
            this.btCopy = new System.Windows.Forms.Label();
            this.pnl_btLeadOut = new Comm.Controls.VCL.PanelRound();
            this.btLeadOut = new System.Windows.Forms.Label();
            this.pnl_btLeadIn = new Comm.Controls.VCL.PanelRound();
            this.btLeadIn = new System.Windows.Forms.Label();
            this.pnl_btDelete = new Comm.Controls.VCL.PanelRound();
            this.btDelete = new System.Windows.Forms.Label();
            this.pnl_btFileAdd = new Comm.Controls.VCL.PanelRound();
            this.btFileAdd = new System.Windows.Forms.Label();
            this.panelBtnSearch = new Comm.Controls.VCL.PanelRound();
            this.btQuery = new System.Windows.Forms.Label();
            this.pnlTemplateHeader = new System.Windows.Forms.Panel();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ckbUploadPDF = new System.Windows.Forms.CheckBox();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.btnBatchDown = new System.Windows.Forms.Label();
            this.btnListUpload = new Comm.Controls.VCL.PanelRound();
            this.btnBatchUpload = new System.Windows.Forms.Label();
            this.pnlTig = new System.Windows.Forms.Panel();
            this.lblTig = new System.Windows.Forms.Label();
            this.pnlSpecialConstract2 = new Comm.Controls.VCL.PanelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblSpecialConstract2 = new System.Windows.Forms.Label();
            this.pnlGeneralConstract2 = new Comm.Controls.VCL.PanelEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblGeneralConstract2 = new System.Windows.Forms.Label();
            this.pnlButtonLine = new System.Windows.Forms.Panel();
            this.pnlLeftFrame = new System.Windows.Forms.Panel();
            this.pnlTemplateALLList = new System.Windows.Forms.Panel();
            this.pnlTemplateTypeTitle = new System.Windows.Forms.Panel();
            this.lblCurrentFrmType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFrame = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolBoxMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipController1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitForm.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).BeginInit();
            this.pnlWhiteLine.SuspendLayout();
            this.pnlMainForm.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlBatchUpdate.SuspendLayout();
            this.pnlSearchName.SuspendLayout();
            this.pnlBorder_tableType.SuspendLayout();
            this.pnl_btNetDelete.SuspendLayout();
            this.pnl_btNetCopy.SuspendLayout();
            this.pnl_btNetLeadOut.SuspendLayout();
            this.pnl_btNetAbolish.SuspendLayout();
            this.pnl_btNetDownLoad.SuspendLayout();
            this.pnl_btnNetEffect.SuspendLayout();
            this.pnl_btUpload.SuspendLayout();
            this.pnl_MaiDataFram.SuspendLayout();
            this.pnlGridMain.SuspendLayout();
            this.panelUpload.SuspendLayout();
            this.pnlLocalMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvNetWordList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvLocalList)).BeginInit();
            this.pnlFenye.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnl_btCopy.SuspendLayout();
            this.pnl_btLeadOut.SuspendLayout();
            this.pnl_btLeadIn.SuspendLayout();
            this.pnl_btDelete.SuspendLayout();
            this.pnl_btFileAdd.SuspendLayout();
            this.panelBtnSearch.SuspendLayout();
            this.pnlTemplateHeader.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelRound1.SuspendLayout();
            this.btnListUpload.SuspendLayout();
            this.pnlTig.SuspendLayout();
            this.pnlSpecialConstract2.SuspendLayout();
            this.pnlGeneralConstract2.SuspendLayout();
            this.pnlLeftFrame.SuspendLayout();
            this.pnlTemplateALLList.SuspendLayout();
            this.pnlTemplateTypeTitle.SuspendLayout();
            this.pnlFrame.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.toolBoxMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitForm
            // 
            this.splitForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(118)))), ((int)(((byte)(189)))));
            this.splitForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitForm.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitForm.IsSplitterFixed = true;
            this.splitForm.Location = new System.Drawing.Point(0, 0);
            this.splitForm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitForm.Name = "splitForm";
            this.splitForm.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitForm.Panel1
            // 
            this.splitForm.Panel1.BackColor = System.Drawing.Color.White;
            this.splitForm.Panel1MinSize = 60;
            // 
            // splitForm.Panel2
            // 
            this.splitForm.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitForm.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitForm_Panel2_Paint);
            this.splitForm.Size = new System.Drawing.Size(1369, 610);
            this.splitForm.SplitterDistance = 60;
            this.splitForm.SplitterWidth = 1;
            this.splitForm.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHeader.Controls.Add(this.picExit);
            this.pnlHeader.Controls.Add(this.picMax);
            this.pnlHeader.Controls.Add(this.picMin);
            this.pnlHeader.Controls.Add(this.pnlWhiteLine);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.ForeColor = System.Drawing.Color.White;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1369, 60);
            this.pnlHeader.TabIndex = 0;
            this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlHeader_MouseDown_1);
            this.pnlHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseMove);
            // 
            // picExit
            // 
            this.picExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picExit.BackColor = System.Drawing.Color.Transparent;
            this.picExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExit.ErrorImage = null;
            this.picExit.Image = global::WELRITEC.MaterialsManager.Properties.Resources.Exe_Close;
            this.picExit.Location = new System.Drawing.Point(1349, 7);
            this.picExit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(14, 12);
            this.picExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picExit.TabIndex = 43;
            this.picExit.TabStop = false;
            this.picExit.Click += new System.EventHandler(this.picExit_Click);
            // 
            // picMax
            // 
            this.picMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picMax.BackColor = System.Drawing.Color.Transparent;
            this.picMax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMax.ErrorImage = null;
            this.picMax.Image = global::WELRITEC.MaterialsManager.Properties.Resources.NewExe_Max;
            this.picMax.Location = new System.Drawing.Point(1327, 7);
            this.picMax.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picMax.Name = "picMax";
            this.picMax.Size = new System.Drawing.Size(14, 12);
            this.picMax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMax.TabIndex = 42;
            this.picMax.TabStop = false;
            this.picMax.Click += new System.EventHandler(this.picMax_Click);
            // 
            // picMin
            // 
            this.picMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picMin.BackColor = System.Drawing.Color.Transparent;
            this.picMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMin.ErrorImage = null;
            this.picMin.Image = global::WELRITEC.MaterialsManager.Properties.Resources.Exe_Min;
            this.picMin.Location = new System.Drawing.Point(1305, 7);
            this.picMin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picMin.Name = "picMin";
            this.picMin.Size = new System.Drawing.Size(14, 12);
            this.picMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMin.TabIndex = 41;
            this.picMin.TabStop = false;
            this.picMin.Click += new System.EventHandler(this.picMin_Click);
            // 
            // pnlWhiteLine
            // 
            this.pnlWhiteLine.BackColor = System.Drawing.Color.Transparent;
            this.pnlWhiteLine.Controls.Add(this.lblLeftTitl);
            this.pnlWhiteLine.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlWhiteLine.Location = new System.Drawing.Point(0, 0);
            this.pnlWhiteLine.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlWhiteLine.Name = "pnlWhiteLine";
            this.pnlWhiteLine.Size = new System.Drawing.Size(172, 60);
            this.pnlWhiteLine.TabIndex = 0;
            // 
            // lblLeftTitl
            // 
            this.lblLeftTitl.AutoSize = true;
            this.lblLeftTitl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLeftTitl.Location = new System.Drawing.Point(23, 20);
            this.lblLeftTitl.Name = "lblLeftTitl";
            this.lblLeftTitl.Size = new System.Drawing.Size(90, 21);
            this.lblLeftTitl.TabIndex = 0;
            this.lblLeftTitl.Text = "知识库管理";
            // 
            // pnlMainForm
            // 
            this.pnlMainForm.BackColor = System.Drawing.Color.White;
            this.pnlMainForm.Controls.Add(this.panel2);
            this.pnlMainForm.Controls.Add(this.pnlTemplateHeader);
            this.pnlMainForm.Controls.Add(this.pnlLeftFrame);
            this.pnlMainForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainForm.Location = new System.Drawing.Point(0, 0);
            this.pnlMainForm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlMainForm.Name = "pnlMainForm";
            this.pnlMainForm.Size = new System.Drawing.Size(1369, 610);
            this.pnlMainForm.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlBatchUpdate);
            this.panel2.Controls.Add(this.pnlSearchName);
            this.panel2.Controls.Add(this.pnlBorder_tableType);
            this.panel2.Controls.Add(this.pnl_btNetDelete);
            this.panel2.Controls.Add(this.pnl_btNetCopy);
            this.panel2.Controls.Add(this.pnl_btNetLeadOut);
            this.panel2.Controls.Add(this.pnl_btNetAbolish);
            this.panel2.Controls.Add(this.pnl_btNetDownLoad);
            this.panel2.Controls.Add(this.pnl_btnNetEffect);
            this.panel2.Controls.Add(this.pnl_btUpload);
            this.panel2.Controls.Add(this.pnl_MaiDataFram);
            this.panel2.Controls.Add(this.pnl_btCopy);
            this.panel2.Controls.Add(this.pnl_btLeadOut);
            this.panel2.Controls.Add(this.pnl_btLeadIn);
            this.panel2.Controls.Add(this.pnl_btDelete);
            this.panel2.Controls.Add(this.pnl_btFileAdd);
            this.panel2.Controls.Add(this.panelBtnSearch);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(225, 40);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1144, 570);
            this.panel2.TabIndex = 4;
            // 
            // pnlBatchUpdate
            // 
            this.pnlBatchUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBatchUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlBatchUpdate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnlBatchUpdate.BorderLineWidth = 1;
            this.pnlBatchUpdate.Controls.Add(this.lblBatchUpdate);
            this.pnlBatchUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlBatchUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnlBatchUpdate.Location = new System.Drawing.Point(463, 17);
            this.pnlBatchUpdate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlBatchUpdate.Name = "pnlBatchUpdate";
            this.pnlBatchUpdate.Radius = 1;
            this.pnlBatchUpdate.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnlBatchUpdate.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnlBatchUpdate.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnlBatchUpdate.Size = new System.Drawing.Size(102, 33);
            this.pnlBatchUpdate.TabIndex = 38;
            this.pnlBatchUpdate.Click += new System.EventHandler(this.lblBatchUpdate_Click);
            // 
            // lblBatchUpdate
            // 
            this.lblBatchUpdate.BackColor = System.Drawing.Color.Transparent;
            this.lblBatchUpdate.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblBatchUpdate.ForeColor = System.Drawing.Color.White;
            this.lblBatchUpdate.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_Copy;
            this.lblBatchUpdate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblBatchUpdate.Location = new System.Drawing.Point(12, 7);
            this.lblBatchUpdate.Name = "lblBatchUpdate";
            this.lblBatchUpdate.Size = new System.Drawing.Size(80, 19);
            this.lblBatchUpdate.TabIndex = 39;
            this.lblBatchUpdate.Text = "更新范本";
            this.lblBatchUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBatchUpdate.Click += new System.EventHandler(this.lblBatchUpdate_Click);
            // 
            // pnlSearchName
            // 
            this.pnlSearchName.Controls.Add(this.txtQueryName);
            this.pnlSearchName.Location = new System.Drawing.Point(92, 20);
            this.pnlSearchName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlSearchName.Name = "pnlSearchName";
            this.pnlSearchName.Size = new System.Drawing.Size(208, 28);
            this.pnlSearchName.TabIndex = 3;
            this.pnlSearchName.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSearchName_Paint);
            // 
            // txtQueryName
            // 
            this.txtQueryName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQueryName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQueryName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(163)))));
            this.txtQueryName.Location = new System.Drawing.Point(5, 8);
            this.txtQueryName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtQueryName.MaxLength = 100;
            this.txtQueryName.Name = "txtQueryName";
            this.txtQueryName.Size = new System.Drawing.Size(198, 14);
            this.txtQueryName.TabIndex = 2;
            this.txtQueryName.Text = "请输入文件名称";
            this.txtQueryName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQueryName_KeyPress);
            this.txtQueryName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQueryName_KeyUp);
            this.txtQueryName.MouseLeave += new System.EventHandler(this.txtQueryName_MouseLeave);
            this.txtQueryName.MouseHover += new System.EventHandler(this.txtQueryName_MouseHover);
            // 
            // pnlBorder_tableType
            // 
            this.pnlBorder_tableType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.pnlBorder_tableType.Controls.Add(this.cmbIndustryType);
            this.pnlBorder_tableType.Location = new System.Drawing.Point(22, 20);
            this.pnlBorder_tableType.Name = "pnlBorder_tableType";
            this.pnlBorder_tableType.Size = new System.Drawing.Size(70, 28);
            this.pnlBorder_tableType.TabIndex = 37;
            this.pnlBorder_tableType.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBorder_tableType_Paint);
            // 
            // cmbIndustryType
            // 
            this.cmbIndustryType.BackColor = System.Drawing.Color.White;
            this.cmbIndustryType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbIndustryType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbIndustryType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cmbIndustryType.FormattingEnabled = true;
            this.cmbIndustryType.Location = new System.Drawing.Point(2, 1);
            this.cmbIndustryType.Name = "cmbIndustryType";
            this.cmbIndustryType.Size = new System.Drawing.Size(66, 25);
            this.cmbIndustryType.TabIndex = 41;
            this.cmbIndustryType.Text = "全部";
            this.cmbIndustryType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIndustryType_KeyPress);
            // 
            // pnl_btNetDelete
            // 
            this.pnl_btNetDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btNetDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btNetDelete.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnl_btNetDelete.BorderLineWidth = 1;
            this.pnl_btNetDelete.Controls.Add(this.btNetDelete);
            this.pnl_btNetDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btNetDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btNetDelete.Location = new System.Drawing.Point(751, 38);
            this.pnl_btNetDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btNetDelete.Name = "pnl_btNetDelete";
            this.pnl_btNetDelete.Radius = 1;
            this.pnl_btNetDelete.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btNetDelete.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btNetDelete.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btNetDelete.Size = new System.Drawing.Size(74, 33);
            this.pnl_btNetDelete.TabIndex = 13;
            // 
            // btNetDelete
            // 
            this.btNetDelete.BackColor = System.Drawing.Color.Transparent;
            this.btNetDelete.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btNetDelete.ForeColor = System.Drawing.Color.White;
            this.btNetDelete.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_Delete;
            this.btNetDelete.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btNetDelete.Location = new System.Drawing.Point(10, 7);
            this.btNetDelete.Name = "btNetDelete";
            this.btNetDelete.Size = new System.Drawing.Size(55, 19);
            this.btNetDelete.TabIndex = 46;
            this.btNetDelete.Text = "删除";
            this.btNetDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btNetDelete.Click += new System.EventHandler(this.btNetDelete_Click);
            // 
            // pnl_btNetCopy
            // 
            this.pnl_btNetCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btNetCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btNetCopy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnl_btNetCopy.BorderLineWidth = 1;
            this.pnl_btNetCopy.Controls.Add(this.btNetCopy);
            this.pnl_btNetCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btNetCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btNetCopy.Location = new System.Drawing.Point(1026, 38);
            this.pnl_btNetCopy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btNetCopy.Name = "pnl_btNetCopy";
            this.pnl_btNetCopy.Radius = 1;
            this.pnl_btNetCopy.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btNetCopy.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btNetCopy.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btNetCopy.Size = new System.Drawing.Size(102, 33);
            this.pnl_btNetCopy.TabIndex = 14;
            // 
            // btNetCopy
            // 
            this.btNetCopy.BackColor = System.Drawing.Color.Transparent;
            this.btNetCopy.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btNetCopy.ForeColor = System.Drawing.Color.White;
            this.btNetCopy.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_Copy;
            this.btNetCopy.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btNetCopy.Location = new System.Drawing.Point(11, 7);
            this.btNetCopy.Name = "btNetCopy";
            this.btNetCopy.Size = new System.Drawing.Size(80, 19);
            this.btNetCopy.TabIndex = 47;
            this.btNetCopy.Text = "复制范本";
            this.btNetCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btNetCopy.Click += new System.EventHandler(this.btNetCopy_Click);
            // 
            // pnl_btNetLeadOut
            // 
            this.pnl_btNetLeadOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btNetLeadOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btNetLeadOut.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnl_btNetLeadOut.BorderLineWidth = 1;
            this.pnl_btNetLeadOut.Controls.Add(this.btNetLeadOut);
            this.pnl_btNetLeadOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btNetLeadOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btNetLeadOut.Location = new System.Drawing.Point(914, 38);
            this.pnl_btNetLeadOut.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btNetLeadOut.Name = "pnl_btNetLeadOut";
            this.pnl_btNetLeadOut.Radius = 1;
            this.pnl_btNetLeadOut.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btNetLeadOut.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btNetLeadOut.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btNetLeadOut.Size = new System.Drawing.Size(102, 33);
            this.pnl_btNetLeadOut.TabIndex = 15;
            // 
            // btNetLeadOut
            // 
            this.btNetLeadOut.BackColor = System.Drawing.Color.Transparent;
            this.btNetLeadOut.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btNetLeadOut.ForeColor = System.Drawing.Color.White;
            this.btNetLeadOut.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_LeadOut;
            this.btNetLeadOut.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btNetLeadOut.Location = new System.Drawing.Point(11, 7);
            this.btNetLeadOut.Name = "btNetLeadOut";
            this.btNetLeadOut.Size = new System.Drawing.Size(80, 19);
            this.btNetLeadOut.TabIndex = 46;
            this.btNetLeadOut.Text = "导出范本";
            this.btNetLeadOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btNetLeadOut.Click += new System.EventHandler(this.btNetLeadOut_Click);
            // 
            // pnl_btNetAbolish
            // 
            this.pnl_btNetAbolish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btNetAbolish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btNetAbolish.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnl_btNetAbolish.BorderLineWidth = 1;
            this.pnl_btNetAbolish.Controls.Add(this.btNetAbolish);
            this.pnl_btNetAbolish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btNetAbolish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btNetAbolish.Location = new System.Drawing.Point(832, 38);
            this.pnl_btNetAbolish.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btNetAbolish.Name = "pnl_btNetAbolish";
            this.pnl_btNetAbolish.Radius = 1;
            this.pnl_btNetAbolish.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btNetAbolish.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btNetAbolish.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btNetAbolish.Size = new System.Drawing.Size(74, 33);
            this.pnl_btNetAbolish.TabIndex = 16;
            this.pnl_btNetAbolish.Visible = false;
            // 
            // btNetAbolish
            // 
            this.btNetAbolish.BackColor = System.Drawing.Color.Transparent;
            this.btNetAbolish.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btNetAbolish.ForeColor = System.Drawing.Color.White;
            this.btNetAbolish.Image = global::WELRITEC.MaterialsManager.Properties.Resources.废止;
            this.btNetAbolish.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btNetAbolish.Location = new System.Drawing.Point(10, 7);
            this.btNetAbolish.Name = "btNetAbolish";
            this.btNetAbolish.Size = new System.Drawing.Size(55, 19);
            this.btNetAbolish.TabIndex = 47;
            this.btNetAbolish.Text = "废止";
            this.btNetAbolish.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btNetAbolish.Click += new System.EventHandler(this.btNetAbolish_Click);
            // 
            // pnl_btNetDownLoad
            // 
            this.pnl_btNetDownLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btNetDownLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btNetDownLoad.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnl_btNetDownLoad.BorderLineWidth = 1;
            this.pnl_btNetDownLoad.Controls.Add(this.btNetDownLoad);
            this.pnl_btNetDownLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btNetDownLoad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btNetDownLoad.Location = new System.Drawing.Point(670, 38);
            this.pnl_btNetDownLoad.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btNetDownLoad.Name = "pnl_btNetDownLoad";
            this.pnl_btNetDownLoad.Radius = 1;
            this.pnl_btNetDownLoad.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btNetDownLoad.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btNetDownLoad.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btNetDownLoad.Size = new System.Drawing.Size(74, 33);
            this.pnl_btNetDownLoad.TabIndex = 17;
            // 
            // btNetDownLoad
            // 
            this.btNetDownLoad.BackColor = System.Drawing.Color.Transparent;
            this.btNetDownLoad.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btNetDownLoad.ForeColor = System.Drawing.Color.White;
            this.btNetDownLoad.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_LeadIn;
            this.btNetDownLoad.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btNetDownLoad.Location = new System.Drawing.Point(10, 7);
            this.btNetDownLoad.Name = "btNetDownLoad";
            this.btNetDownLoad.Size = new System.Drawing.Size(55, 19);
            this.btNetDownLoad.TabIndex = 45;
            this.btNetDownLoad.Text = "下载";
            this.btNetDownLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btNetDownLoad.Click += new System.EventHandler(this.btNetDownLoad_Click);
            // 
            // pnl_btnNetEffect
            // 
            this.pnl_btnNetEffect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btnNetEffect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btnNetEffect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnl_btnNetEffect.BorderLineWidth = 1;
            this.pnl_btnNetEffect.Controls.Add(this.btnNetEffect);
            this.pnl_btnNetEffect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btnNetEffect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btnNetEffect.Location = new System.Drawing.Point(590, 38);
            this.pnl_btnNetEffect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btnNetEffect.Name = "pnl_btnNetEffect";
            this.pnl_btnNetEffect.Radius = 1;
            this.pnl_btnNetEffect.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btnNetEffect.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btnNetEffect.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btnNetEffect.Size = new System.Drawing.Size(74, 33);
            this.pnl_btnNetEffect.TabIndex = 12;
            // 
            // btnNetEffect
            // 
            this.btnNetEffect.BackColor = System.Drawing.Color.Transparent;
            this.btnNetEffect.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnNetEffect.ForeColor = System.Drawing.Color.White;
            this.btnNetEffect.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_LeadOut;
            this.btnNetEffect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnNetEffect.Location = new System.Drawing.Point(11, 7);
            this.btnNetEffect.Name = "btnNetEffect";
            this.btnNetEffect.Size = new System.Drawing.Size(55, 19);
            this.btnNetEffect.TabIndex = 44;
            this.btnNetEffect.Text = "生效";
            this.btnNetEffect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNetEffect.Click += new System.EventHandler(this.btnNetEffect_Click);
            // 
            // pnl_btUpload
            // 
            this.pnl_btUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btUpload.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnl_btUpload.BorderLineWidth = 1;
            this.pnl_btUpload.Controls.Add(this.btUpload);
            this.pnl_btUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btUpload.Location = new System.Drawing.Point(724, 17);
            this.pnl_btUpload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btUpload.Name = "pnl_btUpload";
            this.pnl_btUpload.Radius = 1;
            this.pnl_btUpload.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btUpload.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btUpload.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btUpload.Size = new System.Drawing.Size(74, 33);
            this.pnl_btUpload.TabIndex = 10;
            // 
            // btUpload
            // 
            this.btUpload.BackColor = System.Drawing.Color.Transparent;
            this.btUpload.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btUpload.ForeColor = System.Drawing.Color.White;
            this.btUpload.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_Upload;
            this.btUpload.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btUpload.Location = new System.Drawing.Point(11, 7);
            this.btUpload.Name = "btUpload";
            this.btUpload.Size = new System.Drawing.Size(55, 19);
            this.btUpload.TabIndex = 44;
            this.btUpload.Text = "上传";
            this.btUpload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
            // 
            // pnl_MaiDataFram
            // 
            this.pnl_MaiDataFram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_MaiDataFram.Controls.Add(this.pnlGridMain);
            this.pnl_MaiDataFram.Location = new System.Drawing.Point(22, 64);
            this.pnl_MaiDataFram.Name = "pnl_MaiDataFram";
            this.pnl_MaiDataFram.Size = new System.Drawing.Size(1104, 493);
            this.pnl_MaiDataFram.TabIndex = 11;
            this.pnl_MaiDataFram.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // pnlGridMain
            // 
            this.pnlGridMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGridMain.BackColor = System.Drawing.Color.White;
            this.pnlGridMain.Controls.Add(this.progressbar);
            this.pnlGridMain.Controls.Add(this.panelUpload);
            this.pnlGridMain.Controls.Add(this.pnlLocalMain);
            this.pnlGridMain.Controls.Add(this.pnlFenye);
            this.pnlGridMain.Location = new System.Drawing.Point(1, 1);
            this.pnlGridMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlGridMain.Name = "pnlGridMain";
            this.pnlGridMain.Size = new System.Drawing.Size(1102, 491);
            this.pnlGridMain.TabIndex = 4;
            this.pnlGridMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlGridMain_Paint);
            // 
            // progressbar
            // 
            this.progressbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.progressbar.IsShowButton = true;
            this.progressbar.IsShowInCenter = true;
            this.progressbar.ISShowLodding = true;
            this.progressbar.IsShowWindow = true;
            this.progressbar.LoadingInfo = "数据加载中...";
            this.progressbar.Location = new System.Drawing.Point(417, 170);
            this.progressbar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressbar.Name = "progressbar";
            this.progressbar.Size = new System.Drawing.Size(268, 95);
            this.progressbar.TabIndex = 31;
            // 
            // panelUpload
            // 
            this.panelUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelUpload.Controls.Add(this.lblUploadMessage);
            this.panelUpload.Controls.Add(this.progressBarDownLoad);
            this.panelUpload.Location = new System.Drawing.Point(193, 284);
            this.panelUpload.Name = "panelUpload";
            this.panelUpload.Size = new System.Drawing.Size(460, 137);
            this.panelUpload.TabIndex = 36;
            this.panelUpload.Visible = false;
            // 
            // lblUploadMessage
            // 
            this.lblUploadMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadMessage.AutoEllipsis = true;
            this.lblUploadMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadMessage.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadMessage.ForeColor = System.Drawing.Color.White;
            this.lblUploadMessage.Location = new System.Drawing.Point(21, 47);
            this.lblUploadMessage.Name = "lblUploadMessage";
            this.lblUploadMessage.Size = new System.Drawing.Size(412, 14);
            this.lblUploadMessage.TabIndex = 23;
            this.lblUploadMessage.Text = "正在上传招标文件...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // pnlLocalMain
            // 
            this.pnlLocalMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlLocalMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlLocalMain.Controls.Add(this.olvNetWordList);
            this.pnlLocalMain.Controls.Add(this.olvLocalList);
            this.pnlLocalMain.Location = new System.Drawing.Point(8, 14);
            this.pnlLocalMain.Name = "pnlLocalMain";
            this.pnlLocalMain.Size = new System.Drawing.Size(684, 412);
            this.pnlLocalMain.TabIndex = 37;
            // 
            // olvNetWordList
            // 
            this.olvNetWordList.AllowSelectNullItem = false;
            this.olvNetWordList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvNetWordList.CellEditEnterChangesRows = true;
            this.olvNetWordList.CellEditUseWholeCell = false;
            this.olvNetWordList.CopySelectionOnControlC = false;
            this.olvNetWordList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvNetWordList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvNetWordList.FullRowSelect = true;
            this.olvNetWordList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvNetWordList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvNetWordList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvNetWordList.HideSelection = false;
            this.olvNetWordList.Location = new System.Drawing.Point(35, 216);
            this.olvNetWordList.Margin = new System.Windows.Forms.Padding(4, 9, 4, 9);
            this.olvNetWordList.MultiSelect = false;
            this.olvNetWordList.Name = "olvNetWordList";
            this.olvNetWordList.RowHeight = 45;
            this.olvNetWordList.SelectAllOnControlA = false;
            this.olvNetWordList.ShowGroups = false;
            this.olvNetWordList.ShowItemToolTips = true;
            this.olvNetWordList.Size = new System.Drawing.Size(682, 118);
            this.olvNetWordList.TabIndex = 22;
            this.olvNetWordList.UseCompatibleStateImageBehavior = false;
            this.olvNetWordList.View = System.Windows.Forms.View.Details;
            this.olvNetWordList.VirtualMode = true;
            this.olvNetWordList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvNetWordList_CellClick);
            this.olvNetWordList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvNetWordList_CellOver);
            this.olvNetWordList.SelectedIndexChanged += new System.EventHandler(this.olvNetWordList_SelectedIndexChanged);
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
            // olvLocalList
            // 
            this.olvLocalList.AllowSelectNullItem = false;
            this.olvLocalList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvLocalList.CellEditEnterChangesRows = true;
            this.olvLocalList.CellEditUseWholeCell = false;
            this.olvLocalList.CopySelectionOnControlC = false;
            this.olvLocalList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvLocalList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvLocalList.FullRowSelect = true;
            this.olvLocalList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvLocalList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvLocalList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvLocalList.HideSelection = false;
            this.olvLocalList.Location = new System.Drawing.Point(24, 44);
            this.olvLocalList.Margin = new System.Windows.Forms.Padding(4, 9, 4, 9);
            this.olvLocalList.MultiSelect = false;
            this.olvLocalList.Name = "olvLocalList";
            this.olvLocalList.RowHeight = 45;
            this.olvLocalList.SelectAllOnControlA = false;
            this.olvLocalList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(241)))), ((int)(((byte)(232)))));
            this.olvLocalList.ShowGroups = false;
            this.olvLocalList.ShowItemToolTips = true;
            this.olvLocalList.Size = new System.Drawing.Size(682, 120);
            this.olvLocalList.TabIndex = 21;
            this.olvLocalList.UseCompatibleStateImageBehavior = false;
            this.olvLocalList.View = System.Windows.Forms.View.Details;
            this.olvLocalList.VirtualMode = true;
            this.olvLocalList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvOnlineCacheList_CellClick);
            this.olvLocalList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvOnlineCacheList_CellOver);
            // 
            // pnlFenye
            // 
            this.pnlFenye.Controls.Add(this.label2);
            this.pnlFenye.Controls.Add(this.panel6);
            this.pnlFenye.Controls.Add(this.ctrlPage1);
            this.pnlFenye.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFenye.Location = new System.Drawing.Point(0, 456);
            this.pnlFenye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlFenye.Name = "pnlFenye";
            this.pnlFenye.Size = new System.Drawing.Size(1102, 35);
            this.pnlFenye.TabIndex = 0;
            this.pnlFenye.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFenye_Paint);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label2.Location = new System.Drawing.Point(1043, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 17);
            this.label2.TabIndex = 40;
            this.label2.Text = "条/页";
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.cmbEveryOne);
            this.panel6.Location = new System.Drawing.Point(987, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(51, 29);
            this.panel6.TabIndex = 39;
            // 
            // cmbEveryOne
            // 
            this.cmbEveryOne.BackColor = System.Drawing.Color.White;
            this.cmbEveryOne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEveryOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbEveryOne.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbEveryOne.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cmbEveryOne.FormattingEnabled = true;
            this.cmbEveryOne.Location = new System.Drawing.Point(3, 2);
            this.cmbEveryOne.Name = "cmbEveryOne";
            this.cmbEveryOne.Size = new System.Drawing.Size(46, 25);
            this.cmbEveryOne.TabIndex = 41;
            this.cmbEveryOne.SelectedIndexChanged += new System.EventHandler(this.cmbEveryOne_SelectedIndexChanged);
            // 
            // ctrlPage1
            // 
            this.ctrlPage1.CurrentPageNumber = 1;
            this.ctrlPage1.Location = new System.Drawing.Point(340, 7);
            this.ctrlPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlPage1.Name = "ctrlPage1";
            this.ctrlPage1.PageCount = 0;
            this.ctrlPage1.PageSize = 20;
            this.ctrlPage1.RecordCount = 0;
            this.ctrlPage1.Size = new System.Drawing.Size(421, 20);
            this.ctrlPage1.TabIndex = 24;
            this.ctrlPage1.EventTurnPage += new WELRITEC.MaterialsManager.Controls.CtrlPage.TurnPage(this.ctrlPage1_EventTurnPage);
            // 
            // pnl_btCopy
            // 
            this.pnl_btCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btCopy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnl_btCopy.BorderLineWidth = 1;
            this.pnl_btCopy.Controls.Add(this.btCopy);
            this.pnl_btCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btCopy.Location = new System.Drawing.Point(1026, 17);
            this.pnl_btCopy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btCopy.Name = "pnl_btCopy";
            this.pnl_btCopy.Radius = 1;
            this.pnl_btCopy.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btCopy.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btCopy.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btCopy.Size = new System.Drawing.Size(102, 33);
            this.pnl_btCopy.TabIndex = 10;
            this.pnl_btCopy.Click += new System.EventHandler(this.btCopy_Click);
            // 
            // btCopy
            // 
            this.btCopy.BackColor = System.Drawing.Color.Transparent;
            this.btCopy.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btCopy.ForeColor = System.Drawing.Color.White;
            this.btCopy.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_Copy;
            this.btCopy.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btCopy.Location = new System.Drawing.Point(11, 7);
            this.btCopy.Name = "btCopy";
            this.btCopy.Size = new System.Drawing.Size(80, 19);
            this.btCopy.TabIndex = 46;
            this.btCopy.Text = "复制范本";
            this.btCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCopy.Click += new System.EventHandler(this.btCopy_Click);
            // 
            // pnl_btLeadOut
            // 
            this.pnl_btLeadOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btLeadOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btLeadOut.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnl_btLeadOut.BorderLineWidth = 1;
            this.pnl_btLeadOut.Controls.Add(this.btLeadOut);
            this.pnl_btLeadOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btLeadOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btLeadOut.Location = new System.Drawing.Point(914, 17);
            this.pnl_btLeadOut.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btLeadOut.Name = "pnl_btLeadOut";
            this.pnl_btLeadOut.Radius = 1;
            this.pnl_btLeadOut.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btLeadOut.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btLeadOut.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btLeadOut.Size = new System.Drawing.Size(102, 33);
            this.pnl_btLeadOut.TabIndex = 10;
            this.pnl_btLeadOut.Click += new System.EventHandler(this.btLeadOut_Click);
            // 
            // btLeadOut
            // 
            this.btLeadOut.BackColor = System.Drawing.Color.Transparent;
            this.btLeadOut.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btLeadOut.ForeColor = System.Drawing.Color.White;
            this.btLeadOut.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_LeadOut;
            this.btLeadOut.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btLeadOut.Location = new System.Drawing.Point(12, 7);
            this.btLeadOut.Name = "btLeadOut";
            this.btLeadOut.Size = new System.Drawing.Size(80, 19);
            this.btLeadOut.TabIndex = 45;
            this.btLeadOut.Text = "导出范本";
            this.btLeadOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btLeadOut.Click += new System.EventHandler(this.btLeadOut_Click);
            // 
            // pnl_btLeadIn
            // 
            this.pnl_btLeadIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btLeadIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btLeadIn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnl_btLeadIn.BorderLineWidth = 1;
            this.pnl_btLeadIn.Controls.Add(this.btLeadIn);
            this.pnl_btLeadIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btLeadIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btLeadIn.Location = new System.Drawing.Point(805, 17);
            this.pnl_btLeadIn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btLeadIn.Name = "pnl_btLeadIn";
            this.pnl_btLeadIn.Radius = 1;
            this.pnl_btLeadIn.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btLeadIn.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btLeadIn.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btLeadIn.Size = new System.Drawing.Size(102, 33);
            this.pnl_btLeadIn.TabIndex = 10;
            this.pnl_btLeadIn.Click += new System.EventHandler(this.btLeadIn_Click);
            // 
            // btLeadIn
            // 
            this.btLeadIn.BackColor = System.Drawing.Color.Transparent;
            this.btLeadIn.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btLeadIn.ForeColor = System.Drawing.Color.White;
            this.btLeadIn.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_LeadIn;
            this.btLeadIn.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btLeadIn.Location = new System.Drawing.Point(12, 7);
            this.btLeadIn.Name = "btLeadIn";
            this.btLeadIn.Size = new System.Drawing.Size(80, 19);
            this.btLeadIn.TabIndex = 44;
            this.btLeadIn.Text = "导入范本";
            this.btLeadIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btLeadIn.Click += new System.EventHandler(this.btLeadIn_Click);
            // 
            // pnl_btDelete
            // 
            this.pnl_btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btDelete.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.pnl_btDelete.BorderLineWidth = 1;
            this.pnl_btDelete.Controls.Add(this.btDelete);
            this.pnl_btDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btDelete.Location = new System.Drawing.Point(643, 17);
            this.pnl_btDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btDelete.Name = "pnl_btDelete";
            this.pnl_btDelete.Radius = 1;
            this.pnl_btDelete.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btDelete.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btDelete.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btDelete.Size = new System.Drawing.Size(74, 33);
            this.pnl_btDelete.TabIndex = 10;
            this.pnl_btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btDelete
            // 
            this.btDelete.BackColor = System.Drawing.Color.Transparent;
            this.btDelete.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btDelete.ForeColor = System.Drawing.Color.White;
            this.btDelete.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_Delete;
            this.btDelete.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btDelete.Location = new System.Drawing.Point(10, 7);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(55, 19);
            this.btDelete.TabIndex = 41;
            this.btDelete.Text = "删除";
            this.btDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // pnl_btFileAdd
            // 
            this.pnl_btFileAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_btFileAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_btFileAdd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btFileAdd.BorderLineWidth = 1;
            this.pnl_btFileAdd.Controls.Add(this.btFileAdd);
            this.pnl_btFileAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnl_btFileAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.pnl_btFileAdd.Location = new System.Drawing.Point(563, 17);
            this.pnl_btFileAdd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnl_btFileAdd.Name = "pnl_btFileAdd";
            this.pnl_btFileAdd.Radius = 1;
            this.pnl_btFileAdd.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.pnl_btFileAdd.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.pnl_btFileAdd.RoundPadding = new System.Windows.Forms.Padding(2);
            this.pnl_btFileAdd.Size = new System.Drawing.Size(74, 33);
            this.pnl_btFileAdd.TabIndex = 9;
            this.pnl_btFileAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btFileAdd
            // 
            this.btFileAdd.BackColor = System.Drawing.Color.Transparent;
            this.btFileAdd.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btFileAdd.ForeColor = System.Drawing.Color.White;
            this.btFileAdd.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_Add;
            this.btFileAdd.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btFileAdd.Location = new System.Drawing.Point(11, 7);
            this.btFileAdd.Name = "btFileAdd";
            this.btFileAdd.Size = new System.Drawing.Size(55, 19);
            this.btFileAdd.TabIndex = 40;
            this.btFileAdd.Text = "新增";
            this.btFileAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btFileAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // panelBtnSearch
            // 
            this.panelBtnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelBtnSearch.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panelBtnSearch.BorderLineWidth = 1;
            this.panelBtnSearch.Controls.Add(this.btQuery);
            this.panelBtnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelBtnSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panelBtnSearch.Location = new System.Drawing.Point(298, 17);
            this.panelBtnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelBtnSearch.Name = "panelBtnSearch";
            this.panelBtnSearch.Radius = 1;
            this.panelBtnSearch.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panelBtnSearch.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.None;
            this.panelBtnSearch.RoundPadding = new System.Windows.Forms.Padding(2);
            this.panelBtnSearch.Size = new System.Drawing.Size(74, 33);
            this.panelBtnSearch.TabIndex = 8;
            this.panelBtnSearch.Click += new System.EventHandler(this.btQuery_Click);
            // 
            // btQuery
            // 
            this.btQuery.BackColor = System.Drawing.Color.Transparent;
            this.btQuery.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btQuery.ForeColor = System.Drawing.Color.White;
            this.btQuery.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_search;
            this.btQuery.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btQuery.Location = new System.Drawing.Point(12, 7);
            this.btQuery.Name = "btQuery";
            this.btQuery.Size = new System.Drawing.Size(50, 19);
            this.btQuery.TabIndex = 0;
            this.btQuery.Text = "查询";
            this.btQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btQuery.Click += new System.EventHandler(this.btQuery_Click);
            // 
            // pnlTemplateHeader
            // 
            this.pnlTemplateHeader.BackgroundImage = global::WELRITEC.MaterialsManager.Properties.Resources.New_topbg;
            this.pnlTemplateHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTemplateHeader.Controls.Add(this.panelEx7);
            this.pnlTemplateHeader.Controls.Add(this.pnlButtonLine);
            this.pnlTemplateHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTemplateHeader.Location = new System.Drawing.Point(225, 0);
            this.pnlTemplateHeader.Name = "pnlTemplateHeader";
            this.pnlTemplateHeader.Size = new System.Drawing.Size(1144, 40);
            this.pnlTemplateHeader.TabIndex = 6;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx7.Controls.Add(this.panel5);
            this.panelEx7.Controls.Add(this.pnlTig);
            this.panelEx7.Controls.Add(this.pnlSpecialConstract2);
            this.panelEx7.Controls.Add(this.pnlGeneralConstract2);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panelEx7.Size = new System.Drawing.Size(1144, 40);
            this.panelEx7.TabIndex = 39;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ckbUploadPDF);
            this.panel5.Controls.Add(this.panelRound1);
            this.panel5.Controls.Add(this.btnListUpload);
            this.panel5.Location = new System.Drawing.Point(483, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(395, 38);
            this.panel5.TabIndex = 40;
            this.panel5.Visible = false;
            // 
            // ckbUploadPDF
            // 
            this.ckbUploadPDF.AutoSize = true;
            this.ckbUploadPDF.Location = new System.Drawing.Point(10, 13);
            this.ckbUploadPDF.Name = "ckbUploadPDF";
            this.ckbUploadPDF.Size = new System.Drawing.Size(114, 16);
            this.ckbUploadPDF.TabIndex = 40;
            this.ckbUploadPDF.Text = "上传时不生成PDF";
            this.ckbUploadPDF.UseVisualStyleBackColor = true;
            // 
            // panelRound1
            // 
            this.panelRound1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRound1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelRound1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.panelRound1.BorderLineWidth = 1;
            this.panelRound1.Controls.Add(this.btnBatchDown);
            this.panelRound1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelRound1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.panelRound1.Location = new System.Drawing.Point(292, 3);
            this.panelRound1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.Radius = 1;
            this.panelRound1.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Left;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(2);
            this.panelRound1.Size = new System.Drawing.Size(100, 33);
            this.panelRound1.TabIndex = 39;
            // 
            // btnBatchDown
            // 
            this.btnBatchDown.BackColor = System.Drawing.Color.Transparent;
            this.btnBatchDown.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBatchDown.ForeColor = System.Drawing.Color.White;
            this.btnBatchDown.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_LeadIn;
            this.btnBatchDown.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnBatchDown.Location = new System.Drawing.Point(12, 7);
            this.btnBatchDown.Name = "btnBatchDown";
            this.btnBatchDown.Size = new System.Drawing.Size(80, 19);
            this.btnBatchDown.TabIndex = 45;
            this.btnBatchDown.Text = "批量下载";
            this.btnBatchDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBatchDown.Click += new System.EventHandler(this.labelControl4_Click);
            // 
            // btnListUpload
            // 
            this.btnListUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnListUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnListUpload.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.btnListUpload.BorderLineWidth = 1;
            this.btnListUpload.Controls.Add(this.btnBatchUpload);
            this.btnListUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.btnListUpload.Location = new System.Drawing.Point(171, 4);
            this.btnListUpload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnListUpload.Name = "btnListUpload";
            this.btnListUpload.Radius = 1;
            this.btnListUpload.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(152)))), ((int)(((byte)(217)))));
            this.btnListUpload.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Left;
            this.btnListUpload.RoundPadding = new System.Windows.Forms.Padding(2);
            this.btnListUpload.Size = new System.Drawing.Size(100, 33);
            this.btnListUpload.TabIndex = 10;
            // 
            // btnBatchUpload
            // 
            this.btnBatchUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnBatchUpload.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBatchUpload.ForeColor = System.Drawing.Color.White;
            this.btnBatchUpload.Image = global::WELRITEC.MaterialsManager.Properties.Resources.New_Upload;
            this.btnBatchUpload.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnBatchUpload.Location = new System.Drawing.Point(10, 7);
            this.btnBatchUpload.Name = "btnBatchUpload";
            this.btnBatchUpload.Size = new System.Drawing.Size(80, 19);
            this.btnBatchUpload.TabIndex = 44;
            this.btnBatchUpload.Text = "批量上传";
            this.btnBatchUpload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBatchUpload.Click += new System.EventHandler(this.labelControl3_Click);
            // 
            // pnlTig
            // 
            this.pnlTig.BackColor = System.Drawing.Color.Transparent;
            this.pnlTig.Controls.Add(this.lblTig);
            this.pnlTig.Location = new System.Drawing.Point(960, 2);
            this.pnlTig.Name = "pnlTig";
            this.pnlTig.Size = new System.Drawing.Size(143, 36);
            this.pnlTig.TabIndex = 38;
            this.pnlTig.Visible = false;
            this.pnlTig.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTig_Paint);
            // 
            // lblTig
            // 
            this.lblTig.AutoSize = true;
            this.lblTig.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(125)))), ((int)(((byte)(65)))));
            this.lblTig.Location = new System.Drawing.Point(3, 7);
            this.lblTig.Name = "lblTig";
            this.lblTig.Size = new System.Drawing.Size(81, 19);
            this.lblTig.TabIndex = 37;
            this.lblTig.Text = "                  ";
            // 
            // pnlSpecialConstract2
            // 
            this.pnlSpecialConstract2.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(166)))), ((int)(((byte)(204)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlSpecialConstract2.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlSpecialConstract2.Controls.Add(this.panel3);
            this.pnlSpecialConstract2.Controls.Add(this.lblSpecialConstract2);
            this.pnlSpecialConstract2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlSpecialConstract2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSpecialConstract2.Location = new System.Drawing.Point(90, 1);
            this.pnlSpecialConstract2.Name = "pnlSpecialConstract2";
            this.pnlSpecialConstract2.Size = new System.Drawing.Size(110, 38);
            this.pnlSpecialConstract2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panel3.Location = new System.Drawing.Point(25, 36);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(61, 2);
            this.panel3.TabIndex = 2;
            this.panel3.Visible = false;
            this.panel3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnTemplateNet_MouseClick);
            // 
            // lblSpecialConstract2
            // 
            this.lblSpecialConstract2.AutoSize = true;
            this.lblSpecialConstract2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSpecialConstract2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpecialConstract2.ForeColor = System.Drawing.Color.Black;
            this.lblSpecialConstract2.Location = new System.Drawing.Point(25, 10);
            this.lblSpecialConstract2.Name = "lblSpecialConstract2";
            this.lblSpecialConstract2.Size = new System.Drawing.Size(61, 19);
            this.lblSpecialConstract2.TabIndex = 0;
            this.lblSpecialConstract2.Text = "平台文件";
            this.lblSpecialConstract2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnTemplateNet_MouseClick);
            // 
            // pnlGeneralConstract2
            // 
            this.pnlGeneralConstract2.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(166)))), ((int)(((byte)(204)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlGeneralConstract2.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlGeneralConstract2.Controls.Add(this.panel4);
            this.pnlGeneralConstract2.Controls.Add(this.lblGeneralConstract2);
            this.pnlGeneralConstract2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlGeneralConstract2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlGeneralConstract2.Location = new System.Drawing.Point(0, 1);
            this.pnlGeneralConstract2.Name = "pnlGeneralConstract2";
            this.pnlGeneralConstract2.Size = new System.Drawing.Size(90, 38);
            this.pnlGeneralConstract2.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panel4.Location = new System.Drawing.Point(25, 36);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(61, 2);
            this.panel4.TabIndex = 2;
            this.panel4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnTemplateLocal_MouseClick);
            // 
            // lblGeneralConstract2
            // 
            this.lblGeneralConstract2.AutoSize = true;
            this.lblGeneralConstract2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGeneralConstract2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGeneralConstract2.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralConstract2.Location = new System.Drawing.Point(25, 10);
            this.lblGeneralConstract2.Name = "lblGeneralConstract2";
            this.lblGeneralConstract2.Size = new System.Drawing.Size(61, 19);
            this.lblGeneralConstract2.TabIndex = 0;
            this.lblGeneralConstract2.Text = "本地文件";
            this.lblGeneralConstract2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnTemplateLocal_MouseClick);
            // 
            // pnlButtonLine
            // 
            this.pnlButtonLine.Location = new System.Drawing.Point(23, 34);
            this.pnlButtonLine.Name = "pnlButtonLine";
            this.pnlButtonLine.Size = new System.Drawing.Size(65, 3);
            this.pnlButtonLine.TabIndex = 7;
            // 
            // pnlLeftFrame
            // 
            this.pnlLeftFrame.Controls.Add(this.pnlTemplateALLList);
            this.pnlLeftFrame.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftFrame.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftFrame.Name = "pnlLeftFrame";
            this.pnlLeftFrame.Size = new System.Drawing.Size(225, 610);
            this.pnlLeftFrame.TabIndex = 5;
            this.pnlLeftFrame.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // pnlTemplateALLList
            // 
            this.pnlTemplateALLList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTemplateALLList.AutoScroll = true;
            this.pnlTemplateALLList.BackColor = System.Drawing.Color.White;
            this.pnlTemplateALLList.Controls.Add(this.pnlTemplateTypeTitle);
            this.pnlTemplateALLList.Location = new System.Drawing.Point(0, 0);
            this.pnlTemplateALLList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlTemplateALLList.Name = "pnlTemplateALLList";
            this.pnlTemplateALLList.Size = new System.Drawing.Size(225, 610);
            this.pnlTemplateALLList.TabIndex = 1;
            this.pnlTemplateALLList.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTemplateALLList_Paint);
            // 
            // pnlTemplateTypeTitle
            // 
            this.pnlTemplateTypeTitle.Controls.Add(this.lblCurrentFrmType);
            this.pnlTemplateTypeTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTemplateTypeTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTemplateTypeTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlTemplateTypeTitle.Name = "pnlTemplateTypeTitle";
            this.pnlTemplateTypeTitle.Size = new System.Drawing.Size(225, 40);
            this.pnlTemplateTypeTitle.TabIndex = 0;
            this.pnlTemplateTypeTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTemplateTypeTitle_Paint);
            // 
            // lblCurrentFrmType
            // 
            this.lblCurrentFrmType.AutoSize = true;
            this.lblCurrentFrmType.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCurrentFrmType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.lblCurrentFrmType.Location = new System.Drawing.Point(82, 11);
            this.lblCurrentFrmType.Name = "lblCurrentFrmType";
            this.lblCurrentFrmType.Size = new System.Drawing.Size(61, 19);
            this.lblCurrentFrmType.TabIndex = 0;
            this.lblCurrentFrmType.Text = "素材分类";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(21, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 14);
            this.label1.TabIndex = 23;
            this.label1.Text = "正在上传招标文件...";
            // 
            // pnlFrame
            // 
            this.pnlFrame.BackColor = System.Drawing.Color.White;
            this.pnlFrame.Controls.Add(this.pnlMainForm);
            this.pnlFrame.Controls.Add(this.splitForm);
            this.pnlFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFrame.Location = new System.Drawing.Point(0, 90);
            this.pnlFrame.Name = "pnlFrame";
            this.pnlFrame.Size = new System.Drawing.Size(1369, 610);
            this.pnlFrame.TabIndex = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBar1.Location = new System.Drawing.Point(24, 81);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(409, 10);
            this.progressBar1.TabIndex = 22;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1800000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTop.Controls.Add(this.pnlHeader);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 30);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1369, 60);
            this.pnlTop.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1369, 30);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlHeader_MouseDown_1);
            // 
            // toolBoxMenuStrip
            // 
            this.toolBoxMenuStrip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolBoxMenuStrip.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolBoxMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFeedback});
            this.toolBoxMenuStrip.Name = "toolBoxMenuStrip";
            this.toolBoxMenuStrip.Size = new System.Drawing.Size(125, 26);
            // 
            // tsmFeedback
            // 
            this.tsmFeedback.Name = "tsmFeedback";
            this.tsmFeedback.Size = new System.Drawing.Size(124, 22);
            this.tsmFeedback.Text = "问题反馈";
            this.tsmFeedback.Click += new System.EventHandler(this.tsmFeedback_Click);
            // 
            // toolTipController1
            // 
            this.toolTipController1.ShowAlways = true;
            // 
            // FrmMaterialsTemplateManageExeSingleNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(133)))), ((int)(((byte)(188)))));
            this.ClientSize = new System.Drawing.Size(1369, 700);
            this.Controls.Add(this.pnlFrame);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(1330, 685);
            this.Name = "FrmMaterialsTemplateManageExeSingleNew";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmMaterialsTemplateManageExe_Load);
            this.ClientSizeChanged += new System.EventHandler(this.FrmMaterialsTemplateManageExe_ClientSizeChanged);
            this.splitForm.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).EndInit();
            this.pnlWhiteLine.ResumeLayout(false);
            this.pnlWhiteLine.PerformLayout();
            this.pnlMainForm.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlBatchUpdate.ResumeLayout(false);
            this.pnlSearchName.ResumeLayout(false);
            this.pnlSearchName.PerformLayout();
            this.pnlBorder_tableType.ResumeLayout(false);
            this.pnl_btNetDelete.ResumeLayout(false);
            this.pnl_btNetCopy.ResumeLayout(false);
            this.pnl_btNetLeadOut.ResumeLayout(false);
            this.pnl_btNetAbolish.ResumeLayout(false);
            this.pnl_btNetDownLoad.ResumeLayout(false);
            this.pnl_btnNetEffect.ResumeLayout(false);
            this.pnl_btUpload.ResumeLayout(false);
            this.pnl_MaiDataFram.ResumeLayout(false);
            this.pnlGridMain.ResumeLayout(false);
            this.panelUpload.ResumeLayout(false);
            this.pnlLocalMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvNetWordList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvLocalList)).EndInit();
            this.pnlFenye.ResumeLayout(false);
            this.pnlFenye.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.pnl_btCopy.ResumeLayout(false);
            this.pnl_btLeadOut.ResumeLayout(false);
            this.pnl_btLeadIn.ResumeLayout(false);
            this.pnl_btDelete.ResumeLayout(false);
            this.pnl_btFileAdd.ResumeLayout(false);
            this.panelBtnSearch.ResumeLayout(false);
            this.pnlTemplateHeader.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panelRound1.ResumeLayout(false);
            this.btnListUpload.ResumeLayout(false);
            this.pnlTig.ResumeLayout(false);
            this.pnlTig.PerformLayout();
            this.pnlSpecialConstract2.ResumeLayout(false);
            this.pnlSpecialConstract2.PerformLayout();
            this.pnlGeneralConstract2.ResumeLayout(false);
            this.pnlGeneralConstract2.PerformLayout();
            this.pnlLeftFrame.ResumeLayout(false);
            this.pnlTemplateALLList.ResumeLayout(false);
            this.pnlTemplateTypeTitle.ResumeLayout(false);
            this.pnlTemplateTypeTitle.PerformLayout();
            this.pnlFrame.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.toolBoxMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
