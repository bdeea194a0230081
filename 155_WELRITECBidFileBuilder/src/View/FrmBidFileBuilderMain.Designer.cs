namespace WELRITEC.BidFileBuilder.View
{
    partial class FrmBidFileBuilderMain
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
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.cbfTree = new WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panAddAttachment = new Comm.Controls.VCL.PanelRound();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlShow = new Comm.Controls.VCL.PanelEx();
            this.treeRenderer = new ObjectListViewEx.TreeRendererEx();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panelRightEdit = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.labOpMemo = new System.Windows.Forms.Label();
            this.picCloseRightEdit = new System.Windows.Forms.PictureBox();
            this.pnlDllExtraContent = new Comm.Controls.VCL.PanelEx();
            this.pnlRespContent = new Comm.Controls.VCL.PanelEx();
            this.pnlShowHide = new Comm.Controls.VCL.PanelEx();
            this.lblShowHide = new Comm.Controls.VCL.LabelRound();
            this.panelOperate = new Comm.Controls.VCL.PanelEx();
            this.btnBind = new WELRITEC.BidFileBuilder.View.Controls.CtrlRightBtn();
            this.btnFill = new WELRITEC.BidFileBuilder.View.Controls.CtrlRightBtn();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlLeft.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panAddAttachment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelRightEdit.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseRightEdit)).BeginInit();
            this.pnlShowHide.SuspendLayout();
            this.panelOperate.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlLeft.Controls.Add(this.cbfTree);
            this.pnlLeft.Controls.Add(this.panelEx3);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.MaximumSize = new System.Drawing.Size(450, 0);
            this.pnlLeft.MinimumSize = new System.Drawing.Size(275, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(376, 614);
            this.pnlLeft.TabIndex = 1;
            // 
            // cbfTree
            // 
            this.cbfTree.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            this.cbfTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbfTree.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbfTree.Location = new System.Drawing.Point(0, 41);
            this.cbfTree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbfTree.Name = "cbfTree";
            this.cbfTree.Size = new System.Drawing.Size(376, 573);
            this.cbfTree.TabIndex = 0;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx3.Controls.Add(this.panAddAttachment);
            this.panelEx3.Controls.Add(this.pictureBox3);
            this.panelEx3.Controls.Add(this.label1);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(376, 41);
            this.panelEx3.TabIndex = 2;
            // 
            // panAddAttachment
            // 
            this.panAddAttachment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.panAddAttachment.BackColor = System.Drawing.SystemColors.Control;
            this.panAddAttachment.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.panAddAttachment.BorderLineWidth = 1;
            this.panAddAttachment.Controls.Add(this.pictureBox1);
            this.panAddAttachment.Controls.Add(this.label2);
            this.panAddAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panAddAttachment.Location = new System.Drawing.Point(248, 5);
            this.panAddAttachment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panAddAttachment.Name = "panAddAttachment";
            this.panAddAttachment.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.panAddAttachment.RoundBackColor = System.Drawing.SystemColors.Control;
            this.panAddAttachment.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panAddAttachment.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panAddAttachment.Size = new System.Drawing.Size(114, 31);
            this.panAddAttachment.TabIndex = 125;
            this.panAddAttachment.Click += new System.EventHandler(this.panAddAttachment_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.Image = global::WELRITEC.BidFileBuilder.Properties.Resources.addFilesBlack;
            this.pictureBox1.Location = new System.Drawing.Point(13, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.panAddAttachment_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(25, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "点击添加附件";
            this.label2.Click += new System.EventHandler(this.panAddAttachment_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::WELRITEC.BidFileBuilder.Properties.Resources.TopCategory;
            this.pictureBox3.Location = new System.Drawing.Point(17, 12);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(39, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "投标文件构成";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(376, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 614);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // pnlShow
            // 
            this.pnlShow.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlShow.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlShow.Location = new System.Drawing.Point(0, 0);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Padding = new System.Windows.Forms.Padding(1);
            this.pnlShow.Size = new System.Drawing.Size(274, 614);
            this.pnlShow.TabIndex = 3;
            this.pnlShow.SizeChanged += new System.EventHandler(this.pnlShow_SizeChanged);
            // 
            // treeRenderer
            // 
            this.treeRenderer.FillTwoBackColor = true;
            this.treeRenderer.IsShowGlyphs = true;
            this.treeRenderer.IsShowLines = false;
            this.treeRenderer.LittleRectangleBackColor = System.Drawing.Color.Blue;
            this.treeRenderer.LittleRectangleWidth = 5;
            this.treeRenderer.Offset = new System.Drawing.Size(3, 0);
            this.treeRenderer.UseTriangles = false;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(650, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1, 614);
            this.splitter2.TabIndex = 4;
            this.splitter2.TabStop = false;
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
            // 
            // panelRightEdit
            // 
            this.panelRightEdit.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelRightEdit.BorderRenderStyle = tBorderRenderStyle4;
            this.panelRightEdit.Controls.Add(this.panelEx2);
            this.panelRightEdit.Controls.Add(this.pnlDllExtraContent);
            this.panelRightEdit.Controls.Add(this.pnlRespContent);
            this.panelRightEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRightEdit.Location = new System.Drawing.Point(651, 0);
            this.panelRightEdit.MaximumSize = new System.Drawing.Size(450, 0);
            this.panelRightEdit.Name = "panelRightEdit";
            this.panelRightEdit.Padding = new System.Windows.Forms.Padding(1);
            this.panelRightEdit.Size = new System.Drawing.Size(306, 614);
            this.panelRightEdit.TabIndex = 6;
            this.panelRightEdit.Visible = false;
            this.panelRightEdit.SizeChanged += new System.EventHandler(this.panelRightEdit_SizeChanged);
            this.panelRightEdit.VisibleChanged += new System.EventHandler(this.panelRightEdit_VisibleChanged);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx2.Controls.Add(this.labOpMemo);
            this.panelEx2.Controls.Add(this.picCloseRightEdit);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(1, 1);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(304, 40);
            this.panelEx2.TabIndex = 3;
            // 
            // labOpMemo
            // 
            this.labOpMemo.AutoSize = true;
            this.labOpMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labOpMemo.Location = new System.Drawing.Point(3, 12);
            this.labOpMemo.Name = "labOpMemo";
            this.labOpMemo.Size = new System.Drawing.Size(87, 19);
            this.labOpMemo.TabIndex = 1;
            this.labOpMemo.Text = "完善文档内容";
            // 
            // picCloseRightEdit
            // 
            this.picCloseRightEdit.BackgroundImage = global::WELRITEC.BidFileBuilder.Properties.Resources.folded;
            this.picCloseRightEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCloseRightEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseRightEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.picCloseRightEdit.Location = new System.Drawing.Point(280, 1);
            this.picCloseRightEdit.Name = "picCloseRightEdit";
            this.picCloseRightEdit.Size = new System.Drawing.Size(24, 38);
            this.picCloseRightEdit.TabIndex = 0;
            this.picCloseRightEdit.TabStop = false;
            this.picCloseRightEdit.Visible = false;
            this.picCloseRightEdit.Click += new System.EventHandler(this.picCloseRightEdit_Click);
            this.picCloseRightEdit.MouseEnter += new System.EventHandler(this.picCloseRightEdit_MouseEnter);
            this.picCloseRightEdit.MouseLeave += new System.EventHandler(this.picCloseRightEdit_MouseLeave);
            // 
            // pnlDllExtraContent
            // 
            this.pnlDllExtraContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlDllExtraContent.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlDllExtraContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDllExtraContent.Location = new System.Drawing.Point(1, 1);
            this.pnlDllExtraContent.Name = "pnlDllExtraContent";
            this.pnlDllExtraContent.Size = new System.Drawing.Size(304, 612);
            this.pnlDllExtraContent.TabIndex = 3;
            // 
            // pnlRespContent
            // 
            this.pnlRespContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlRespContent.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlRespContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRespContent.Location = new System.Drawing.Point(1, 1);
            this.pnlRespContent.Name = "pnlRespContent";
            this.pnlRespContent.Size = new System.Drawing.Size(304, 612);
            this.pnlRespContent.TabIndex = 5;
            this.pnlRespContent.Visible = false;
            // 
            // pnlShowHide
            // 
            this.pnlShowHide.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowRightLine = false;
            this.pnlShowHide.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlShowHide.Controls.Add(this.lblShowHide);
            this.pnlShowHide.Location = new System.Drawing.Point(624, 283);
            this.pnlShowHide.Name = "pnlShowHide";
            this.pnlShowHide.Padding = new System.Windows.Forms.Padding(1);
            this.pnlShowHide.Size = new System.Drawing.Size(27, 50);
            this.pnlShowHide.TabIndex = 7;
            this.pnlShowHide.Visible = false;
            this.pnlShowHide.SizeChanged += new System.EventHandler(this.pnlShowHide_SizeChanged);
            // 
            // lblShowHide
            // 
            this.lblShowHide.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblShowHide.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblShowHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowHide.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowHide.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblShowHide.Image = global::WELRITEC.BidFileBuilder.Properties.Resources.zhedie;
            this.lblShowHide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowHide.Location = new System.Drawing.Point(1, 1);
            this.lblShowHide.Name = "lblShowHide";
            this.lblShowHide.Radius = 0;
            this.lblShowHide.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblShowHide.Size = new System.Drawing.Size(25, 48);
            this.lblShowHide.TabIndex = 23;
            this.lblShowHide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowHide.Click += new System.EventHandler(this.lblShowHide_Click);
            this.lblShowHide.MouseEnter += new System.EventHandler(this.lblShowHide_MouseEnter);
            this.lblShowHide.MouseLeave += new System.EventHandler(this.lblShowHide_MouseLeave);
            // 
            // panelOperate
            // 
            this.panelOperate.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            this.panelOperate.BorderRenderStyle = tBorderRenderStyle9;
            this.panelOperate.Controls.Add(this.btnBind);
            this.panelOperate.Controls.Add(this.btnFill);
            this.panelOperate.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelOperate.Location = new System.Drawing.Point(957, 0);
            this.panelOperate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelOperate.Name = "panelOperate";
            this.panelOperate.Size = new System.Drawing.Size(39, 614);
            this.panelOperate.TabIndex = 2;
            this.panelOperate.Visible = false;
            this.panelOperate.SizeChanged += new System.EventHandler(this.panelRightEdit_SizeChanged);
            this.panelOperate.VisibleChanged += new System.EventHandler(this.panelOperate_VisibleChanged);
            // 
            // btnBind
            // 
            this.btnBind.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            this.btnBind.BtnState = WELRITEC.BidFileBuilder.View.Controls.CtrlRightBtn.BtnSelectedState.Leave;
            this.btnBind.CtrlImage = null;
            this.btnBind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBind.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBind.ForeColor = System.Drawing.Color.Black;
            this.btnBind.Location = new System.Drawing.Point(0, 93);
            this.btnBind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBind.MemoText = "绑定指标";
            this.btnBind.Name = "btnBind";
            this.btnBind.Size = new System.Drawing.Size(39, 88);
            this.btnBind.TabIndex = 4;
            this.btnBind.OnCtrlClickEvent += new WELRITEC.BidFileBuilder.View.Controls.CtrlRightBtn.OnCtrlClick(this.btnBind_OnCtrlClickEvent);
            // 
            // btnFill
            // 
            this.btnFill.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            this.btnFill.BtnState = WELRITEC.BidFileBuilder.View.Controls.CtrlRightBtn.BtnSelectedState.Leave;
            this.btnFill.CtrlImage = null;
            this.btnFill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFill.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFill.ForeColor = System.Drawing.Color.Black;
            this.btnFill.Location = new System.Drawing.Point(0, 0);
            this.btnFill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFill.MemoText = "文档内容";
            this.btnFill.Name = "btnFill";
            this.btnFill.Size = new System.Drawing.Size(39, 88);
            this.btnFill.TabIndex = 3;
            this.btnFill.OnCtrlClickEvent += new WELRITEC.BidFileBuilder.View.Controls.CtrlRightBtn.OnCtrlClick(this.btnFill_OnCtrlClickEvent);
            this.btnFill.VisibleChanged += new System.EventHandler(this.ctrlRightBtnFill_VisibleChanged);
            // 
            // panelEx1
            // 
            tBorderRenderStyle10.LineWidth = 0F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx1.Controls.Add(this.pnlShow);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(376, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(274, 614);
            this.panelEx1.TabIndex = 10;
            // 
            // FrmBidFileBuilderMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 614);
            this.Controls.Add(this.pnlShowHide);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panelRightEdit);
            this.Controls.Add(this.panelOperate);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmBidFileBuilderMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmBidFileBuilderMain";
            this.Shown += new System.EventHandler(this.FrmBidFileBuilderMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmBidFileBuilderMain_SizeChanged);
            this.pnlLeft.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panAddAttachment.ResumeLayout(false);
            this.panAddAttachment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelRightEdit.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseRightEdit)).EndInit();
            this.pnlShowHide.ResumeLayout(false);
            this.panelOperate.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlLeft;
        private System.Windows.Forms.Splitter splitter1;
        private Comm.Controls.VCL.PanelEx pnlShow;
        private ObjectListViewEx.TreeRendererEx treeRenderer;
        private WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile cbfTree;
        private System.Windows.Forms.Splitter splitter2;
        private Comm.Controls.VCL.PanelEx panelRightEdit;
        private Comm.Controls.VCL.PanelEx pnlRespContent;
        private Comm.Controls.VCL.PanelEx pnlDllExtraContent;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelOperate;
        private System.Windows.Forms.PictureBox picCloseRightEdit;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label labOpMemo;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private WELRITEC.BidFileBuilder.View.Controls.CtrlRightBtn btnBind;
        private WELRITEC.BidFileBuilder.View.Controls.CtrlRightBtn btnFill;
        private Comm.Controls.VCL.PanelRound panAddAttachment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Comm.Controls.VCL.PanelEx pnlShowHide;
        private Comm.Controls.VCL.LabelRound lblShowHide;
    }
}
