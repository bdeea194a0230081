namespace WELRITEC.BidFileMaker
{
    partial class FrmEdit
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlBidEvalContent = new Comm.Controls.VCL.PanelEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlBidEvalTitle = new Comm.Controls.VCL.PanelEx();
            this.lblShowXYYLB = new System.Windows.Forms.Label();
            this.labEvaluation = new System.Windows.Forms.Label();
            this.picExpandAll = new System.Windows.Forms.PictureBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlBidFormatContent = new Comm.Controls.VCL.PanelEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlBidFormatTitle = new Comm.Controls.VCL.PanelEx();
            this.lblEditFileListTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panelLoadEQ = new System.Windows.Forms.Panel();
            this.labLoadEQ = new System.Windows.Forms.Label();
            this.panelEmpty = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panelCanNotOpen = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOpenFileOutsite = new System.Windows.Forms.Label();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.BidFileObjListView = new ObjectListViewEx.TreeListView();
            this.olvDocumentName = new ObjectListViewEx.OLVColumn();
            this.olvFileSize = new ObjectListViewEx.OLVColumn();
            this.olvOperation = new ObjectListViewEx.OLVColumn();
            this.ctrlEvalFactor = new WELRITEC.BidFileMaker.Controls.CtrlFactor();
            this.pnlLeft.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBidEvalContent.SuspendLayout();
            this.pnlBidEvalTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExpandAll)).BeginInit();
            this.pnlBidFormatContent.SuspendLayout();
            this.pnlBidFormatTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.panelLoadEQ.SuspendLayout();
            this.panelEmpty.SuspendLayout();
            this.panelCanNotOpen.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BidFileObjListView)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.panel1);
            this.pnlLeft.Controls.Add(this.pnlBidEvalTitle);
            this.pnlLeft.Controls.Add(this.splitter2);
            this.pnlLeft.Controls.Add(this.pnlBidFormatContent);
            this.pnlLeft.Controls.Add(this.pnlBidFormatTitle);
            this.pnlLeft.Controls.Add(this.panel2);
            this.pnlLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.pnlLeft.Size = new System.Drawing.Size(400, 610);
            this.pnlLeft.TabIndex = 33;
            this.pnlLeft.SizeChanged += new System.EventHandler(this.pnlLeft_SizeChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlBidEvalContent);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 373);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(398, 237);
            this.panel1.TabIndex = 6;
            // 
            // pnlBidEvalContent
            // 
            this.pnlBidEvalContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.pnlBidEvalContent.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBidEvalContent.Controls.Add(this.ctrlEvalFactor);
            this.pnlBidEvalContent.Controls.Add(this.panel4);
            this.pnlBidEvalContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidEvalContent.Location = new System.Drawing.Point(0, 0);
            this.pnlBidEvalContent.Name = "pnlBidEvalContent";
            this.pnlBidEvalContent.Size = new System.Drawing.Size(398, 237);
            this.pnlBidEvalContent.TabIndex = 8;
            // 
            // panel4
            // 
            this.panel4.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(398, 10);
            this.panel4.TabIndex = 1;
            this.panel4.Visible = false;
            // 
            // pnlBidEvalTitle
            // 
            this.pnlBidEvalTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlBidEvalTitle.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlBidEvalTitle.Controls.Add(this.lblShowXYYLB);
            this.pnlBidEvalTitle.Controls.Add(this.labEvaluation);
            this.pnlBidEvalTitle.Controls.Add(this.picExpandAll);
            this.pnlBidEvalTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBidEvalTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidEvalTitle.Location = new System.Drawing.Point(0, 335);
            this.pnlBidEvalTitle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pnlBidEvalTitle.Name = "pnlBidEvalTitle";
            this.pnlBidEvalTitle.Size = new System.Drawing.Size(398, 38);
            this.pnlBidEvalTitle.TabIndex = 2;
            // 
            // lblShowXYYLB
            // 
            this.lblShowXYYLB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblShowXYYLB.AutoSize = true;
            this.lblShowXYYLB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowXYYLB.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowXYYLB.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblShowXYYLB.Location = new System.Drawing.Point(298, 10);
            this.lblShowXYYLB.Name = "lblShowXYYLB";
            this.lblShowXYYLB.Size = new System.Drawing.Size(79, 20);
            this.lblShowXYYLB.TabIndex = 20;
            this.lblShowXYYLB.Text = "响应一览表";
            this.lblShowXYYLB.Visible = false;
            this.lblShowXYYLB.Click += new System.EventHandler(this.lblShowXYYLB_Click);
            // 
            // labEvaluation
            // 
            this.labEvaluation.AutoSize = true;
            this.labEvaluation.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labEvaluation.Location = new System.Drawing.Point(10, 12);
            this.labEvaluation.Name = "labEvaluation";
            this.labEvaluation.Size = new System.Drawing.Size(65, 19);
            this.labEvaluation.TabIndex = 11;
            this.labEvaluation.Text = "评审指标";
            // 
            // picExpandAll
            // 
            this.picExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picExpandAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExpandAll.Image = global::WELRITEC.BidFileMaker.Properties.Resources.square_add;
            this.picExpandAll.Location = new System.Drawing.Point(382, 12);
            this.picExpandAll.Name = "picExpandAll";
            this.picExpandAll.Size = new System.Drawing.Size(16, 16);
            this.picExpandAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picExpandAll.TabIndex = 13;
            this.picExpandAll.TabStop = false;
            this.toolTip.SetToolTip(this.picExpandAll, "全部展开");
            this.picExpandAll.Visible = false;
            this.picExpandAll.Click += new System.EventHandler(this.picExpandAll_Click);
            this.picExpandAll.MouseEnter += new System.EventHandler(this.picbox_MouseEnter);
            this.picExpandAll.MouseLeave += new System.EventHandler(this.picbox_MouseLeave);
            // 
            // splitter2
            // 
            this.splitter2.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 333);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(398, 2);
            this.splitter2.TabIndex = 8;
            this.splitter2.TabStop = false;
            // 
            // pnlBidFormatContent
            // 
            this.pnlBidFormatContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlBidFormatContent.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlBidFormatContent.Controls.Add(this.BidFileObjListView);
            this.pnlBidFormatContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidFormatContent.Location = new System.Drawing.Point(0, 40);
            this.pnlBidFormatContent.Name = "pnlBidFormatContent";
            this.pnlBidFormatContent.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlBidFormatContent.Size = new System.Drawing.Size(398, 293);
            this.pnlBidFormatContent.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlBidFormatTitle
            // 
            this.pnlBidFormatTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlBidFormatTitle.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlBidFormatTitle.Controls.Add(this.lblEditFileListTitle);
            this.pnlBidFormatTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBidFormatTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidFormatTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlBidFormatTitle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pnlBidFormatTitle.Name = "pnlBidFormatTitle";
            this.pnlBidFormatTitle.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlBidFormatTitle.Size = new System.Drawing.Size(398, 40);
            this.pnlBidFormatTitle.TabIndex = 0;
            // 
            // lblEditFileListTitle
            // 
            this.lblEditFileListTitle.AutoSize = true;
            this.lblEditFileListTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblEditFileListTitle.Location = new System.Drawing.Point(10, 12);
            this.lblEditFileListTitle.Name = "lblEditFileListTitle";
            this.lblEditFileListTitle.Size = new System.Drawing.Size(93, 19);
            this.lblEditFileListTitle.TabIndex = 11;
            this.lblEditFileListTitle.Text = "投标文件列表";
            this.lblEditFileListTitle.Click += new System.EventHandler(this.lblEditFileListTitle_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(398, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 610);
            this.panel2.TabIndex = 8;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::WELRITEC.BidFileMaker.Properties.Resources.warnYellow;
            this.pictureBox1.Location = new System.Drawing.Point(95, 56);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox1, "全部展开");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(23, 23);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.panelLoadEQ);
            this.pnlMain.Controls.Add(this.panelEmpty);
            this.pnlMain.Controls.Add(this.panelCanNotOpen);
            this.pnlMain.Controls.Add(this.lblPdfTip);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(402, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(640, 610);
            this.pnlMain.TabIndex = 40;
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMain_Paint);
            // 
            // panelLoadEQ
            // 
            this.panelLoadEQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelLoadEQ.Controls.Add(this.labLoadEQ);
            this.panelLoadEQ.Location = new System.Drawing.Point(90, 237);
            this.panelLoadEQ.Name = "panelLoadEQ";
            this.panelLoadEQ.Size = new System.Drawing.Size(460, 137);
            this.panelLoadEQ.TabIndex = 25;
            this.panelLoadEQ.Visible = false;
            // 
            // labLoadEQ
            // 
            this.labLoadEQ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labLoadEQ.AutoEllipsis = true;
            this.labLoadEQ.BackColor = System.Drawing.Color.Transparent;
            this.labLoadEQ.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLoadEQ.ForeColor = System.Drawing.Color.White;
            this.labLoadEQ.Location = new System.Drawing.Point(0, 62);
            this.labLoadEQ.Name = "labLoadEQ";
            this.labLoadEQ.Size = new System.Drawing.Size(460, 14);
            this.labLoadEQ.TabIndex = 23;
            this.labLoadEQ.Text = "正在加载资质证明文件...";
            this.labLoadEQ.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelEmpty
            // 
            this.panelEmpty.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEmpty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelEmpty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEmpty.Controls.Add(this.label5);
            this.panelEmpty.Location = new System.Drawing.Point(10, 223);
            this.panelEmpty.Name = "panelEmpty";
            this.panelEmpty.Size = new System.Drawing.Size(620, 164);
            this.panelEmpty.TabIndex = 24;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label5.Image = global::WELRITEC.BidFileMaker.Properties.Resources.QualiEmpy;
            this.label5.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(620, 164);
            this.label5.TabIndex = 0;
            this.label5.Text = "暂无数据";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panelCanNotOpen
            // 
            this.panelCanNotOpen.Controls.Add(this.pictureBox1);
            this.panelCanNotOpen.Controls.Add(this.label4);
            this.panelCanNotOpen.Controls.Add(this.label1);
            this.panelCanNotOpen.Controls.Add(this.label2);
            this.panelCanNotOpen.Controls.Add(this.lblOpenFileOutsite);
            this.panelCanNotOpen.Controls.Add(this.labelRound1);
            this.panelCanNotOpen.Location = new System.Drawing.Point(130, 325);
            this.panelCanNotOpen.Name = "panelCanNotOpen";
            this.panelCanNotOpen.Size = new System.Drawing.Size(524, 195);
            this.panelCanNotOpen.TabIndex = 9;
            this.panelCanNotOpen.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(409, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 21);
            this.label4.TabIndex = 20;
            this.label4.Text = "查看文件";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label1.Location = new System.Drawing.Point(172, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 25);
            this.label1.TabIndex = 15;
            this.label1.Text = "只支持打开pdf文件";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(172, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 21);
            this.label2.TabIndex = 18;
            this.label2.Text = "若要查看文件，请点击";
            // 
            // lblOpenFileOutsite
            // 
            this.lblOpenFileOutsite.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblOpenFileOutsite.AutoSize = true;
            this.lblOpenFileOutsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenFileOutsite.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOpenFileOutsite.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblOpenFileOutsite.Location = new System.Drawing.Point(338, 97);
            this.lblOpenFileOutsite.Name = "lblOpenFileOutsite";
            this.lblOpenFileOutsite.Size = new System.Drawing.Size(74, 21);
            this.lblOpenFileOutsite.TabIndex = 19;
            this.lblOpenFileOutsite.Text = "外部打开";
            this.lblOpenFileOutsite.Click += new System.EventHandler(this.lblOpenFileOutsite_Click);
            // 
            // labelRound1
            // 
            this.labelRound1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelRound1.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.labelRound1.Location = new System.Drawing.Point(24, 8);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.Radius = 5;
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound1.Size = new System.Drawing.Size(475, 168);
            this.labelRound1.TabIndex = 21;
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPdfTip
            // 
            this.lblPdfTip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPdfTip.AutoSize = true;
            this.lblPdfTip.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPdfTip.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblPdfTip.Location = new System.Drawing.Point(193, 225);
            this.lblPdfTip.Name = "lblPdfTip";
            this.lblPdfTip.Size = new System.Drawing.Size(220, 28);
            this.lblPdfTip.TabIndex = 8;
            this.lblPdfTip.Text = "请安装PDF签章控件！";
            this.lblPdfTip.Visible = false;
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelLoading.Controls.Add(this.label9);
            this.panelLoading.Location = new System.Drawing.Point(162, 54);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(460, 137);
            this.panelLoading.TabIndex = 22;
            this.panelLoading.Visible = false;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(163, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 14);
            this.label9.TabIndex = 23;
            this.label9.Text = "正在导入投标文件...";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(95, 12);
            this.toolStripLabel2.Text = "toolStripLabel2";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(95, 12);
            this.toolStripLabel3.Text = "toolStripLabel3";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(95, 12);
            this.toolStripLabel4.Text = "toolStripLabel4";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.White;
            this.splitter1.Location = new System.Drawing.Point(400, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 610);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // BidFileObjListView
            // 
            this.BidFileObjListView.AllowSelectNullItem = false;
            this.BidFileObjListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BidFileObjListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvDocumentName,
            this.olvFileSize,
            this.olvOperation});
            this.BidFileObjListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.BidFileObjListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BidFileObjListView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.BidFileObjListView.FullRowSelect = true;
            this.BidFileObjListView.GridLineStyle.HasLeftLine = false;
            this.BidFileObjListView.GridLineStyle.HasRightLine = false;
            this.BidFileObjListView.GridLineStyle.HasTopLine = false;
            this.BidFileObjListView.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.BidFileObjListView.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BidFileObjListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.BidFileObjListView.HeaderUsesThemes = false;
            this.BidFileObjListView.HideSelection = false;
            this.BidFileObjListView.LargeImageList = this.imageList1;
            this.BidFileObjListView.Location = new System.Drawing.Point(0, 0);
            this.BidFileObjListView.MultiSelect = false;
            this.BidFileObjListView.Name = "BidFileObjListView";
            this.BidFileObjListView.OwnerDraw = true;
            this.BidFileObjListView.RowHeight = 38;
            this.BidFileObjListView.ShowGroups = false;
            this.BidFileObjListView.ShowImagesOnSubItems = true;
            this.BidFileObjListView.ShowItemToolTips = true;
            this.BidFileObjListView.Size = new System.Drawing.Size(398, 292);
            this.BidFileObjListView.SmallImageList = this.imageList1;
            this.BidFileObjListView.TabIndex = 7;
            this.BidFileObjListView.UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.BidFileObjListView.UnfocusedHighlightForegroundColor = System.Drawing.Color.White;
            this.BidFileObjListView.UseCompatibleStateImageBehavior = false;
            this.BidFileObjListView.UseCustomSelectionColors = true;
            this.BidFileObjListView.View = System.Windows.Forms.View.Details;
            this.BidFileObjListView.VirtualMode = true;
            this.BidFileObjListView.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.BidFileObjListView_CellClick);
            this.BidFileObjListView.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.BidFileObjListView_CellOver);
            this.BidFileObjListView.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.BidFileObjListView_CellToolTipShowing);
            this.BidFileObjListView.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.BidFileObjListView_BeforeSelectedIndexChanged);
            this.BidFileObjListView.SelectedIndexChanged += new System.EventHandler(this.BidFileObjListView_SelectedIndexChanged);
            this.BidFileObjListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BidFileObjListView_MouseClick);
            this.BidFileObjListView.MouseLeave += new System.EventHandler(this.BidFileObjListView_MouseLeave);
            this.BidFileObjListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BidFileObjListView_MouseMove);
            // 
            // olvDocumentName
            // 
            this.olvDocumentName.AspectName = "Name";
            this.olvDocumentName.CellPadding = null;
            this.olvDocumentName.FillsFreeSpace = true;
            this.olvDocumentName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDocumentName.Text = "";
            this.olvDocumentName.Width = 188;
            // 
            // olvFileSize
            // 
            this.olvFileSize.AspectName = "FileSizeShowStr";
            this.olvFileSize.CellPadding = null;
            // 
            // olvOperation
            // 
            this.olvOperation.CellPadding = null;
            this.olvOperation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvOperation.MaximumWidth = 120;
            this.olvOperation.Text = "操作";
            this.olvOperation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvOperation.Width = 120;
            // 
            // ctrlEvalFactor
            // 
            this.ctrlEvalFactor.BackColor = System.Drawing.Color.White;
            this.ctrlEvalFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlEvalFactor.Location = new System.Drawing.Point(0, 10);
            this.ctrlEvalFactor.Name = "ctrlEvalFactor";
            this.ctrlEvalFactor.Size = new System.Drawing.Size(398, 227);
            this.ctrlEvalFactor.TabIndex = 3;
            // 
            // FrmEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1042, 610);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.Name = "FrmEdit";
            this.Text = "评审指标 - 标书制作向导";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEdit_FormClosing);
            this.Load += new System.EventHandler(this.FrmEidt_Load);
            this.pnlLeft.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlBidEvalContent.ResumeLayout(false);
            this.pnlBidEvalTitle.ResumeLayout(false);
            this.pnlBidEvalTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExpandAll)).EndInit();
            this.pnlBidFormatContent.ResumeLayout(false);
            this.pnlBidFormatTitle.ResumeLayout(false);
            this.pnlBidFormatTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.panelLoadEQ.ResumeLayout(false);
            this.panelEmpty.ResumeLayout(false);
            this.panelCanNotOpen.ResumeLayout(false);
            this.panelCanNotOpen.PerformLayout();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BidFileObjListView)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlLeft;
        private Comm.Controls.VCL.PanelEx pnlBidEvalTitle;
        private Comm.Controls.VCL.PanelEx pnlBidFormatContent;
        private Comm.Controls.VCL.PanelEx pnlBidFormatTitle;
        private System.Windows.Forms.ToolTip toolTip;
        private ObjectListViewEx.TreeListView BidFileObjListView;
        private ObjectListViewEx.OLVColumn olvDocumentName;
        private ObjectListViewEx.OLVColumn olvOperation;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx pnlBidEvalContent;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox picExpandAll;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.Panel pnlMain;
        private WELRITEC.BidFileMaker.Controls.CtrlFactor ctrlEvalFactor;
        private System.Windows.Forms.Label lblPdfTip;
        private System.Windows.Forms.Panel panelCanNotOpen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblOpenFileOutsite;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private Comm.Controls.VCL.LabelRound labelRound1;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblEditFileListTitle;
        private System.Windows.Forms.Label labEvaluation;
        private System.Windows.Forms.Splitter splitter1;
        private ObjectListViewEx.OLVColumn olvFileSize;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelEmpty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblShowXYYLB;
        private System.Windows.Forms.Panel panelLoadEQ;
        public System.Windows.Forms.Label labLoadEQ;
    }
}
