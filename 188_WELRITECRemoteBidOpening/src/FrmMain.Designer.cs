namespace WELRITEC.RemoteBidOpening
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.pnlList = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.pnlTimeInfo = new Comm.Controls.VCL.PanelEx();
            this.ctrlCountdown1 = new WELRITEC.CountdownTime.CtrlCountdown();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDeadTimeTitle = new System.Windows.Forms.Label();
            this.lblOpenTime = new System.Windows.Forms.Label();
            this.pnlOneOpen = new Comm.Controls.VCL.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblOpenAll = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlTimes = new WELRITEC.RemoteBidOpening.View.Controls.PanelScroll();
            this.pnlTimesMore = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentMore = new System.Windows.Forms.Label();
            this.pnlTip = new System.Windows.Forms.Panel();
            this.lblTipMessage = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.picCloseTip = new System.Windows.Forms.PictureBox();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.picMessage = new System.Windows.Forms.PictureBox();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmsCategory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlContent.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.pnlTimeInfo.SuspendLayout();
            this.pnlOneOpen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.pnlTimesMore.SuspendLayout();
            this.pnlTimes.SuspendLayout();
            this.pnlTip.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMessage)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlContent.Controls.Add(this.panelEx2);
            this.pnlContent.Controls.Add(this.panelEx1);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(868, 585);
            this.pnlContent.TabIndex = 0;
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Controls.Add(this.panelEx3);
            this.panelEx2.Controls.Add(this.pnlTip);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 40);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(868, 545);
            this.panelEx2.TabIndex = 0;
            // 
            // panelEx4
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx4.Controls.Add(this.pnlList);
            this.panelEx4.Controls.Add(this.panelEx5);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 78);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(868, 467);
            this.panelEx4.TabIndex = 0;
            // 
            // pnlList
            // 
            this.pnlList.AutoScroll = true;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlList.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 47);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(868, 420);
            this.pnlList.TabIndex = 1;
            // 
            // panelEx5
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx5.Controls.Add(this.panelEx6);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(868, 47);
            this.panelEx5.TabIndex = 0;
            this.panelEx5.SizeChanged += new System.EventHandler(this.panelEx5_SizeChanged);
            // 
            // panelEx6
            // 
            this.panelEx6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx6.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx6.Controls.Add(this.pnlTimeInfo);
            this.panelEx6.Controls.Add(this.pnlOneOpen);
            this.panelEx6.Location = new System.Drawing.Point(2, 12);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(863, 35);
            this.panelEx6.TabIndex = 0;
            // 
            // pnlTimeInfo
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlTimeInfo.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlTimeInfo.Controls.Add(this.ctrlCountdown1);
            this.pnlTimeInfo.Controls.Add(this.label2);
            this.pnlTimeInfo.Controls.Add(this.lblDeadTimeTitle);
            this.pnlTimeInfo.Controls.Add(this.lblOpenTime);
            this.pnlTimeInfo.Location = new System.Drawing.Point(3, 2);
            this.pnlTimeInfo.Name = "pnlTimeInfo";
            this.pnlTimeInfo.Size = new System.Drawing.Size(761, 32);
            this.pnlTimeInfo.TabIndex = 5;
            // 
            // ctrlCountdown1
            // 
            this.ctrlCountdown1.AutoSize = true;
            this.ctrlCountdown1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlCountdown1.Location = new System.Drawing.Point(119, 5);
            this.ctrlCountdown1.Name = "ctrlCountdown1";
            this.ctrlCountdown1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ctrlCountdown1.Size = new System.Drawing.Size(158, 23);
            this.ctrlCountdown1.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "距开标开始还有:";
            // 
            // lblDeadTimeTitle
            // 
            this.lblDeadTimeTitle.AutoSize = true;
            this.lblDeadTimeTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDeadTimeTitle.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblDeadTimeTitle.Location = new System.Drawing.Point(283, 8);
            this.lblDeadTimeTitle.Name = "lblDeadTimeTitle";
            this.lblDeadTimeTitle.Size = new System.Drawing.Size(67, 17);
            this.lblDeadTimeTitle.TabIndex = 2;
            this.lblDeadTimeTitle.Text = "( 开始时间:";
            // 
            // lblOpenTime
            // 
            this.lblOpenTime.AutoSize = true;
            this.lblOpenTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOpenTime.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblOpenTime.Location = new System.Drawing.Point(356, 8);
            this.lblOpenTime.Name = "lblOpenTime";
            this.lblOpenTime.Size = new System.Drawing.Size(0, 17);
            this.lblOpenTime.TabIndex = 3;
            // 
            // pnlOneOpen
            // 
            this.pnlOneOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOneOpen.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(141, 158, 181);
            tBorderRenderStyle8.LineWidth = 1F;
            this.pnlOneOpen.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlOneOpen.Controls.Add(this.pictureBox1);
            this.pnlOneOpen.Controls.Add(this.lblOpenAll);
            this.pnlOneOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlOneOpen.Enabled = false;
            this.pnlOneOpen.Location = new System.Drawing.Point(770, 5);
            this.pnlOneOpen.Name = "pnlOneOpen";
            this.pnlOneOpen.Size = new System.Drawing.Size(90, 26);
            this.pnlOneOpen.TabIndex = 0;
            this.pnlOneOpen.Click += new System.EventHandler(this.lblOpenAll_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::WELRITEC.RemoteBidOpening.Properties.Resources.opening;
            this.pictureBox1.Location = new System.Drawing.Point(7, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.lblOpenAll_Click);
            // 
            // lblOpenAll
            // 
            this.lblOpenAll.AutoEllipsis = true;
            this.lblOpenAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenAll.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblOpenAll.Location = new System.Drawing.Point(29, 5);
            this.lblOpenAll.Name = "lblOpenAll";
            this.lblOpenAll.Size = new System.Drawing.Size(56, 17);
            this.lblOpenAll.TabIndex = 0;
            this.lblOpenAll.Text = "一键开标";
            this.lblOpenAll.Click += new System.EventHandler(this.lblOpenAll_Click);
            // 
            // panelEx3
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx3.Controls.Add(this.pnlTimes);
            this.panelEx3.Controls.Add(this.pnlTimesMore);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 35);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx3.Size = new System.Drawing.Size(868, 43);
            this.panelEx3.TabIndex = 0;
            this.panelEx3.SizeChanged += new System.EventHandler(this.panelEx3_SizeChanged);
            // 
            // pnlTimes
            // 
            this.pnlTimes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTimes.AutoScroll = true;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlTimes.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlTimes.Location = new System.Drawing.Point(0, 0);
            this.pnlTimes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTimes.Name = "pnlTimes";
            this.pnlTimes.Size = new System.Drawing.Size(814, 42);
            this.pnlTimes.TabIndex = 2;
            // 
            // pnlTimesMore
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlTimesMore.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlTimesMore.Controls.Add(this.lblAttachmentMore);
            this.pnlTimesMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTimesMore.Location = new System.Drawing.Point(814, 0);
            this.pnlTimesMore.Name = "pnlTimesMore";
            this.pnlTimesMore.Size = new System.Drawing.Size(54, 42);
            this.pnlTimesMore.TabIndex = 1;
            this.pnlTimesMore.Visible = false;
            // 
            // lblAttachmentMore
            // 
            this.lblAttachmentMore.AutoSize = true;
            this.lblAttachmentMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAttachmentMore.Location = new System.Drawing.Point(19, 11);
            this.lblAttachmentMore.Name = "lblAttachmentMore";
            this.lblAttachmentMore.Size = new System.Drawing.Size(17, 17);
            this.lblAttachmentMore.TabIndex = 0;
            this.lblAttachmentMore.Text = "...";
            this.lblAttachmentMore.Click += new System.EventHandler(this.lblAttachmentMore_Click);
            // 
            // pnlTip
            // 
            this.pnlTip.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.pnlTip.Controls.Add(this.lblTipMessage);
            this.pnlTip.Controls.Add(this.panel15);
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTip.Location = new System.Drawing.Point(0, 0);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Size = new System.Drawing.Size(868, 35);
            this.pnlTip.TabIndex = 59;
            this.pnlTip.Visible = false;
            // 
            // lblTipMessage
            // 
            this.lblTipMessage.AutoEllipsis = true;
            this.lblTipMessage.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.lblTipMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTipMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTipMessage.ForeColor = System.Drawing.Color.Red;
            this.lblTipMessage.Location = new System.Drawing.Point(0, 0);
            this.lblTipMessage.Margin = new System.Windows.Forms.Padding(1);
            this.lblTipMessage.Name = "lblTipMessage";
            this.lblTipMessage.Padding = new System.Windows.Forms.Padding(1);
            this.lblTipMessage.Size = new System.Drawing.Size(832, 35);
            this.lblTipMessage.TabIndex = 0;
            this.lblTipMessage.Text = " ";
            this.lblTipMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.panel15.Controls.Add(this.picCloseTip);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel15.Location = new System.Drawing.Point(832, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(36, 35);
            this.panel15.TabIndex = 58;
            // 
            // picCloseTip
            // 
            this.picCloseTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCloseTip.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.picCloseTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseTip.Image = global::WELRITEC.RemoteBidOpening.Properties.Resources.Close;
            this.picCloseTip.Location = new System.Drawing.Point(6, 5);
            this.picCloseTip.Name = "picCloseTip";
            this.picCloseTip.Size = new System.Drawing.Size(25, 25);
            this.picCloseTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCloseTip.TabIndex = 1;
            this.picCloseTip.TabStop = false;
            this.picCloseTip.Click += new System.EventHandler(this.PicCloseTip_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx1.Controls.Add(this.picMessage);
            this.panelEx1.Controls.Add(this.lblRefresh);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(868, 40);
            this.panelEx1.TabIndex = 0;
            // 
            // picMessage
            // 
            this.picMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMessage.Image = global::WELRITEC.RemoteBidOpening.Properties.Resources.help;
            this.picMessage.Location = new System.Drawing.Point(132, 14);
            this.picMessage.Name = "picMessage";
            this.picMessage.Size = new System.Drawing.Size(16, 16);
            this.picMessage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMessage.TabIndex = 7;
            this.picMessage.TabStop = false;
            this.picMessage.Visible = false;
            this.picMessage.Click += new System.EventHandler(this.PicMessage_Click);
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRefresh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRefresh.Image = global::WELRITEC.RemoteBidOpening.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(74, 13);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(52, 17);
            this.lblRefresh.TabIndex = 1;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "远程开标";
            this.label1.SizeChanged += new System.EventHandler(this.label1_SizeChanged);
            // 
            // cmsCategory
            // 
            this.cmsCategory.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsCategory.Name = "cmsCategory";
            this.cmsCategory.Size = new System.Drawing.Size(61, 4);
            this.cmsCategory.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsCategory_ItemClicked);
            // 
            // pnlNoData
            // 
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.label3);
            this.pnlNoData.Location = new System.Drawing.Point(334, 234);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlNoData.TabIndex = 100;
            // 
            // picNoData
            // 
            this.picNoData.Image = global::WELRITEC.RemoteBidOpening.Properties.Resources.nodata;
            this.picNoData.Location = new System.Drawing.Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new System.Drawing.Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(72, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "没有数据!";
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.picLoading);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(332, 268);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 101;
            this.pnlFormLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = System.Drawing.Color.Transparent;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.White;
            this.lblRetry.Location = new System.Drawing.Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = global::WELRITEC.RemoteBidOpening.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(11, 9);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLoading.TabIndex = 24;
            this.picLoading.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(868, 585);
            this.Controls.Add(this.pnlFormLoading);
            this.Controls.Add(this.pnlNoData);
            this.Controls.Add(this.pnlContent);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmMain";
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.pnlContent.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.pnlTimeInfo.ResumeLayout(false);
            this.pnlTimeInfo.PerformLayout();
            this.pnlOneOpen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.pnlTimesMore.ResumeLayout(false);
            this.pnlTimesMore.PerformLayout();
            this.pnlTimes.ResumeLayout(false);
            this.pnlTip.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMessage)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlContent;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRefresh;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx pnlList;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.Label lblDeadTimeTitle;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx pnlOneOpen;
        private System.Windows.Forms.Label lblOpenAll;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private WELRITEC.RemoteBidOpening.View.Controls.PanelScroll pnlTimes;
        private Comm.Controls.VCL.PanelEx pnlTimesMore;
        private System.Windows.Forms.Label lblAttachmentMore;
        private System.Windows.Forms.ContextMenuStrip cmsCategory;
        private System.Windows.Forms.Label lblOpenTime;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox picNoData;
        private System.Windows.Forms.Label label3;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblLoadingText;
        private Comm.Controls.VCL.PanelEx pnlTimeInfo;
        private WELRITEC.CountdownTime.CtrlCountdown ctrlCountdown1;
        private System.Windows.Forms.Panel pnlTip;
        private System.Windows.Forms.Label lblTipMessage;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.PictureBox picCloseTip;
        private System.Windows.Forms.PictureBox picMessage;
    }
}
