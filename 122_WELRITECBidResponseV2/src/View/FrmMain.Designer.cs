namespace WELRITEC.BidResponseV2.View
{
    partial class FrmMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlMessage = new Comm.Controls.VCL.PanelEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFifth = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblFirst = new System.Windows.Forms.Label();
            this.lblSecond = new System.Windows.Forms.Label();
            this.lblThird = new System.Windows.Forms.Label();
            this.lblFourth = new System.Windows.Forms.Label();
            this.pnlPaging = new Comm.Controls.VCL.PanelEx();
            this.pnlTopInfo = new Comm.Controls.VCL.PanelEx();
            this.pnlTwoOpening = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.pnlSecondStage = new System.Windows.Forms.Panel();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblSecondStage = new System.Windows.Forms.Label();
            this.pnlFirstStageWithPrice = new System.Windows.Forms.Panel();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblFirstStageWithPrice = new System.Windows.Forms.Label();
            this.pnlOneKeyWithdrawBid = new Comm.Controls.VCL.PanelEx();
            this.picOneKeyWithdrawBid = new System.Windows.Forms.PictureBox();
            this.lblOneKeyWithdrawBid = new System.Windows.Forms.Label();
            this.pnlBidAll = new Comm.Controls.VCL.PanelEx();
            this.picOneKeyBid = new System.Windows.Forms.PictureBox();
            this.lblBidAll = new System.Windows.Forms.Label();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.lblPayBidFee = new System.Windows.Forms.Label();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFilter = new Comm.Controls.VCL.PanelEx();
            this.pbToggle = new System.Windows.Forms.PictureBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.pnlFilterList = new Comm.Controls.VCL.PanelEx();
            this.lblAll = new System.Windows.Forms.Label();
            this.lblBid = new System.Windows.Forms.Label();
            this.lblNoBid = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsNotFinishBid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fswBidStatus = new System.IO.FileSystemWatcher();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.lblHint = new System.Windows.Forms.Label();
            this.pnlContent.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlPaging.SuspendLayout();
            this.pnlTopInfo.SuspendLayout();
            this.pnlTwoOpening.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlSecondStage.SuspendLayout();
            this.pnlFirstStageWithPrice.SuspendLayout();
            this.pnlOneKeyWithdrawBid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOneKeyWithdrawBid)).BeginInit();
            this.pnlBidAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOneKeyBid)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
            this.pnlFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbToggle)).BeginInit();
            this.pnlFilterList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fswBidStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 88);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlMain.Size = new System.Drawing.Size(1144, 299);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            // 
            // pnlContent
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlContent.Controls.Add(this.pnlMain);
            this.pnlContent.Controls.Add(this.pnlMessage);
            this.pnlContent.Controls.Add(this.pnlPaging);
            this.pnlContent.Controls.Add(this.pnlTopInfo);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 40);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1144, 569);
            this.pnlContent.TabIndex = 1;
            // 
            // pnlMessage
            // 
            this.pnlMessage.AutoScroll = true;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlMessage.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMessage.Controls.Add(this.tableLayoutPanel1);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMessage.Location = new System.Drawing.Point(0, 387);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(1144, 182);
            this.pnlMessage.TabIndex = 1;
            this.pnlMessage.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblFifth, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFirst, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSecond, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblThird, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblFourth, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1144, 182);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lblFifth
            // 
            this.lblFifth.AutoEllipsis = true;
            this.lblFifth.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.lblFifth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFifth.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFifth.ForeColor = System.Drawing.Color.Red;
            this.lblFifth.Location = new System.Drawing.Point(1, 151);
            this.lblFifth.Margin = new System.Windows.Forms.Padding(1);
            this.lblFifth.Name = "lblFifth";
            this.lblFifth.Padding = new System.Windows.Forms.Padding(1);
            this.lblFifth.Size = new System.Drawing.Size(1142, 30);
            this.lblFifth.TabIndex = 8;
            this.lblFifth.Text = " ";
            this.lblFifth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(1, 1);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(1);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(1);
            this.lblTitle.Size = new System.Drawing.Size(1142, 28);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = " ";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFirst
            // 
            this.lblFirst.AutoEllipsis = true;
            this.lblFirst.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.lblFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFirst.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFirst.ForeColor = System.Drawing.Color.Black;
            this.lblFirst.Location = new System.Drawing.Point(1, 31);
            this.lblFirst.Margin = new System.Windows.Forms.Padding(1);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Padding = new System.Windows.Forms.Padding(1);
            this.lblFirst.Size = new System.Drawing.Size(1142, 28);
            this.lblFirst.TabIndex = 3;
            this.lblFirst.Text = " ";
            this.lblFirst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSecond
            // 
            this.lblSecond.AutoEllipsis = true;
            this.lblSecond.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.lblSecond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSecond.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSecond.ForeColor = System.Drawing.Color.Black;
            this.lblSecond.Location = new System.Drawing.Point(1, 61);
            this.lblSecond.Margin = new System.Windows.Forms.Padding(1);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Padding = new System.Windows.Forms.Padding(1);
            this.lblSecond.Size = new System.Drawing.Size(1142, 28);
            this.lblSecond.TabIndex = 5;
            this.lblSecond.Text = " ";
            this.lblSecond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblThird
            // 
            this.lblThird.AutoEllipsis = true;
            this.lblThird.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.lblThird.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblThird.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblThird.ForeColor = System.Drawing.Color.Black;
            this.lblThird.Location = new System.Drawing.Point(1, 91);
            this.lblThird.Margin = new System.Windows.Forms.Padding(1);
            this.lblThird.Name = "lblThird";
            this.lblThird.Padding = new System.Windows.Forms.Padding(1);
            this.lblThird.Size = new System.Drawing.Size(1142, 28);
            this.lblThird.TabIndex = 4;
            this.lblThird.Text = " ";
            this.lblThird.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFourth
            // 
            this.lblFourth.AutoEllipsis = true;
            this.lblFourth.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.lblFourth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFourth.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFourth.ForeColor = System.Drawing.Color.Red;
            this.lblFourth.Location = new System.Drawing.Point(1, 121);
            this.lblFourth.Margin = new System.Windows.Forms.Padding(1);
            this.lblFourth.Name = "lblFourth";
            this.lblFourth.Padding = new System.Windows.Forms.Padding(1);
            this.lblFourth.Size = new System.Drawing.Size(1142, 28);
            this.lblFourth.TabIndex = 6;
            this.lblFourth.Text = " ";
            this.lblFourth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPaging
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlPaging.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlPaging.Controls.Add(this.ctrlPaging);
            this.pnlPaging.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPaging.Location = new System.Drawing.Point(0, 48);
            this.pnlPaging.Name = "pnlPaging";
            this.pnlPaging.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlPaging.Size = new System.Drawing.Size(1144, 40);
            this.pnlPaging.TabIndex = 5;
            this.pnlPaging.Visible = false;
            // 
            // pnlTopInfo
            // 
            this.pnlTopInfo.AutoSize = true;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(141, 158, 181);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTopInfo.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTopInfo.Controls.Add(this.pnlTwoOpening);
            this.pnlTopInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopInfo.Name = "pnlTopInfo";
            this.pnlTopInfo.Size = new System.Drawing.Size(1144, 48);
            this.pnlTopInfo.TabIndex = 4;
            // 
            // pnlTwoOpening
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlTwoOpening.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlTwoOpening.Controls.Add(this.panelEx4);
            this.pnlTwoOpening.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTwoOpening.Location = new System.Drawing.Point(0, 0);
            this.pnlTwoOpening.Name = "pnlTwoOpening";
            this.pnlTwoOpening.Size = new System.Drawing.Size(1144, 48);
            this.pnlTwoOpening.TabIndex = 3;
            this.pnlTwoOpening.Visible = false;
            // 
            // panelEx4
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx4.Controls.Add(this.pnlSecondStage);
            this.panelEx4.Controls.Add(this.pnlFirstStageWithPrice);
            this.panelEx4.Location = new System.Drawing.Point(0, 11);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(275, 36);
            this.panelEx4.TabIndex = 5;
            // 
            // pnlSecondStage
            // 
            this.pnlSecondStage.Controls.Add(this.panelEx3);
            this.pnlSecondStage.Controls.Add(this.lblSecondStage);
            this.pnlSecondStage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSecondStage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSecondStage.ForeColor = System.Drawing.Color.FromArgb(6, 152, 246);
            this.pnlSecondStage.Location = new System.Drawing.Point(89, 0);
            this.pnlSecondStage.Name = "pnlSecondStage";
            this.pnlSecondStage.Size = new System.Drawing.Size(180, 36);
            this.pnlSecondStage.TabIndex = 4;
            this.pnlSecondStage.Click += new System.EventHandler(this.lblSecondStage_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.panelEx3.Location = new System.Drawing.Point(0, 34);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(180, 2);
            this.panelEx3.TabIndex = 2;
            // 
            // lblSecondStage
            // 
            this.lblSecondStage.AutoSize = true;
            this.lblSecondStage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSecondStage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSecondStage.ForeColor = System.Drawing.Color.Black;
            this.lblSecondStage.Location = new System.Drawing.Point(9, 8);
            this.lblSecondStage.Name = "lblSecondStage";
            this.lblSecondStage.Size = new System.Drawing.Size(163, 19);
            this.lblSecondStage.TabIndex = 0;
            this.lblSecondStage.Text = "两步开标（价格标）投标";
            this.lblSecondStage.Click += new System.EventHandler(this.lblSecondStage_Click);
            // 
            // pnlFirstStageWithPrice
            // 
            this.pnlFirstStageWithPrice.Controls.Add(this.panelEx2);
            this.pnlFirstStageWithPrice.Controls.Add(this.lblFirstStageWithPrice);
            this.pnlFirstStageWithPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlFirstStageWithPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFirstStageWithPrice.ForeColor = System.Drawing.Color.FromArgb(6, 152, 246);
            this.pnlFirstStageWithPrice.Location = new System.Drawing.Point(0, 0);
            this.pnlFirstStageWithPrice.Name = "pnlFirstStageWithPrice";
            this.pnlFirstStageWithPrice.Size = new System.Drawing.Size(89, 36);
            this.pnlFirstStageWithPrice.TabIndex = 4;
            this.pnlFirstStageWithPrice.Click += new System.EventHandler(this.lblFirstStageWithPrice_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.panelEx2.Location = new System.Drawing.Point(0, 34);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(89, 2);
            this.panelEx2.TabIndex = 2;
            // 
            // lblFirstStageWithPrice
            // 
            this.lblFirstStageWithPrice.AutoSize = true;
            this.lblFirstStageWithPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFirstStageWithPrice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFirstStageWithPrice.ForeColor = System.Drawing.Color.Black;
            this.lblFirstStageWithPrice.Location = new System.Drawing.Point(27, 8);
            this.lblFirstStageWithPrice.Name = "lblFirstStageWithPrice";
            this.lblFirstStageWithPrice.Size = new System.Drawing.Size(37, 19);
            this.lblFirstStageWithPrice.TabIndex = 0;
            this.lblFirstStageWithPrice.Text = "投标";
            this.lblFirstStageWithPrice.Click += new System.EventHandler(this.lblFirstStageWithPrice_Click);
            // 
            // pnlOneKeyWithdrawBid
            // 
            this.pnlOneKeyWithdrawBid.BackColor = System.Drawing.Color.White;
            this.pnlOneKeyWithdrawBid.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlOneKeyWithdrawBid.Controls.Add(this.picOneKeyWithdrawBid);
            this.pnlOneKeyWithdrawBid.Controls.Add(this.lblOneKeyWithdrawBid);
            this.pnlOneKeyWithdrawBid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlOneKeyWithdrawBid.Location = new System.Drawing.Point(99, 6);
            this.pnlOneKeyWithdrawBid.Name = "pnlOneKeyWithdrawBid";
            this.pnlOneKeyWithdrawBid.Size = new System.Drawing.Size(90, 26);
            this.pnlOneKeyWithdrawBid.TabIndex = 4;
            this.pnlOneKeyWithdrawBid.Visible = false;
            // 
            // picOneKeyWithdrawBid
            // 
            this.picOneKeyWithdrawBid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOneKeyWithdrawBid.Image = global::WELRITEC.BidResponseV2.Properties.Resources.withdraw;
            this.picOneKeyWithdrawBid.Location = new System.Drawing.Point(7, 5);
            this.picOneKeyWithdrawBid.Name = "picOneKeyWithdrawBid";
            this.picOneKeyWithdrawBid.Size = new System.Drawing.Size(16, 16);
            this.picOneKeyWithdrawBid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picOneKeyWithdrawBid.TabIndex = 3;
            this.picOneKeyWithdrawBid.TabStop = false;
            // 
            // lblOneKeyWithdrawBid
            // 
            this.lblOneKeyWithdrawBid.AutoEllipsis = true;
            this.lblOneKeyWithdrawBid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOneKeyWithdrawBid.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblOneKeyWithdrawBid.Location = new System.Drawing.Point(29, 5);
            this.lblOneKeyWithdrawBid.Name = "lblOneKeyWithdrawBid";
            this.lblOneKeyWithdrawBid.Size = new System.Drawing.Size(56, 17);
            this.lblOneKeyWithdrawBid.TabIndex = 0;
            this.lblOneKeyWithdrawBid.Text = "一键撤标";
            this.lblOneKeyWithdrawBid.Click += new System.EventHandler(this.lblOneKeyWithdrawBid_Click);
            // 
            // pnlBidAll
            // 
            this.pnlBidAll.BackColor = System.Drawing.Color.White;
            this.pnlBidAll.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlBidAll.Controls.Add(this.picOneKeyBid);
            this.pnlBidAll.Controls.Add(this.lblBidAll);
            this.pnlBidAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlBidAll.Location = new System.Drawing.Point(3, 6);
            this.pnlBidAll.Name = "pnlBidAll";
            this.pnlBidAll.Size = new System.Drawing.Size(90, 26);
            this.pnlBidAll.TabIndex = 1;
            this.pnlBidAll.Visible = false;
            // 
            // picOneKeyBid
            // 
            this.picOneKeyBid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOneKeyBid.Image = global::WELRITEC.BidResponseV2.Properties.Resources.bid;
            this.picOneKeyBid.Location = new System.Drawing.Point(7, 5);
            this.picOneKeyBid.Name = "picOneKeyBid";
            this.picOneKeyBid.Size = new System.Drawing.Size(16, 16);
            this.picOneKeyBid.TabIndex = 3;
            this.picOneKeyBid.TabStop = false;
            // 
            // lblBidAll
            // 
            this.lblBidAll.AutoEllipsis = true;
            this.lblBidAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBidAll.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblBidAll.Location = new System.Drawing.Point(29, 5);
            this.lblBidAll.Name = "lblBidAll";
            this.lblBidAll.Size = new System.Drawing.Size(56, 17);
            this.lblBidAll.TabIndex = 0;
            this.lblBidAll.Text = "一键投标";
            this.lblBidAll.Click += new System.EventHandler(this.lblBidAll_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlTitle.Controls.Add(this.lblHint);
            this.pnlTitle.Controls.Add(this.picHelp);
            this.pnlTitle.Controls.Add(this.lblPayBidFee);
            this.pnlTitle.Controls.Add(this.lblRefresh);
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1144, 40);
            this.pnlTitle.TabIndex = 0;
            // 
            // picHelp
            // 
            this.picHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHelp.Image = global::WELRITEC.BidResponseV2.Properties.Resources.help;
            this.picHelp.Location = new System.Drawing.Point(1116, 12);
            this.picHelp.Name = "picHelp";
            this.picHelp.Size = new System.Drawing.Size(16, 16);
            this.picHelp.TabIndex = 6;
            this.picHelp.TabStop = false;
            this.picHelp.Visible = false;
            this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
            this.picHelp.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            // 
            // lblPayBidFee
            // 
            this.lblPayBidFee.AutoEllipsis = true;
            this.lblPayBidFee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPayBidFee.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayBidFee.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPayBidFee.Image = global::WELRITEC.BidResponseV2.Properties.Resources.AddCart;
            this.lblPayBidFee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPayBidFee.Location = new System.Drawing.Point(164, 13);
            this.lblPayBidFee.Name = "lblPayBidFee";
            this.lblPayBidFee.Size = new System.Drawing.Size(111, 17);
            this.lblPayBidFee.TabIndex = 15;
            this.lblPayBidFee.Text = "支付投标服务费";
            this.lblPayBidFee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPayBidFee.Visible = false;
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRefresh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRefresh.Image = global::WELRITEC.BidResponseV2.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(83, 13);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(54, 17);
            this.lblRefresh.TabIndex = 14;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "投标响应";
            this.label1.SizeChanged += new System.EventHandler(this.label1_SizeChanged);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFilter.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(141, 158, 181);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlFilter.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlFilter.Controls.Add(this.pbToggle);
            this.pnlFilter.Controls.Add(this.lblFilter);
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(65, 26);
            this.pnlFilter.TabIndex = 1;
            // 
            // pbToggle
            // 
            this.pbToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbToggle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbToggle.Image = global::WELRITEC.BidResponseV2.Properties.Resources.down1;
            this.pbToggle.Location = new System.Drawing.Point(47, 5);
            this.pbToggle.Name = "pbToggle";
            this.pbToggle.Size = new System.Drawing.Size(16, 16);
            this.pbToggle.TabIndex = 1;
            this.pbToggle.TabStop = false;
            this.pbToggle.Click += new System.EventHandler(this.pbToggle_Click);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoEllipsis = true;
            this.lblFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFilter.Location = new System.Drawing.Point(5, 4);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(44, 18);
            this.lblFilter.TabIndex = 0;
            this.lblFilter.Text = "全部";
            this.lblFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFilter.Click += new System.EventHandler(this.pbToggle_Click);
            // 
            // pnlFilterList
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(141, 158, 181);
            tBorderRenderStyle12.LineWidth = 1F;
            this.pnlFilterList.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlFilterList.Controls.Add(this.lblAll);
            this.pnlFilterList.Controls.Add(this.lblBid);
            this.pnlFilterList.Controls.Add(this.lblNoBid);
            this.pnlFilterList.Location = new System.Drawing.Point(0, 0);
            this.pnlFilterList.Name = "pnlFilterList";
            this.pnlFilterList.Size = new System.Drawing.Size(65, 64);
            this.pnlFilterList.TabIndex = 2;
            this.pnlFilterList.Visible = false;
            // 
            // lblAll
            // 
            this.lblAll.AutoEllipsis = true;
            this.lblAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAll.Location = new System.Drawing.Point(6, 5);
            this.lblAll.Name = "lblAll";
            this.lblAll.Size = new System.Drawing.Size(44, 18);
            this.lblAll.TabIndex = 2;
            this.lblAll.Text = "全部";
            this.lblAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAll.Click += new System.EventHandler(this.lblAll_Click);
            this.lblAll.MouseEnter += new System.EventHandler(this.lblNoBid_MouseEnter);
            this.lblAll.MouseLeave += new System.EventHandler(this.lblNoBid_MouseLeave);
            // 
            // lblBid
            // 
            this.lblBid.AutoEllipsis = true;
            this.lblBid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBid.Location = new System.Drawing.Point(6, 23);
            this.lblBid.Name = "lblBid";
            this.lblBid.Size = new System.Drawing.Size(44, 18);
            this.lblBid.TabIndex = 1;
            this.lblBid.Text = "已投标";
            this.lblBid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBid.Click += new System.EventHandler(this.lblBid_Click);
            this.lblBid.MouseEnter += new System.EventHandler(this.lblNoBid_MouseEnter);
            this.lblBid.MouseLeave += new System.EventHandler(this.lblNoBid_MouseLeave);
            // 
            // lblNoBid
            // 
            this.lblNoBid.AutoEllipsis = true;
            this.lblNoBid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNoBid.Location = new System.Drawing.Point(6, 41);
            this.lblNoBid.Name = "lblNoBid";
            this.lblNoBid.Size = new System.Drawing.Size(44, 18);
            this.lblNoBid.TabIndex = 0;
            this.lblNoBid.Text = "未投标";
            this.lblNoBid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoBid.Click += new System.EventHandler(this.lblNoBid_Click);
            this.lblNoBid.MouseEnter += new System.EventHandler(this.lblNoBid_MouseEnter);
            this.lblNoBid.MouseLeave += new System.EventHandler(this.lblNoBid_MouseLeave);
            // 
            // cmsNotFinishBid
            // 
            this.cmsNotFinishBid.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsNotFinishBid.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsNotFinishBid.Name = "cmsNotFinishBid";
            this.cmsNotFinishBid.Size = new System.Drawing.Size(61, 4);
            // 
            // fswBidStatus
            // 
            this.fswBidStatus.EnableRaisingEvents = true;
            this.fswBidStatus.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this.fswBidStatus.SynchronizingObject = this;
            this.fswBidStatus.Changed += new System.IO.FileSystemEventHandler(this.fswBidStatus_Changed);
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.White;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(885, 7);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(256, 25);
            this.ctrlPaging.TabIndex = 0;
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.ForeColor = System.Drawing.Color.Red;
            this.lblHint.Location = new System.Drawing.Point(290, 13);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(32, 17);
            this.lblHint.TabIndex = 16;
            this.lblHint.Text = "提示";
            this.lblHint.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1144, 609);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.pnlFilterList);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmMain";
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlMessage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlPaging.ResumeLayout(false);
            this.pnlTopInfo.ResumeLayout(false);
            this.pnlTwoOpening.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.pnlSecondStage.ResumeLayout(false);
            this.pnlSecondStage.PerformLayout();
            this.pnlFirstStageWithPrice.ResumeLayout(false);
            this.pnlFirstStageWithPrice.PerformLayout();
            this.pnlOneKeyWithdrawBid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOneKeyWithdrawBid)).EndInit();
            this.pnlBidAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOneKeyBid)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbToggle)).EndInit();
            this.pnlFilterList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fswBidStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlContent;
        private Comm.Controls.VCL.PanelEx pnlTitle;
        private Comm.Controls.VCL.PanelEx pnlFilter;
        private System.Windows.Forms.PictureBox pbToggle;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx pnlFilterList;
        private System.Windows.Forms.Label lblAll;
        private System.Windows.Forms.Label lblBid;
        private System.Windows.Forms.Label lblNoBid;
        private Comm.Controls.VCL.PanelEx pnlTwoOpening;
        private System.Windows.Forms.Panel pnlSecondStage;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label lblSecondStage;
        private System.Windows.Forms.Panel pnlFirstStageWithPrice;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label lblFirstStageWithPrice;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx pnlTopInfo;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblPayBidFee;
        private Comm.Controls.VCL.PanelEx pnlPaging;
        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging;
        private System.Windows.Forms.ContextMenuStrip cmsNotFinishBid;
        private System.Windows.Forms.PictureBox picHelp;
        private Comm.Controls.VCL.PanelEx pnlBidAll;
        private Comm.Controls.VCL.PanelEx pnlOneKeyWithdrawBid;
        private System.Windows.Forms.PictureBox picOneKeyWithdrawBid;
        private System.Windows.Forms.PictureBox picOneKeyBid;
        private System.Windows.Forms.Label lblBidAll;
        private System.Windows.Forms.Label lblOneKeyWithdrawBid;
        private System.IO.FileSystemWatcher fswBidStatus;
        private Comm.Controls.VCL.PanelEx pnlMessage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblThird;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.Label lblFourth;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblFifth;
        private System.Windows.Forms.Label lblHint;
    }
}
