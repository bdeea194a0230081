namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    partial class FrmMain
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.timerReceive = new System.Windows.Forms.Timer(this.components);
            this.timerRetry = new System.Windows.Forms.Timer(this.components);
            this.lblEmptyNotice = new System.Windows.Forms.Label();
            this.picEmptyBox = new System.Windows.Forms.PictureBox();
            this.pnlNoticeTitle = new System.Windows.Forms.Panel();
            this.labCloseNotice = new System.Windows.Forms.Label();
            this.labMin = new System.Windows.Forms.Label();
            this.lblNotice = new System.Windows.Forms.Label();
            this.pnlMessage = new Comm.Controls.VCL.PanelEx();
            this.pnlReceiveMessage = new Comm.Controls.VCL.PanelEx();
            this.rtbReceive = new System.Windows.Forms.RichTextBox();
            this.pnlSendMessage = new Comm.Controls.VCL.PanelEx();
            this.rtbSendMessage = new System.Windows.Forms.RichTextBox();
            this.pnlSendMessageOper = new System.Windows.Forms.Panel();
            this.btnSend = new Comm.Controls.VCL.LabelRound();
            this.lblSendTip = new System.Windows.Forms.Label();
            this.pnlMessageDisplay = new System.Windows.Forms.Panel();
            this.labShowMessage = new System.Windows.Forms.Label();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlLED = new System.Windows.Forms.Panel();
            this.labProName = new System.Windows.Forms.Label();
            this.lblStageType = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.panelFail = new System.Windows.Forms.Panel();
            this.lblAutoRefresh = new System.Windows.Forms.Label();
            this.lblTiming = new System.Windows.Forms.Label();
            this.lblTryAgain = new System.Windows.Forms.Label();
            this.lblEnterfail = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblzn = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.picZN = new System.Windows.Forms.PictureBox();
            this.pnlNavi = new System.Windows.Forms.Panel();
            this.picHostMan = new System.Windows.Forms.PictureBox();
            this.pnlSignNavi = new System.Windows.Forms.Panel();
            this.lblSign = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlDecryptNavi = new System.Windows.Forms.Panel();
            this.lblDecrypt = new System.Windows.Forms.Label();
            this.pnlConfirmNavi = new System.Windows.Forms.Panel();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.pnlFinishNavi = new System.Windows.Forms.Panel();
            this.lblFinish = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyBox)).BeginInit();
            this.pnlNoticeTitle.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.pnlReceiveMessage.SuspendLayout();
            this.pnlSendMessage.SuspendLayout();
            this.pnlSendMessageOper.SuspendLayout();
            this.pnlMessageDisplay.SuspendLayout();
            this.pnlLED.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlLoading.SuspendLayout();
            this.panelFail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZN)).BeginInit();
            this.pnlNavi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHostMan)).BeginInit();
            this.pnlSignNavi.SuspendLayout();
            this.pnlDecryptNavi.SuspendLayout();
            this.pnlConfirmNavi.SuspendLayout();
            this.pnlFinishNavi.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerReceive
            // 
            this.timerReceive.Interval = 10000;
            this.timerReceive.Tick += new System.EventHandler(this.timerReceive_Tick);
            // 
            // timerRetry
            // 
            this.timerRetry.Interval = 1000;
            this.timerRetry.Tick += new System.EventHandler(this.timerRetry_Tick);
            // 
            // lblEmptyNotice
            // 
            this.lblEmptyNotice.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEmptyNotice.AutoSize = true;
            this.lblEmptyNotice.BackColor = System.Drawing.Color.Transparent;
            this.lblEmptyNotice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEmptyNotice.ForeColor = System.Drawing.Color.DimGray;
            this.lblEmptyNotice.Location = new System.Drawing.Point(115, 169);
            this.lblEmptyNotice.Name = "lblEmptyNotice";
            this.lblEmptyNotice.Size = new System.Drawing.Size(65, 20);
            this.lblEmptyNotice.TabIndex = 21;
            this.lblEmptyNotice.Text = "暂无消息";
            this.lblEmptyNotice.Visible = false;
            // 
            // picEmptyBox
            // 
            this.picEmptyBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picEmptyBox.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.emptyBox;
            this.picEmptyBox.Location = new System.Drawing.Point(115, 105);
            this.picEmptyBox.Name = "picEmptyBox";
            this.picEmptyBox.Size = new System.Drawing.Size(64, 64);
            this.picEmptyBox.TabIndex = 0;
            this.picEmptyBox.TabStop = false;
            this.picEmptyBox.Visible = false;
            // 
            // pnlNoticeTitle
            // 
            this.pnlNoticeTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(168)))), ((int)(((byte)(176)))));
            this.pnlNoticeTitle.Controls.Add(this.labCloseNotice);
            this.pnlNoticeTitle.Controls.Add(this.labMin);
            this.pnlNoticeTitle.Controls.Add(this.lblNotice);
            this.pnlNoticeTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNoticeTitle.Location = new System.Drawing.Point(1, 0);
            this.pnlNoticeTitle.Name = "pnlNoticeTitle";
            this.pnlNoticeTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlNoticeTitle.Size = new System.Drawing.Size(288, 30);
            this.pnlNoticeTitle.TabIndex = 0;
            this.pnlNoticeTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlNoticeTitle_MouseDown);
            this.pnlNoticeTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlNoticeTitle_MouseMove);
            this.pnlNoticeTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlNoticeTitle_MouseUp);
            // 
            // labCloseNotice
            // 
            this.labCloseNotice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labCloseNotice.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.btnclose;
            this.labCloseNotice.Location = new System.Drawing.Point(259, 8);
            this.labCloseNotice.Name = "labCloseNotice";
            this.labCloseNotice.Size = new System.Drawing.Size(16, 16);
            this.labCloseNotice.TabIndex = 8;
            this.labCloseNotice.Click += new System.EventHandler(this.labCloseNotice_Click);
            // 
            // labMin
            // 
            this.labMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labMin.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.btnmin;
            this.labMin.Location = new System.Drawing.Point(231, 8);
            this.labMin.Name = "labMin";
            this.labMin.Size = new System.Drawing.Size(16, 16);
            this.labMin.TabIndex = 7;
            this.labMin.Visible = false;
            this.labMin.Click += new System.EventHandler(this.labMin_Click);
            // 
            // lblNotice
            // 
            this.lblNotice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(168)))), ((int)(((byte)(176)))));
            this.lblNotice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNotice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNotice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblNotice.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.notice;
            this.lblNotice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNotice.Location = new System.Drawing.Point(0, 0);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblNotice.Size = new System.Drawing.Size(92, 30);
            this.lblNotice.TabIndex = 4;
            this.lblNotice.Text = "消息";
            this.lblNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotice.Click += new System.EventHandler(this.lblNotice_Click);
            // 
            // pnlMessage
            // 
            this.pnlMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMessage.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMessage.Controls.Add(this.pnlReceiveMessage);
            this.pnlMessage.Controls.Add(this.pnlSendMessage);
            this.pnlMessage.Controls.Add(this.lblEmptyNotice);
            this.pnlMessage.Controls.Add(this.picEmptyBox);
            this.pnlMessage.Controls.Add(this.pnlNoticeTitle);
            this.pnlMessage.Location = new System.Drawing.Point(1073, 245);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlMessage.Size = new System.Drawing.Size(290, 272);
            this.pnlMessage.TabIndex = 0;
            this.pnlMessage.Visible = false;
            // 
            // pnlReceiveMessage
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlReceiveMessage.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlReceiveMessage.Controls.Add(this.rtbReceive);
            this.pnlReceiveMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReceiveMessage.Location = new System.Drawing.Point(1, 30);
            this.pnlReceiveMessage.Name = "pnlReceiveMessage";
            this.pnlReceiveMessage.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlReceiveMessage.Size = new System.Drawing.Size(288, 141);
            this.pnlReceiveMessage.TabIndex = 22;
            // 
            // rtbReceive
            // 
            this.rtbReceive.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbReceive.Location = new System.Drawing.Point(0, 0);
            this.rtbReceive.Name = "rtbReceive";
            this.rtbReceive.ReadOnly = true;
            this.rtbReceive.Size = new System.Drawing.Size(288, 140);
            this.rtbReceive.TabIndex = 0;
            this.rtbReceive.Text = "";
            // 
            // pnlSendMessage
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.pnlSendMessage.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlSendMessage.Controls.Add(this.rtbSendMessage);
            this.pnlSendMessage.Controls.Add(this.pnlSendMessageOper);
            this.pnlSendMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSendMessage.Location = new System.Drawing.Point(1, 171);
            this.pnlSendMessage.Name = "pnlSendMessage";
            this.pnlSendMessage.Size = new System.Drawing.Size(288, 100);
            this.pnlSendMessage.TabIndex = 0;
            this.pnlSendMessage.Visible = false;
            // 
            // rtbSendMessage
            // 
            this.rtbSendMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbSendMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSendMessage.Location = new System.Drawing.Point(0, 0);
            this.rtbSendMessage.Name = "rtbSendMessage";
            this.rtbSendMessage.Size = new System.Drawing.Size(288, 70);
            this.rtbSendMessage.TabIndex = 0;
            this.rtbSendMessage.Text = "";
            this.rtbSendMessage.TextChanged += new System.EventHandler(this.rtbSendMessage_TextChanged);
            this.rtbSendMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbSendMessage_KeyPress);
            // 
            // pnlSendMessageOper
            // 
            this.pnlSendMessageOper.BackColor = System.Drawing.Color.White;
            this.pnlSendMessageOper.Controls.Add(this.btnSend);
            this.pnlSendMessageOper.Controls.Add(this.lblSendTip);
            this.pnlSendMessageOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSendMessageOper.Location = new System.Drawing.Point(0, 70);
            this.pnlSendMessageOper.Name = "pnlSendMessageOper";
            this.pnlSendMessageOper.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlSendMessageOper.Size = new System.Drawing.Size(288, 30);
            this.pnlSendMessageOper.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnSend.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSend.Enabled = false;
            this.btnSend.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSend.ForeColor = System.Drawing.Color.White;
            this.btnSend.Location = new System.Drawing.Point(205, 3);
            this.btnSend.Name = "btnSend";
            this.btnSend.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnSend.Size = new System.Drawing.Size(80, 24);
            this.btnSend.TabIndex = 113;
            this.btnSend.Text = "发送";
            this.btnSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblSendTip
            // 
            this.lblSendTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSendTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSendTip.Location = new System.Drawing.Point(105, 7);
            this.lblSendTip.Name = "lblSendTip";
            this.lblSendTip.Size = new System.Drawing.Size(94, 16);
            this.lblSendTip.TabIndex = 7;
            this.lblSendTip.Text = "Enter 发送消息";
            // 
            // pnlMessageDisplay
            // 
            this.pnlMessageDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMessageDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(168)))), ((int)(((byte)(176)))));
            this.pnlMessageDisplay.Controls.Add(this.labShowMessage);
            this.pnlMessageDisplay.ForeColor = System.Drawing.Color.White;
            this.pnlMessageDisplay.Location = new System.Drawing.Point(1329, 285);
            this.pnlMessageDisplay.Name = "pnlMessageDisplay";
            this.pnlMessageDisplay.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlMessageDisplay.Size = new System.Drawing.Size(32, 180);
            this.pnlMessageDisplay.TabIndex = 27;
            this.pnlMessageDisplay.Visible = false;
            // 
            // labShowMessage
            // 
            this.labShowMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(168)))), ((int)(((byte)(176)))));
            this.labShowMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labShowMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labShowMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labShowMessage.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.notice;
            this.labShowMessage.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labShowMessage.Location = new System.Drawing.Point(6, 0);
            this.labShowMessage.Name = "labShowMessage";
            this.labShowMessage.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.labShowMessage.Size = new System.Drawing.Size(24, 179);
            this.labShowMessage.TabIndex = 4;
            this.labShowMessage.Text = "显示全部消息";
            this.labShowMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labShowMessage.Click += new System.EventHandler(this.labShowMessage_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 62);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(10, 0, 18, 45);
            this.pnlContent.Size = new System.Drawing.Size(1110, 475);
            this.pnlContent.TabIndex = 8;
            // 
            // pnlLED
            // 
            this.pnlLED.BackColor = System.Drawing.Color.Transparent;
            this.pnlLED.Controls.Add(this.labProName);
            this.pnlLED.Controls.Add(this.lblStageType);
            this.pnlLED.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLED.Location = new System.Drawing.Point(0, 0);
            this.pnlLED.Name = "pnlLED";
            this.pnlLED.Padding = new System.Windows.Forms.Padding(10, 10, 18, 0);
            this.pnlLED.Size = new System.Drawing.Size(1110, 62);
            this.pnlLED.TabIndex = 17;
            // 
            // labProName
            // 
            this.labProName.AutoEllipsis = true;
            this.labProName.BackColor = System.Drawing.Color.Transparent;
            this.labProName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labProName.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labProName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.labProName.Location = new System.Drawing.Point(10, 10);
            this.labProName.Name = "labProName";
            this.labProName.Size = new System.Drawing.Size(880, 52);
            this.labProName.TabIndex = 16;
            this.labProName.Text = "[ PRJ-0000000 ]  示例项目名称 ";
            this.labProName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStageType
            // 
            this.lblStageType.BackColor = System.Drawing.Color.Transparent;
            this.lblStageType.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblStageType.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblStageType.ForeColor = System.Drawing.Color.Orange;
            this.lblStageType.Location = new System.Drawing.Point(890, 10);
            this.lblStageType.Name = "lblStageType";
            this.lblStageType.Size = new System.Drawing.Size(202, 52);
            this.lblStageType.TabIndex = 22;
            this.lblStageType.Text = "商务技术标开标阶段";
            this.lblStageType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStageType.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBottom.Controls.Add(this.picClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(148, 620);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1218, 100);
            this.pnlBottom.TabIndex = 26;
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackgroundImage = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.exit;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Location = new System.Drawing.Point(1148, 24);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(64, 64);
            this.picClose.TabIndex = 0;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1258, 83);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(108, 537);
            this.panel1.TabIndex = 25;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlLoading.BackColor = System.Drawing.Color.Transparent;
            this.pnlLoading.Controls.Add(this.panelFail);
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblTip);
            this.pnlLoading.Location = new System.Drawing.Point(0, 0);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(226, 70);
            this.pnlLoading.TabIndex = 1;
            // 
            // panelFail
            // 
            this.panelFail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelFail.BackColor = System.Drawing.Color.Transparent;
            this.panelFail.Controls.Add(this.lblAutoRefresh);
            this.panelFail.Controls.Add(this.lblTiming);
            this.panelFail.Controls.Add(this.lblTryAgain);
            this.panelFail.Controls.Add(this.lblEnterfail);
            this.panelFail.Location = new System.Drawing.Point(-125, -49);
            this.panelFail.Name = "panelFail";
            this.panelFail.Size = new System.Drawing.Size(495, 179);
            this.panelFail.TabIndex = 37;
            this.panelFail.Visible = false;
            // 
            // lblAutoRefresh
            // 
            this.lblAutoRefresh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAutoRefresh.AutoSize = true;
            this.lblAutoRefresh.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAutoRefresh.ForeColor = System.Drawing.Color.Black;
            this.lblAutoRefresh.Location = new System.Drawing.Point(213, 105);
            this.lblAutoRefresh.Name = "lblAutoRefresh";
            this.lblAutoRefresh.Size = new System.Drawing.Size(91, 14);
            this.lblAutoRefresh.TabIndex = 32;
            this.lblAutoRefresh.Text = "秒后自动刷新";
            // 
            // lblTiming
            // 
            this.lblTiming.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTiming.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTiming.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblTiming.Location = new System.Drawing.Point(178, 103);
            this.lblTiming.Margin = new System.Windows.Forms.Padding(0);
            this.lblTiming.Name = "lblTiming";
            this.lblTiming.Size = new System.Drawing.Size(33, 15);
            this.lblTiming.TabIndex = 33;
            this.lblTiming.Text = "10";
            this.lblTiming.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTryAgain
            // 
            this.lblTryAgain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTryAgain.AutoEllipsis = true;
            this.lblTryAgain.AutoSize = true;
            this.lblTryAgain.BackColor = System.Drawing.Color.Transparent;
            this.lblTryAgain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTryAgain.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTryAgain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(75)))), ((int)(((byte)(109)))));
            this.lblTryAgain.Location = new System.Drawing.Point(357, 60);
            this.lblTryAgain.Name = "lblTryAgain";
            this.lblTryAgain.Size = new System.Drawing.Size(92, 27);
            this.lblTryAgain.TabIndex = 31;
            this.lblTryAgain.Text = "点此重试";
            this.lblTryAgain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTryAgain.Click += new System.EventHandler(this.lblTryAgain_Click);
            // 
            // lblEnterfail
            // 
            this.lblEnterfail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEnterfail.AutoEllipsis = true;
            this.lblEnterfail.BackColor = System.Drawing.Color.Transparent;
            this.lblEnterfail.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEnterfail.ForeColor = System.Drawing.Color.Black;
            this.lblEnterfail.Location = new System.Drawing.Point(50, 43);
            this.lblEnterfail.Name = "lblEnterfail";
            this.lblEnterfail.Size = new System.Drawing.Size(313, 58);
            this.lblEnterfail.TabIndex = 30;
            this.lblEnterfail.Text = "开标会还未开启，请耐心等待！";
            this.lblEnterfail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.orangeLoading;
            this.picLoading.Location = new System.Drawing.Point(6, -12);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(203, 26);
            this.picLoading.TabIndex = 36;
            this.picLoading.TabStop = false;
            // 
            // lblTip
            // 
            this.lblTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.Black;
            this.lblTip.Location = new System.Drawing.Point(-223, 29);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(659, 25);
            this.lblTip.TabIndex = 35;
            this.lblTip.Text = "正在进入开标室，请稍等...";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblzn
            // 
            this.lblzn.AutoSize = true;
            this.lblzn.BackColor = System.Drawing.Color.Black;
            this.lblzn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblzn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblzn.ForeColor = System.Drawing.Color.White;
            this.lblzn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblzn.ImageKey = "zn.png";
            this.lblzn.Location = new System.Drawing.Point(1260, 266);
            this.lblzn.Name = "lblzn";
            this.lblzn.Size = new System.Drawing.Size(56, 17);
            this.lblzn.TabIndex = 2;
            this.lblzn.Text = "开标指南";
            this.lblzn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblzn.Visible = false;
            this.lblzn.Click += new System.EventHandler(this.lblzn_Click);
            this.lblzn.MouseEnter += new System.EventHandler(this.lblTel_MouseEnter);
            this.lblzn.MouseLeave += new System.EventHandler(this.lblTel_MouseLeave);
            // 
            // lblTel
            // 
            this.lblTel.BackColor = System.Drawing.Color.Transparent;
            this.lblTel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTel.ForeColor = System.Drawing.Color.Black;
            this.lblTel.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.telB;
            this.lblTel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTel.Location = new System.Drawing.Point(1248, 125);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(73, 12);
            this.lblTel.TabIndex = 2;
            this.lblTel.Text = "联系客服";
            this.lblTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTel.Click += new System.EventHandler(this.lblTel_Click);
            this.lblTel.MouseEnter += new System.EventHandler(this.lblTel_MouseEnter);
            this.lblTel.MouseLeave += new System.EventHandler(this.lblTel_MouseLeave);
            // 
            // picZN
            // 
            this.picZN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picZN.BackColor = System.Drawing.Color.Black;
            this.picZN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picZN.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.Flag;
            this.picZN.Location = new System.Drawing.Point(1265, 252);
            this.picZN.Name = "picZN";
            this.picZN.Size = new System.Drawing.Size(39, 33);
            this.picZN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picZN.TabIndex = 24;
            this.picZN.TabStop = false;
            this.picZN.Visible = false;
            this.picZN.Click += new System.EventHandler(this.lblzn_Click);
            // 
            // pnlNavi
            // 
            this.pnlNavi.BackColor = System.Drawing.Color.Transparent;
            this.pnlNavi.Controls.Add(this.picHostMan);
            this.pnlNavi.Controls.Add(this.pnlSignNavi);
            this.pnlNavi.Controls.Add(this.label1);
            this.pnlNavi.Controls.Add(this.label2);
            this.pnlNavi.Controls.Add(this.pnlDecryptNavi);
            this.pnlNavi.Controls.Add(this.pnlFinishNavi);
            this.pnlNavi.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavi.Location = new System.Drawing.Point(0, 83);
            this.pnlNavi.Name = "pnlNavi";
            this.pnlNavi.Size = new System.Drawing.Size(148, 637);
            this.pnlNavi.TabIndex = 4;
            // 
            // picHostMan
            // 
            this.picHostMan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picHostMan.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.hostman;
            this.picHostMan.Location = new System.Drawing.Point(0, 478);
            this.picHostMan.Name = "picHostMan";
            this.picHostMan.Size = new System.Drawing.Size(179, 156);
            this.picHostMan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHostMan.TabIndex = 13;
            this.picHostMan.TabStop = false;
            // 
            // pnlSignNavi
            // 
            this.pnlSignNavi.BackColor = System.Drawing.Color.Transparent;
            this.pnlSignNavi.BackgroundImage = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.btnorange;
            this.pnlSignNavi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSignNavi.Controls.Add(this.lblSign);
            this.pnlSignNavi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSignNavi.Enabled = false;
            this.pnlSignNavi.Location = new System.Drawing.Point(57, 113);
            this.pnlSignNavi.Name = "pnlSignNavi";
            this.pnlSignNavi.Size = new System.Drawing.Size(80, 81);
            this.pnlSignNavi.TabIndex = 10;
            this.pnlSignNavi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlSignNavi_MouseClick);
            // 
            // lblSign
            // 
            this.lblSign.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSign.AutoSize = true;
            this.lblSign.BackColor = System.Drawing.Color.Transparent;
            this.lblSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSign.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(98)))), ((int)(((byte)(44)))));
            this.lblSign.Location = new System.Drawing.Point(20, 28);
            this.lblSign.Name = "lblSign";
            this.lblSign.Size = new System.Drawing.Size(37, 19);
            this.lblSign.TabIndex = 0;
            this.lblSign.Text = "签到";
            this.lblSign.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlSignNavi_MouseClick);
            // 
            // label1
            // 
            this.label1.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.step;
            this.label1.Location = new System.Drawing.Point(77, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 63);
            this.label1.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.step;
            this.label2.Location = new System.Drawing.Point(77, 328);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 63);
            this.label2.TabIndex = 12;
            // 
            // pnlDecryptNavi
            // 
            this.pnlDecryptNavi.BackgroundImage = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.btnblue;
            this.pnlDecryptNavi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlDecryptNavi.Controls.Add(this.lblDecrypt);
            this.pnlDecryptNavi.Controls.Add(this.pnlConfirmNavi);
            this.pnlDecryptNavi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlDecryptNavi.Enabled = false;
            this.pnlDecryptNavi.Location = new System.Drawing.Point(57, 252);
            this.pnlDecryptNavi.Name = "pnlDecryptNavi";
            this.pnlDecryptNavi.Size = new System.Drawing.Size(80, 81);
            this.pnlDecryptNavi.TabIndex = 10;
            this.pnlDecryptNavi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlDecryptNavi_MouseClick);
            // 
            // lblDecrypt
            // 
            this.lblDecrypt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDecrypt.AutoSize = true;
            this.lblDecrypt.BackColor = System.Drawing.Color.Transparent;
            this.lblDecrypt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDecrypt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblDecrypt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(75)))), ((int)(((byte)(109)))));
            this.lblDecrypt.Location = new System.Drawing.Point(20, 28);
            this.lblDecrypt.Name = "lblDecrypt";
            this.lblDecrypt.Size = new System.Drawing.Size(37, 19);
            this.lblDecrypt.TabIndex = 0;
            this.lblDecrypt.Text = "解密";
            this.lblDecrypt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlDecryptNavi_MouseClick);
            // 
            // pnlConfirmNavi
            // 
            this.pnlConfirmNavi.BackgroundImage = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.naviMiddleNormal;
            this.pnlConfirmNavi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlConfirmNavi.Controls.Add(this.lblConfirm);
            this.pnlConfirmNavi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlConfirmNavi.Enabled = false;
            this.pnlConfirmNavi.Location = new System.Drawing.Point(296, 20);
            this.pnlConfirmNavi.Name = "pnlConfirmNavi";
            this.pnlConfirmNavi.Size = new System.Drawing.Size(1, 1);
            this.pnlConfirmNavi.TabIndex = 10;
            this.pnlConfirmNavi.Visible = false;
            this.pnlConfirmNavi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlConfirmNavi_MouseClick);
            // 
            // lblConfirm
            // 
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConfirm.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConfirm.ForeColor = System.Drawing.Color.White;
            this.lblConfirm.Location = new System.Drawing.Point(70, 5);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(65, 20);
            this.lblConfirm.TabIndex = 0;
            this.lblConfirm.Text = "确认结果";
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlConfirmNavi_MouseClick);
            // 
            // pnlFinishNavi
            // 
            this.pnlFinishNavi.BackgroundImage = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.btnblue;
            this.pnlFinishNavi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlFinishNavi.Controls.Add(this.lblFinish);
            this.pnlFinishNavi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlFinishNavi.Enabled = false;
            this.pnlFinishNavi.Location = new System.Drawing.Point(57, 391);
            this.pnlFinishNavi.Name = "pnlFinishNavi";
            this.pnlFinishNavi.Size = new System.Drawing.Size(80, 81);
            this.pnlFinishNavi.TabIndex = 10;
            this.pnlFinishNavi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlFinishNavi_MouseClick);
            // 
            // lblFinish
            // 
            this.lblFinish.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFinish.BackColor = System.Drawing.Color.Transparent;
            this.lblFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFinish.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFinish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(75)))), ((int)(((byte)(109)))));
            this.lblFinish.Location = new System.Drawing.Point(20, 18);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(42, 41);
            this.lblFinish.TabIndex = 0;
            this.lblFinish.Text = "查看结果";
            this.lblFinish.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlFinishNavi_MouseClick);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1366, 83);
            this.pnlTop.TabIndex = 1;
            // 
            // panelMain
            // 
            this.panelMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelMain.BackgroundImage")));
            this.panelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelMain.Controls.Add(this.pnlMain);
            this.panelMain.Controls.Add(this.panel1);
            this.panelMain.Controls.Add(this.pnlLoading);
            this.panelMain.Controls.Add(this.lblzn);
            this.panelMain.Controls.Add(this.lblTel);
            this.panelMain.Controls.Add(this.picZN);
            this.panelMain.Controls.Add(this.pnlBottom);
            this.panelMain.Controls.Add(this.pnlNavi);
            this.panelMain.Controls.Add(this.pnlTop);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1366, 720);
            this.panelMain.TabIndex = 13;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.BackgroundImage = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.screen;
            this.pnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlMain.Controls.Add(this.pnlContent);
            this.pnlMain.Controls.Add(this.pnlLED);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(148, 83);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1110, 537);
            this.pnlMain.TabIndex = 0;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 720);
            this.Controls.Add(this.pnlMessage);
            this.Controls.Add(this.pnlMessageDisplay);
            this.Controls.Add(this.panelMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1364, 720);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一键开标";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmMain_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyBox)).EndInit();
            this.pnlNoticeTitle.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            this.pnlMessage.PerformLayout();
            this.pnlReceiveMessage.ResumeLayout(false);
            this.pnlSendMessage.ResumeLayout(false);
            this.pnlSendMessageOper.ResumeLayout(false);
            this.pnlMessageDisplay.ResumeLayout(false);
            this.pnlLED.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlLoading.ResumeLayout(false);
            this.panelFail.ResumeLayout(false);
            this.panelFail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZN)).EndInit();
            this.pnlNavi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHostMan)).EndInit();
            this.pnlSignNavi.ResumeLayout(false);
            this.pnlSignNavi.PerformLayout();
            this.pnlDecryptNavi.ResumeLayout(false);
            this.pnlDecryptNavi.PerformLayout();
            this.pnlConfirmNavi.ResumeLayout(false);
            this.pnlConfirmNavi.PerformLayout();
            this.pnlFinishNavi.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timerReceive;
        private System.Windows.Forms.Timer timerRetry;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Panel panelFail;
        private System.Windows.Forms.Label lblAutoRefresh;
        private System.Windows.Forms.Label lblTiming;
        private System.Windows.Forms.Label lblTryAgain;
        private System.Windows.Forms.Label lblEnterfail;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblzn;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.PictureBox picZN;
        private System.Windows.Forms.Label lblEmptyNotice;
        private System.Windows.Forms.PictureBox picEmptyBox;
        private System.Windows.Forms.Panel pnlNoticeTitle;
        private System.Windows.Forms.Label labMin;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.Label lblStageType;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label labProName;
        private System.Windows.Forms.Panel pnlNavi;
        private System.Windows.Forms.Panel pnlSignNavi;
        private System.Windows.Forms.Label lblSign;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlDecryptNavi;
        private System.Windows.Forms.Label lblDecrypt;
        private System.Windows.Forms.Panel pnlConfirmNavi;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Panel pnlFinishNavi;
        private System.Windows.Forms.Label lblFinish;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlLED;
        private System.Windows.Forms.Label labCloseNotice;
        private Comm.Controls.VCL.PanelEx pnlMessage;
        private System.Windows.Forms.Panel pnlMessageDisplay;
        private System.Windows.Forms.Label labShowMessage;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picHostMan;
        private Comm.Controls.VCL.PanelEx pnlReceiveMessage;
        private System.Windows.Forms.RichTextBox rtbReceive;
        private Comm.Controls.VCL.PanelEx pnlSendMessage;
        private System.Windows.Forms.RichTextBox rtbSendMessage;
        private System.Windows.Forms.Panel pnlSendMessageOper;
        private Comm.Controls.VCL.LabelRound btnSend;
        private System.Windows.Forms.Label lblSendTip;
    }
}
