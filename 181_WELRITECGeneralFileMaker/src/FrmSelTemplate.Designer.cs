namespace WELRITEC.GeneralFileMaker
{
    partial class FrmSelTemplate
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelTemplate));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.asynchImport = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlNavigation = new Comm.Controls.VCL.PanelEx();
            this.flPnlPathNavi = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pnlNetworkTemplate = new Comm.Controls.VCL.PanelEx();
            this.lblNetworkTemplate = new System.Windows.Forms.Label();
            this.pnlBottomNetworkTemplate = new Comm.Controls.VCL.PanelEx();
            this.pnlLocalTemplate = new Comm.Controls.VCL.PanelEx();
            this.lblLocalTemplate = new System.Windows.Forms.Label();
            this.pnlBottomLocalTemplate = new Comm.Controls.VCL.PanelEx();
            this.btnNewBiddingTempType = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnImportTemplate = new System.Windows.Forms.Button();
            this.btnExportTemplate = new System.Windows.Forms.Button();
            this.btnDelTamplate = new System.Windows.Forms.Button();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblUploadMessage = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.flpNetworkTemplate = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlNetworkTemplateType = new Comm.Controls.VCL.PanelEx();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.lblService = new System.Windows.Forms.Label();
            this.pnlService = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblGoods = new System.Windows.Forms.Label();
            this.pnlGoods = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblProject = new System.Windows.Forms.Label();
            this.pnlProject = new Comm.Controls.VCL.PanelEx();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlNetworkTemplate.SuspendLayout();
            this.pnlLocalTemplate.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlNetworkTemplateType.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 120);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1020, 533);
            this.flowLayoutPanel1.TabIndex = 12;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delTemplateToolStripMenuItem,
            this.tsmiChangeName});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // delTemplateToolStripMenuItem
            // 
            this.delTemplateToolStripMenuItem.Name = "delTemplateToolStripMenuItem";
            this.delTemplateToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.delTemplateToolStripMenuItem.Text = "删除模板";
            this.delTemplateToolStripMenuItem.Click += new System.EventHandler(this.delTemplateToolStripMenuItem_Click);
            // 
            // tsmiChangeName
            // 
            this.tsmiChangeName.Name = "tsmiChangeName";
            this.tsmiChangeName.Size = new System.Drawing.Size(124, 22);
            this.tsmiChangeName.Text = "修改名称";
            this.tsmiChangeName.Click += new System.EventHandler(this.tsmiChangeName_Click);
            // 
            // asynchImport
            // 
            this.asynchImport.BackColor = System.Drawing.Color.Lavender;
            this.asynchImport.IsShowButton = false;
            this.asynchImport.IsShowInCenter = true;
            this.asynchImport.ISShowLodding = true;
            this.asynchImport.IsShowWindow = true;
            this.asynchImport.LoadingInfo = "正在导入文件，请稍等...";
            this.asynchImport.Location = new System.Drawing.Point(328, 250);
            this.asynchImport.Name = "asynchImport";
            this.asynchImport.Size = new System.Drawing.Size(380, 135);
            this.asynchImport.TabIndex = 16;
            this.asynchImport.Visible = false;
            // 
            // pnlNavigation
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlNavigation.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlNavigation.Controls.Add(this.flPnlPathNavi);
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavigation.Location = new System.Drawing.Point(0, 80);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlNavigation.Size = new System.Drawing.Size(1020, 40);
            this.pnlNavigation.TabIndex = 7;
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
            this.flPnlPathNavi.Size = new System.Drawing.Size(1020, 39);
            this.flPnlPathNavi.TabIndex = 7;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.pnlTitle.Controls.Add(this.pnlNetworkTemplate);
            this.pnlTitle.Controls.Add(this.pnlLocalTemplate);
            this.pnlTitle.Controls.Add(this.btnNewBiddingTempType);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.btnBack);
            this.pnlTitle.Controls.Add(this.btnImportTemplate);
            this.pnlTitle.Controls.Add(this.btnExportTemplate);
            this.pnlTitle.Controls.Add(this.btnDelTamplate);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1020, 39);
            this.pnlTitle.TabIndex = 14;
            // 
            // pnlNetworkTemplate
            // 
            this.pnlNetworkTemplate.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlNetworkTemplate.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlNetworkTemplate.Controls.Add(this.lblNetworkTemplate);
            this.pnlNetworkTemplate.Controls.Add(this.pnlBottomNetworkTemplate);
            this.pnlNetworkTemplate.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlNetworkTemplate.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNetworkTemplate.Location = new System.Drawing.Point(302, 0);
            this.pnlNetworkTemplate.Name = "pnlNetworkTemplate";
            this.pnlNetworkTemplate.Size = new System.Drawing.Size(128, 39);
            this.pnlNetworkTemplate.TabIndex = 21;
            // 
            // lblNetworkTemplate
            // 
            this.lblNetworkTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblNetworkTemplate.AutoSize = true;
            this.lblNetworkTemplate.BackColor = System.Drawing.Color.Transparent;
            this.lblNetworkTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNetworkTemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblNetworkTemplate.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblNetworkTemplate.Location = new System.Drawing.Point(19, 11);
            this.lblNetworkTemplate.Name = "lblNetworkTemplate";
            this.lblNetworkTemplate.Size = new System.Drawing.Size(93, 19);
            this.lblNetworkTemplate.TabIndex = 0;
            this.lblNetworkTemplate.Text = "选择平台模板";
            this.lblNetworkTemplate.Click += new System.EventHandler(this.lblNetworkTemplate_Click);
            // 
            // pnlBottomNetworkTemplate
            // 
            this.pnlBottomNetworkTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBottomNetworkTemplate.BackColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlBottomNetworkTemplate.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlBottomNetworkTemplate.Location = new System.Drawing.Point(41, 37);
            this.pnlBottomNetworkTemplate.Name = "pnlBottomNetworkTemplate";
            this.pnlBottomNetworkTemplate.Size = new System.Drawing.Size(52, 3);
            this.pnlBottomNetworkTemplate.TabIndex = 1;
            // 
            // pnlLocalTemplate
            // 
            this.pnlLocalTemplate.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlLocalTemplate.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlLocalTemplate.Controls.Add(this.lblLocalTemplate);
            this.pnlLocalTemplate.Controls.Add(this.pnlBottomLocalTemplate);
            this.pnlLocalTemplate.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pnlLocalTemplate.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLocalTemplate.Location = new System.Drawing.Point(174, 0);
            this.pnlLocalTemplate.Name = "pnlLocalTemplate";
            this.pnlLocalTemplate.Size = new System.Drawing.Size(128, 39);
            this.pnlLocalTemplate.TabIndex = 20;
            // 
            // lblLocalTemplate
            // 
            this.lblLocalTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLocalTemplate.AutoSize = true;
            this.lblLocalTemplate.BackColor = System.Drawing.Color.Transparent;
            this.lblLocalTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLocalTemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblLocalTemplate.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblLocalTemplate.Location = new System.Drawing.Point(19, 11);
            this.lblLocalTemplate.Name = "lblLocalTemplate";
            this.lblLocalTemplate.Size = new System.Drawing.Size(93, 19);
            this.lblLocalTemplate.TabIndex = 0;
            this.lblLocalTemplate.Text = "选择本地模板";
            this.lblLocalTemplate.Click += new System.EventHandler(this.lblLocalTemplate_Click);
            // 
            // pnlBottomLocalTemplate
            // 
            this.pnlBottomLocalTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBottomLocalTemplate.BackColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlBottomLocalTemplate.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlBottomLocalTemplate.Location = new System.Drawing.Point(41, 37);
            this.pnlBottomLocalTemplate.Name = "pnlBottomLocalTemplate";
            this.pnlBottomLocalTemplate.Size = new System.Drawing.Size(52, 3);
            this.pnlBottomLocalTemplate.TabIndex = 1;
            // 
            // btnNewBiddingTempType
            // 
            this.btnNewBiddingTempType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewBiddingTempType.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNewBiddingTempType.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btnNewBiddingTempType.FlatAppearance.BorderSize = 0;
            this.btnNewBiddingTempType.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnNewBiddingTempType.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnNewBiddingTempType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewBiddingTempType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNewBiddingTempType.ForeColor = System.Drawing.Color.Black;
            this.btnNewBiddingTempType.Image = ((System.Drawing.Image)(resources.GetObject("btnNewBiddingTempType.Image")));
            this.btnNewBiddingTempType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewBiddingTempType.Location = new System.Drawing.Point(667, 0);
            this.btnNewBiddingTempType.Margin = new System.Windows.Forms.Padding(0);
            this.btnNewBiddingTempType.Name = "btnNewBiddingTempType";
            this.btnNewBiddingTempType.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btnNewBiddingTempType.Size = new System.Drawing.Size(110, 39);
            this.btnNewBiddingTempType.TabIndex = 19;
            this.btnNewBiddingTempType.TabStop = false;
            this.btnNewBiddingTempType.Text = "新建分类";
            this.btnNewBiddingTempType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewBiddingTempType.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNewBiddingTempType.UseVisualStyleBackColor = true;
            this.btnNewBiddingTempType.Click += new System.EventHandler(this.btnNewBiddingTempType_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(81, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(93, 30);
            this.lblTitle.TabIndex = 18;
            this.lblTitle.Text = "选择模板新建";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTitle.Visible = false;
            // 
            // btnBack
            // 
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.ForeColor = System.Drawing.Color.Black;
            this.btnBack.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.back;
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(0, 0);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btnBack.Size = new System.Drawing.Size(81, 39);
            this.btnBack.TabIndex = 17;
            this.btnBack.TabStop = false;
            this.btnBack.Text = "返回";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnImportTemplate
            // 
            this.btnImportTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImportTemplate.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnImportTemplate.FlatAppearance.BorderSize = 0;
            this.btnImportTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnImportTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnImportTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportTemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnImportTemplate.ForeColor = System.Drawing.Color.Black;
            this.btnImportTemplate.Image = ((System.Drawing.Image)(resources.GetObject("btnImportTemplate.Image")));
            this.btnImportTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportTemplate.Location = new System.Drawing.Point(777, 0);
            this.btnImportTemplate.Margin = new System.Windows.Forms.Padding(0);
            this.btnImportTemplate.Name = "btnImportTemplate";
            this.btnImportTemplate.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btnImportTemplate.Size = new System.Drawing.Size(81, 39);
            this.btnImportTemplate.TabIndex = 14;
            this.btnImportTemplate.TabStop = false;
            this.btnImportTemplate.Text = "导入";
            this.btnImportTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImportTemplate.UseVisualStyleBackColor = true;
            this.btnImportTemplate.Click += new System.EventHandler(this.btnImportTemplate_Click);
            // 
            // btnExportTemplate
            // 
            this.btnExportTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportTemplate.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnExportTemplate.FlatAppearance.BorderSize = 0;
            this.btnExportTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnExportTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnExportTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportTemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExportTemplate.ForeColor = System.Drawing.Color.Black;
            this.btnExportTemplate.Image = ((System.Drawing.Image)(resources.GetObject("btnExportTemplate.Image")));
            this.btnExportTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportTemplate.Location = new System.Drawing.Point(858, 0);
            this.btnExportTemplate.Margin = new System.Windows.Forms.Padding(0);
            this.btnExportTemplate.Name = "btnExportTemplate";
            this.btnExportTemplate.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btnExportTemplate.Size = new System.Drawing.Size(81, 39);
            this.btnExportTemplate.TabIndex = 15;
            this.btnExportTemplate.TabStop = false;
            this.btnExportTemplate.Text = "导出";
            this.btnExportTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportTemplate.UseVisualStyleBackColor = true;
            this.btnExportTemplate.Visible = false;
            this.btnExportTemplate.Click += new System.EventHandler(this.btnExportTemplate_Click);
            // 
            // btnDelTamplate
            // 
            this.btnDelTamplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelTamplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelTamplate.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDelTamplate.FlatAppearance.BorderSize = 0;
            this.btnDelTamplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnDelTamplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnDelTamplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelTamplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelTamplate.ForeColor = System.Drawing.Color.Black;
            this.btnDelTamplate.Image = ((System.Drawing.Image)(resources.GetObject("btnDelTamplate.Image")));
            this.btnDelTamplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelTamplate.Location = new System.Drawing.Point(939, 0);
            this.btnDelTamplate.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelTamplate.Name = "btnDelTamplate";
            this.btnDelTamplate.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btnDelTamplate.Size = new System.Drawing.Size(81, 39);
            this.btnDelTamplate.TabIndex = 16;
            this.btnDelTamplate.TabStop = false;
            this.btnDelTamplate.Text = "删除";
            this.btnDelTamplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelTamplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelTamplate.UseVisualStyleBackColor = true;
            this.btnDelTamplate.Click += new System.EventHandler(this.btnDelTemplate_Click);
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlLoading.Controls.Add(this.lblUploadMessage);
            this.pnlLoading.Controls.Add(this.progressBarDownLoad);
            this.pnlLoading.Location = new System.Drawing.Point(280, 258);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(460, 137);
            this.pnlLoading.TabIndex = 37;
            this.pnlLoading.Visible = false;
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
            this.lblUploadMessage.Text = "正在加载文件...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // flpNetworkTemplate
            // 
            this.flpNetworkTemplate.AutoScroll = true;
            this.flpNetworkTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpNetworkTemplate.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flpNetworkTemplate.Location = new System.Drawing.Point(0, 120);
            this.flpNetworkTemplate.Name = "flpNetworkTemplate";
            this.flpNetworkTemplate.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.flpNetworkTemplate.Size = new System.Drawing.Size(1020, 533);
            this.flpNetworkTemplate.TabIndex = 38;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx1.Controls.Add(this.pnlTitle);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(1020, 40);
            this.panelEx1.TabIndex = 15;
            // 
            // pnlNetworkTemplateType
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlNetworkTemplateType.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlNetworkTemplateType.Controls.Add(this.panelEx8);
            this.pnlNetworkTemplateType.Controls.Add(this.panelEx2);
            this.pnlNetworkTemplateType.Controls.Add(this.panelEx4);
            this.pnlNetworkTemplateType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNetworkTemplateType.Location = new System.Drawing.Point(0, 40);
            this.pnlNetworkTemplateType.Name = "pnlNetworkTemplateType";
            this.pnlNetworkTemplateType.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlNetworkTemplateType.Size = new System.Drawing.Size(1020, 40);
            this.pnlNetworkTemplateType.TabIndex = 39;
            this.pnlNetworkTemplateType.Visible = false;
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx8.Controls.Add(this.lblService);
            this.panelEx8.Controls.Add(this.pnlService);
            this.panelEx8.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx8.Location = new System.Drawing.Point(216, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(108, 39);
            this.panelEx8.TabIndex = 24;
            // 
            // lblService
            // 
            this.lblService.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblService.AutoSize = true;
            this.lblService.BackColor = System.Drawing.Color.Transparent;
            this.lblService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblService.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblService.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblService.Location = new System.Drawing.Point(28, 11);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(51, 19);
            this.lblService.TabIndex = 0;
            this.lblService.Text = "服务类";
            this.lblService.Click += new System.EventHandler(this.lblService_Click);
            // 
            // pnlService
            // 
            this.pnlService.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlService.BackColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlService.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlService.Location = new System.Drawing.Point(42, 37);
            this.pnlService.Name = "pnlService";
            this.pnlService.Size = new System.Drawing.Size(25, 3);
            this.pnlService.TabIndex = 1;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx2.Controls.Add(this.lblGoods);
            this.panelEx2.Controls.Add(this.pnlGoods);
            this.panelEx2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx2.Location = new System.Drawing.Point(108, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(108, 39);
            this.panelEx2.TabIndex = 23;
            // 
            // lblGoods
            // 
            this.lblGoods.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblGoods.AutoSize = true;
            this.lblGoods.BackColor = System.Drawing.Color.Transparent;
            this.lblGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGoods.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblGoods.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblGoods.Location = new System.Drawing.Point(28, 11);
            this.lblGoods.Name = "lblGoods";
            this.lblGoods.Size = new System.Drawing.Size(51, 19);
            this.lblGoods.TabIndex = 0;
            this.lblGoods.Text = "货物类";
            this.lblGoods.Click += new System.EventHandler(this.lblGoods_Click);
            // 
            // pnlGoods
            // 
            this.pnlGoods.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlGoods.BackColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlGoods.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlGoods.Location = new System.Drawing.Point(42, 37);
            this.pnlGoods.Name = "pnlGoods";
            this.pnlGoods.Size = new System.Drawing.Size(25, 3);
            this.pnlGoods.TabIndex = 1;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx4.Controls.Add(this.lblProject);
            this.panelEx4.Controls.Add(this.pnlProject);
            this.panelEx4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(108, 39);
            this.panelEx4.TabIndex = 22;
            // 
            // lblProject
            // 
            this.lblProject.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblProject.AutoSize = true;
            this.lblProject.BackColor = System.Drawing.Color.Transparent;
            this.lblProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProject.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblProject.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblProject.Location = new System.Drawing.Point(28, 11);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(51, 19);
            this.lblProject.TabIndex = 0;
            this.lblProject.Text = "工程类";
            this.lblProject.Click += new System.EventHandler(this.lblProject_Click);
            // 
            // pnlProject
            // 
            this.pnlProject.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlProject.BackColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlProject.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlProject.Location = new System.Drawing.Point(42, 37);
            this.pnlProject.Name = "pnlProject";
            this.pnlProject.Size = new System.Drawing.Size(25, 3);
            this.pnlProject.TabIndex = 1;
            // 
            // FrmSelTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1020, 653);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flpNetworkTemplate);
            this.Controls.Add(this.asynchImport);
            this.Controls.Add(this.pnlNavigation);
            this.Controls.Add(this.pnlNetworkTemplateType);
            this.Controls.Add(this.panelEx1);
            this.Name = "FrmSelTemplate";
            this.Text = "选择模板";
            this.Load += new System.EventHandler(this.FrmSelTemplate_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlNavigation.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlNetworkTemplate.ResumeLayout(false);
            this.pnlNetworkTemplate.PerformLayout();
            this.pnlLocalTemplate.ResumeLayout(false);
            this.pnlLocalTemplate.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.pnlNetworkTemplateType.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlNavigation;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem delTemplateToolStripMenuItem;
        private Comm.Controls.Asynchronous.AsynchLoader asynchImport;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.FlowLayoutPanel flPnlPathNavi;
        private System.Windows.Forms.Button btnImportTemplate;
        private System.Windows.Forms.Button btnExportTemplate;
        private System.Windows.Forms.Button btnDelTamplate;
        private System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnNewBiddingTempType;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeName;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Label lblUploadMessage;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private Comm.Controls.VCL.PanelEx pnlLocalTemplate;
        private System.Windows.Forms.Label lblLocalTemplate;
        private Comm.Controls.VCL.PanelEx pnlBottomLocalTemplate;
        private Comm.Controls.VCL.PanelEx pnlNetworkTemplate;
        private System.Windows.Forms.Label lblNetworkTemplate;
        private Comm.Controls.VCL.PanelEx pnlBottomNetworkTemplate;
        private System.Windows.Forms.FlowLayoutPanel flpNetworkTemplate;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlNetworkTemplateType;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.Label lblService;
        private Comm.Controls.VCL.PanelEx pnlService;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label lblGoods;
        private Comm.Controls.VCL.PanelEx pnlGoods;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label lblProject;
        private Comm.Controls.VCL.PanelEx pnlProject;
    }
}
