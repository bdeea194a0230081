namespace WELRITEC.ProjectManager.Clarifys
{
    partial class FrmShowObjectionDetails
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            Comm.Controls.VCL.TBorderRenderStyle detailsBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle sendBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle replyBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowObjectionDetails));
            this.btnClose = new System.Windows.Forms.Button();
            this.labShowObjectionDetails = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelDetails = new Comm.Controls.VCL.PanelEx();
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.btnSendReceipt = new System.Windows.Forms.Button();
            this.panSend = new Comm.Controls.VCL.PanelEx();
            this.picOk = new System.Windows.Forms.PictureBox();
            this.labSelectAttachment = new System.Windows.Forms.LinkLabel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.labShowObjectionDetailsHuizhiAttachment = new System.Windows.Forms.Label();
            this.labReceiptInfo = new System.Windows.Forms.Label();
            this.panReply = new Comm.Controls.VCL.PanelEx();
            this.labGoToSend = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labShowObjectionDetailsRecContent = new System.Windows.Forms.Label();
            this.panReplyAttachment = new System.Windows.Forms.Panel();
            this.labShowObjectionDetailsReplyAttachment = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labRecoveryTitle = new System.Windows.Forms.Label();
            this.labShowObjectionDetailsRecTitle = new System.Windows.Forms.Label();
            this.labReplyInfo = new System.Windows.Forms.Label();
            this.panelCreat = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.labShowObjectionDetailsObjectionContent = new System.Windows.Forms.Label();
            this.panTiWenAttachment = new System.Windows.Forms.Panel();
            this.labShowObjectionDetailsAttachment = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.codelbl = new System.Windows.Forms.Label();
            this.labShowObjectionDetailsCode = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.titlelbl = new System.Windows.Forms.Label();
            this.labShowObjectionDetailsTitle = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.typelbl = new System.Windows.Forms.Label();
            this.labShowObjectionDetailsType = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.packCodelbl = new System.Windows.Forms.Label();
            this.labShowObjectionDetailsPackCode = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.webBObjectionContent = new System.Windows.Forms.WebBrowser();
            this.webBRecoveryContent = new System.Windows.Forms.WebBrowser();
            this.panel1.SuspendLayout();
            this.panelDetails.SuspendLayout();
            this.pnlUpload.SuspendLayout();
            this.panSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOk)).BeginInit();
            this.panReply.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panReplyAttachment.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelCreat.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panTiWenAttachment.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(283, 664);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.button3_Click);
            // 
            // labShowObjectionDetails
            // 
            this.labShowObjectionDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.labShowObjectionDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labShowObjectionDetails.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowObjectionDetails.Location = new System.Drawing.Point(0, 0);
            this.labShowObjectionDetails.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowObjectionDetails.Name = "labShowObjectionDetails";
            this.labShowObjectionDetails.Size = new System.Drawing.Size(640, 28);
            this.labShowObjectionDetails.TabIndex = 0;
            this.labShowObjectionDetails.Text = "查看提问信息";
            this.labShowObjectionDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labShowObjectionDetails.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Lbl_MouseDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.Controls.Add(this.labShowObjectionDetails);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 28);
            this.panel1.TabIndex = 11;
            // 
            // panelDetails
            // 
            this.panelDetails.AutoScroll = true;
            this.panelDetails.BackColor = System.Drawing.Color.White;
            detailsBorderStyle.LineWidth = 1F;
            detailsBorderStyle.ShowTopLine = false;
            this.panelDetails.BorderRenderStyle = detailsBorderStyle;
            this.panelDetails.Controls.Add(this.pnlUpload);
            this.panelDetails.Controls.Add(this.btnSendReceipt);
            this.panelDetails.Controls.Add(this.panSend);
            this.panelDetails.Controls.Add(this.btnClose);
            this.panelDetails.Controls.Add(this.panReply);
            this.panelDetails.Controls.Add(this.panelCreat);
            this.panelDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetails.ForeColor = System.Drawing.Color.White;
            this.panelDetails.Location = new System.Drawing.Point(0, 0);
            this.panelDetails.Margin = new System.Windows.Forms.Padding(0);
            this.panelDetails.Name = "panelDetails";
            this.panelDetails.Padding = new System.Windows.Forms.Padding(1);
            this.panelDetails.Size = new System.Drawing.Size(640, 705);
            this.panelDetails.TabIndex = 22;
            // 
            // pnlUpload
            // 
            this.pnlUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlUpload.Controls.Add(this.label11);
            this.pnlUpload.Controls.Add(this.progressBarDownLoad);
            this.pnlUpload.Location = new System.Drawing.Point(90, 272);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Size = new System.Drawing.Size(460, 137);
            this.pnlUpload.TabIndex = 31;
            this.pnlUpload.Visible = false;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoEllipsis = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(21, 37);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(412, 24);
            this.label11.TabIndex = 23;
            this.label11.Text = "正在上传附件，发送回执....";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // btnSendReceipt
            // 
            this.btnSendReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSendReceipt.AutoSize = true;
            this.btnSendReceipt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnSendReceipt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendReceipt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendReceipt.ForeColor = System.Drawing.Color.White;
            this.btnSendReceipt.Location = new System.Drawing.Point(233, 663);
            this.btnSendReceipt.Name = "btnSendReceipt";
            this.btnSendReceipt.Size = new System.Drawing.Size(75, 32);
            this.btnSendReceipt.TabIndex = 3;
            this.btnSendReceipt.Text = "发送回执";
            this.btnSendReceipt.UseVisualStyleBackColor = false;
            this.btnSendReceipt.Visible = false;
            this.btnSendReceipt.Click += new System.EventHandler(this.UpInformationBTN_Click);
            // 
            // panSend
            // 
            this.panSend.BackColor = System.Drawing.Color.Transparent;
            sendBorderStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            sendBorderStyle.LineWidth = 0.2F;
            sendBorderStyle.ShowLeftLine = false;
            sendBorderStyle.ShowRightLine = false;
            this.panSend.BorderRenderStyle = sendBorderStyle;
            this.panSend.Controls.Add(this.picOk);
            this.panSend.Controls.Add(this.labSelectAttachment);
            this.panSend.Controls.Add(this.btnSelect);
            this.panSend.Controls.Add(this.labShowObjectionDetailsHuizhiAttachment);
            this.panSend.Controls.Add(this.labReceiptInfo);
            this.panSend.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSend.ForeColor = System.Drawing.Color.White;
            this.panSend.Location = new System.Drawing.Point(1, 566);
            this.panSend.Margin = new System.Windows.Forms.Padding(0);
            this.panSend.Name = "panSend";
            this.panSend.Size = new System.Drawing.Size(638, 87);
            this.panSend.TabIndex = 80;
            this.panSend.Visible = false;
            this.panSend.Paint += new System.Windows.Forms.PaintEventHandler(this.panel8_Paint);
            // 
            // picOk
            // 
            this.picOk.ErrorImage = null;
            this.picOk.Image = global::WELRITEC.ProjectManager.Properties.Resources.ok;
            this.picOk.Location = new System.Drawing.Point(188, 50);
            this.picOk.Name = "picOk";
            this.picOk.Size = new System.Drawing.Size(16, 16);
            this.picOk.TabIndex = 8;
            this.picOk.TabStop = false;
            this.picOk.Visible = false;
            // 
            // labSelectAttachment
            // 
            this.labSelectAttachment.AutoEllipsis = true;
            this.labSelectAttachment.LinkColor = System.Drawing.Color.Gray;
            this.labSelectAttachment.Location = new System.Drawing.Point(83, 47);
            this.labSelectAttachment.Name = "labSelectAttachment";
            this.labSelectAttachment.Size = new System.Drawing.Size(100, 23);
            this.labSelectAttachment.TabIndex = 0;
            this.labSelectAttachment.TabStop = true;
            this.labSelectAttachment.Text = "请选择附件";
            this.labSelectAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labSelectAttachment.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labAttachLink_LinkClicked);
            // 
            // btnSelect
            // 
            this.btnSelect.AutoSize = true;
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.ForeColor = System.Drawing.Color.White;
            this.btnSelect.Location = new System.Drawing.Point(210, 43);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(52, 29);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.addAttachmentBtn_Click);
            // 
            // labShowObjectionDetailsHuizhiAttachment
            // 
            this.labShowObjectionDetailsHuizhiAttachment.BackColor = System.Drawing.Color.Transparent;
            this.labShowObjectionDetailsHuizhiAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowObjectionDetailsHuizhiAttachment.ForeColor = System.Drawing.Color.Black;
            this.labShowObjectionDetailsHuizhiAttachment.Location = new System.Drawing.Point(8, 41);
            this.labShowObjectionDetailsHuizhiAttachment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowObjectionDetailsHuizhiAttachment.Name = "labShowObjectionDetailsHuizhiAttachment";
            this.labShowObjectionDetailsHuizhiAttachment.Size = new System.Drawing.Size(69, 34);
            this.labShowObjectionDetailsHuizhiAttachment.TabIndex = 0;
            this.labShowObjectionDetailsHuizhiAttachment.Text = "回执附件：";
            this.labShowObjectionDetailsHuizhiAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labReceiptInfo
            // 
            this.labReceiptInfo.BackColor = System.Drawing.Color.Transparent;
            this.labReceiptInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labReceiptInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labReceiptInfo.ForeColor = System.Drawing.Color.Black;
            this.labReceiptInfo.Location = new System.Drawing.Point(0, 0);
            this.labReceiptInfo.Name = "labReceiptInfo";
            this.labReceiptInfo.Size = new System.Drawing.Size(638, 20);
            this.labReceiptInfo.TabIndex = 0;
            this.labReceiptInfo.Text = "回执信息";
            this.labReceiptInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panReply
            // 
            replyBorderStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            replyBorderStyle.LineWidth = 0.2F;
            replyBorderStyle.ShowBottomLine = false;
            replyBorderStyle.ShowLeftLine = false;
            replyBorderStyle.ShowRightLine = false;
            this.panReply.BorderRenderStyle = replyBorderStyle;
            this.panReply.Controls.Add(this.labGoToSend);
            this.panReply.Controls.Add(this.panel2);
            this.panReply.Controls.Add(this.panReplyAttachment);
            this.panReply.Controls.Add(this.panel4);
            this.panReply.Controls.Add(this.labReplyInfo);
            this.panReply.Dock = System.Windows.Forms.DockStyle.Top;
            this.panReply.Location = new System.Drawing.Point(1, 291);
            this.panReply.Margin = new System.Windows.Forms.Padding(0);
            this.panReply.Name = "panReply";
            this.panReply.Size = new System.Drawing.Size(638, 275);
            this.panReply.TabIndex = 60;
            // 
            // labGoToSend
            // 
            this.labGoToSend.BackColor = System.Drawing.Color.Transparent;
            this.labGoToSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labGoToSend.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labGoToSend.ForeColor = System.Drawing.Color.Black;
            this.labGoToSend.Location = new System.Drawing.Point(6, 250);
            this.labGoToSend.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labGoToSend.Name = "labGoToSend";
            this.labGoToSend.Size = new System.Drawing.Size(71, 19);
            this.labGoToSend.TabIndex = 1;
            this.labGoToSend.Text = "去发送回执";
            this.labGoToSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labGoToSend.Click += new System.EventHandler(this.label6_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.webBRecoveryContent);
            this.panel2.Controls.Add(this.labShowObjectionDetailsRecContent);
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(8, 78);
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(609, 122);
            this.panel2.TabIndex = 70;
            // 
            // labShowObjectionDetailsRecContent
            // 
            this.labShowObjectionDetailsRecContent.BackColor = System.Drawing.Color.Transparent;
            this.labShowObjectionDetailsRecContent.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowObjectionDetailsRecContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowObjectionDetailsRecContent.ForeColor = System.Drawing.Color.Black;
            this.labShowObjectionDetailsRecContent.Location = new System.Drawing.Point(0, 0);
            this.labShowObjectionDetailsRecContent.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowObjectionDetailsRecContent.Name = "labShowObjectionDetailsRecContent";
            this.labShowObjectionDetailsRecContent.Size = new System.Drawing.Size(69, 122);
            this.labShowObjectionDetailsRecContent.TabIndex = 0;
            this.labShowObjectionDetailsRecContent.Text = "回复内容：";
            this.labShowObjectionDetailsRecContent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panReplyAttachment
            // 
            this.panReplyAttachment.BackColor = System.Drawing.Color.Transparent;
            this.panReplyAttachment.Controls.Add(this.labShowObjectionDetailsReplyAttachment);
            this.panReplyAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panReplyAttachment.ForeColor = System.Drawing.Color.White;
            this.panReplyAttachment.Location = new System.Drawing.Point(8, 205);
            this.panReplyAttachment.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panReplyAttachment.Name = "panReplyAttachment";
            this.panReplyAttachment.Size = new System.Drawing.Size(609, 34);
            this.panReplyAttachment.TabIndex = 29;
            // 
            // labShowObjectionDetailsReplyAttachment
            // 
            this.labShowObjectionDetailsReplyAttachment.BackColor = System.Drawing.Color.Transparent;
            this.labShowObjectionDetailsReplyAttachment.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowObjectionDetailsReplyAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowObjectionDetailsReplyAttachment.ForeColor = System.Drawing.Color.Black;
            this.labShowObjectionDetailsReplyAttachment.Location = new System.Drawing.Point(0, 0);
            this.labShowObjectionDetailsReplyAttachment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowObjectionDetailsReplyAttachment.Name = "labShowObjectionDetailsReplyAttachment";
            this.labShowObjectionDetailsReplyAttachment.Size = new System.Drawing.Size(69, 34);
            this.labShowObjectionDetailsReplyAttachment.TabIndex = 0;
            this.labShowObjectionDetailsReplyAttachment.Text = "回复附件：";
            this.labShowObjectionDetailsReplyAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.labRecoveryTitle);
            this.panel4.Controls.Add(this.labShowObjectionDetailsRecTitle);
            this.panel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel4.ForeColor = System.Drawing.Color.White;
            this.panel4.Location = new System.Drawing.Point(8, 38);
            this.panel4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(607, 34);
            this.panel4.TabIndex = 0;
            // 
            // labRecoveryTitle
            // 
            this.labRecoveryTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labRecoveryTitle.ForeColor = System.Drawing.Color.Black;
            this.labRecoveryTitle.Location = new System.Drawing.Point(74, 8);
            this.labRecoveryTitle.Name = "labRecoveryTitle";
            this.labRecoveryTitle.Size = new System.Drawing.Size(223, 19);
            this.labRecoveryTitle.TabIndex = 2;
            this.labRecoveryTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labShowObjectionDetailsRecTitle
            // 
            this.labShowObjectionDetailsRecTitle.BackColor = System.Drawing.Color.Transparent;
            this.labShowObjectionDetailsRecTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowObjectionDetailsRecTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowObjectionDetailsRecTitle.ForeColor = System.Drawing.Color.Black;
            this.labShowObjectionDetailsRecTitle.Location = new System.Drawing.Point(0, 0);
            this.labShowObjectionDetailsRecTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowObjectionDetailsRecTitle.Name = "labShowObjectionDetailsRecTitle";
            this.labShowObjectionDetailsRecTitle.Size = new System.Drawing.Size(69, 34);
            this.labShowObjectionDetailsRecTitle.TabIndex = 0;
            this.labShowObjectionDetailsRecTitle.Text = "回复主题：";
            this.labShowObjectionDetailsRecTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labReplyInfo
            // 
            this.labReplyInfo.BackColor = System.Drawing.Color.Transparent;
            this.labReplyInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labReplyInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labReplyInfo.ForeColor = System.Drawing.Color.Black;
            this.labReplyInfo.Location = new System.Drawing.Point(0, 0);
            this.labReplyInfo.Name = "labReplyInfo";
            this.labReplyInfo.Size = new System.Drawing.Size(638, 20);
            this.labReplyInfo.TabIndex = 0;
            this.labReplyInfo.Text = "回复信息";
            this.labReplyInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCreat
            // 
            this.panelCreat.BackColor = System.Drawing.Color.White;
            this.panelCreat.Controls.Add(this.panel5);
            this.panelCreat.Controls.Add(this.panTiWenAttachment);
            this.panelCreat.Controls.Add(this.panel13);
            this.panelCreat.Controls.Add(this.panel14);
            this.panelCreat.Controls.Add(this.panel15);
            this.panelCreat.Controls.Add(this.panel16);
            this.panelCreat.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCreat.ForeColor = System.Drawing.Color.White;
            this.panelCreat.Location = new System.Drawing.Point(1, 1);
            this.panelCreat.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelCreat.Name = "panelCreat";
            this.panelCreat.Size = new System.Drawing.Size(638, 290);
            this.panelCreat.TabIndex = 50;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.webBObjectionContent);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.ForeColor = System.Drawing.Color.White;
            this.panel5.Location = new System.Drawing.Point(8, 119);
            this.panel5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(609, 122);
            this.panel5.TabIndex = 26;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.labShowObjectionDetailsObjectionContent);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(62, 122);
            this.panel6.TabIndex = 3;
            // 
            // labShowObjectionDetailsObjectionContent
            // 
            this.labShowObjectionDetailsObjectionContent.BackColor = System.Drawing.Color.Transparent;
            this.labShowObjectionDetailsObjectionContent.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowObjectionDetailsObjectionContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowObjectionDetailsObjectionContent.ForeColor = System.Drawing.Color.Black;
            this.labShowObjectionDetailsObjectionContent.Location = new System.Drawing.Point(0, 0);
            this.labShowObjectionDetailsObjectionContent.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowObjectionDetailsObjectionContent.Name = "labShowObjectionDetailsObjectionContent";
            this.labShowObjectionDetailsObjectionContent.Size = new System.Drawing.Size(69, 122);
            this.labShowObjectionDetailsObjectionContent.TabIndex = 2;
            this.labShowObjectionDetailsObjectionContent.Text = "内容：";
            this.labShowObjectionDetailsObjectionContent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panTiWenAttachment
            // 
            this.panTiWenAttachment.BackColor = System.Drawing.Color.Transparent;
            this.panTiWenAttachment.Controls.Add(this.labShowObjectionDetailsAttachment);
            this.panTiWenAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panTiWenAttachment.ForeColor = System.Drawing.Color.White;
            this.panTiWenAttachment.Location = new System.Drawing.Point(8, 246);
            this.panTiWenAttachment.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panTiWenAttachment.Name = "panTiWenAttachment";
            this.panTiWenAttachment.Size = new System.Drawing.Size(609, 34);
            this.panTiWenAttachment.TabIndex = 0;
            // 
            // labShowObjectionDetailsAttachment
            // 
            this.labShowObjectionDetailsAttachment.BackColor = System.Drawing.Color.Transparent;
            this.labShowObjectionDetailsAttachment.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowObjectionDetailsAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowObjectionDetailsAttachment.ForeColor = System.Drawing.Color.Black;
            this.labShowObjectionDetailsAttachment.Location = new System.Drawing.Point(0, 0);
            this.labShowObjectionDetailsAttachment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowObjectionDetailsAttachment.Name = "labShowObjectionDetailsAttachment";
            this.labShowObjectionDetailsAttachment.Size = new System.Drawing.Size(69, 34);
            this.labShowObjectionDetailsAttachment.TabIndex = 0;
            this.labShowObjectionDetailsAttachment.Text = "附件：";
            this.labShowObjectionDetailsAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.Transparent;
            this.panel13.Controls.Add(this.codelbl);
            this.panel13.Controls.Add(this.labShowObjectionDetailsCode);
            this.panel13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel13.ForeColor = System.Drawing.Color.White;
            this.panel13.Location = new System.Drawing.Point(316, 76);
            this.panel13.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(304, 34);
            this.panel13.TabIndex = 22;
            // 
            // codelbl
            // 
            this.codelbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.codelbl.ForeColor = System.Drawing.Color.Black;
            this.codelbl.Location = new System.Drawing.Point(74, 8);
            this.codelbl.Name = "codelbl";
            this.codelbl.Size = new System.Drawing.Size(223, 19);
            this.codelbl.TabIndex = 0;
            this.codelbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labShowObjectionDetailsCode
            // 
            this.labShowObjectionDetailsCode.BackColor = System.Drawing.Color.Transparent;
            this.labShowObjectionDetailsCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowObjectionDetailsCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowObjectionDetailsCode.ForeColor = System.Drawing.Color.Black;
            this.labShowObjectionDetailsCode.Location = new System.Drawing.Point(0, 0);
            this.labShowObjectionDetailsCode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowObjectionDetailsCode.Name = "labShowObjectionDetailsCode";
            this.labShowObjectionDetailsCode.Size = new System.Drawing.Size(69, 34);
            this.labShowObjectionDetailsCode.TabIndex = 0;
            this.labShowObjectionDetailsCode.Text = "提问编号：";
            this.labShowObjectionDetailsCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.Transparent;
            this.panel14.Controls.Add(this.titlelbl);
            this.panel14.Controls.Add(this.labShowObjectionDetailsTitle);
            this.panel14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel14.ForeColor = System.Drawing.Color.White;
            this.panel14.Location = new System.Drawing.Point(8, 76);
            this.panel14.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(304, 34);
            this.panel14.TabIndex = 21;
            // 
            // titlelbl
            // 
            this.titlelbl.AutoEllipsis = true;
            this.titlelbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.titlelbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.titlelbl.ForeColor = System.Drawing.Color.Black;
            this.titlelbl.Location = new System.Drawing.Point(74, 8);
            this.titlelbl.Name = "titlelbl";
            this.titlelbl.Size = new System.Drawing.Size(223, 19);
            this.titlelbl.TabIndex = 0;
            this.titlelbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labShowObjectionDetailsTitle
            // 
            this.labShowObjectionDetailsTitle.BackColor = System.Drawing.Color.Transparent;
            this.labShowObjectionDetailsTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowObjectionDetailsTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowObjectionDetailsTitle.ForeColor = System.Drawing.Color.Black;
            this.labShowObjectionDetailsTitle.Location = new System.Drawing.Point(0, 0);
            this.labShowObjectionDetailsTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowObjectionDetailsTitle.Name = "labShowObjectionDetailsTitle";
            this.labShowObjectionDetailsTitle.Size = new System.Drawing.Size(69, 34);
            this.labShowObjectionDetailsTitle.TabIndex = 0;
            this.labShowObjectionDetailsTitle.Text = "主题：";
            this.labShowObjectionDetailsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.Transparent;
            this.panel15.Controls.Add(this.typelbl);
            this.panel15.Controls.Add(this.labShowObjectionDetailsType);
            this.panel15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel15.ForeColor = System.Drawing.Color.White;
            this.panel15.Location = new System.Drawing.Point(315, 39);
            this.panel15.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(304, 34);
            this.panel15.TabIndex = 20;
            // 
            // typelbl
            // 
            this.typelbl.AutoEllipsis = true;
            this.typelbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.typelbl.ForeColor = System.Drawing.Color.Black;
            this.typelbl.Location = new System.Drawing.Point(74, 8);
            this.typelbl.Name = "typelbl";
            this.typelbl.Size = new System.Drawing.Size(223, 19);
            this.typelbl.TabIndex = 0;
            this.typelbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labShowObjectionDetailsType
            // 
            this.labShowObjectionDetailsType.BackColor = System.Drawing.Color.Transparent;
            this.labShowObjectionDetailsType.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowObjectionDetailsType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowObjectionDetailsType.ForeColor = System.Drawing.Color.Black;
            this.labShowObjectionDetailsType.Location = new System.Drawing.Point(0, 0);
            this.labShowObjectionDetailsType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowObjectionDetailsType.Name = "labShowObjectionDetailsType";
            this.labShowObjectionDetailsType.Size = new System.Drawing.Size(69, 34);
            this.labShowObjectionDetailsType.TabIndex = 0;
            this.labShowObjectionDetailsType.Text = "类型：";
            this.labShowObjectionDetailsType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.Transparent;
            this.panel16.Controls.Add(this.packCodelbl);
            this.panel16.Controls.Add(this.labShowObjectionDetailsPackCode);
            this.panel16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel16.ForeColor = System.Drawing.Color.White;
            this.panel16.Location = new System.Drawing.Point(8, 39);
            this.panel16.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(304, 34);
            this.panel16.TabIndex = 19;
            // 
            // packCodelbl
            // 
            this.packCodelbl.AutoEllipsis = true;
            this.packCodelbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.packCodelbl.ForeColor = System.Drawing.Color.Black;
            this.packCodelbl.Location = new System.Drawing.Point(74, 8);
            this.packCodelbl.Name = "packCodelbl";
            this.packCodelbl.Size = new System.Drawing.Size(223, 19);
            this.packCodelbl.TabIndex = 0;
            this.packCodelbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labShowObjectionDetailsPackCode
            // 
            this.labShowObjectionDetailsPackCode.BackColor = System.Drawing.Color.Transparent;
            this.labShowObjectionDetailsPackCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowObjectionDetailsPackCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowObjectionDetailsPackCode.ForeColor = System.Drawing.Color.Black;
            this.labShowObjectionDetailsPackCode.Location = new System.Drawing.Point(0, 0);
            this.labShowObjectionDetailsPackCode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowObjectionDetailsPackCode.Name = "labShowObjectionDetailsPackCode";
            this.labShowObjectionDetailsPackCode.Size = new System.Drawing.Size(69, 34);
            this.labShowObjectionDetailsPackCode.TabIndex = 0;
            this.labShowObjectionDetailsPackCode.Text = "包组编号：";
            this.labShowObjectionDetailsPackCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.panelDetails);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(640, 705);
            this.panel3.TabIndex = 32;
            // 
            // webBObjectionContent
            // 
            this.webBObjectionContent.Location = new System.Drawing.Point(77, 3);
            this.webBObjectionContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBObjectionContent.Name = "webBObjectionContent";
            this.webBObjectionContent.Size = new System.Drawing.Size(528, 116);
            this.webBObjectionContent.TabIndex = 4;
            this.webBObjectionContent.WebBrowserShortcutsEnabled = false;
            // 
            // webBRecoveryContent
            // 
            this.webBRecoveryContent.Location = new System.Drawing.Point(77, 3);
            this.webBRecoveryContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBRecoveryContent.Name = "webBRecoveryContent";
            this.webBRecoveryContent.Size = new System.Drawing.Size(527, 116);
            this.webBRecoveryContent.TabIndex = 4;
            this.webBRecoveryContent.WebBrowserShortcutsEnabled = false;
            // 
            // FrmShowObjectionDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 705);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmShowObjectionDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看";
            this.Load += new System.EventHandler(this.FrmShowObjectionDetails_Load);
            this.panel1.ResumeLayout(false);
            this.panelDetails.ResumeLayout(false);
            this.panelDetails.PerformLayout();
            this.pnlUpload.ResumeLayout(false);
            this.panSend.ResumeLayout(false);
            this.panSend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOk)).EndInit();
            this.panReply.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panReplyAttachment.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelCreat.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panTiWenAttachment.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labShowObjectionDetails;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx panelDetails;
        private System.Windows.Forms.Panel panelCreat;
        private System.Windows.Forms.Panel panTiWenAttachment;
        private System.Windows.Forms.Label labShowObjectionDetailsAttachment;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label codelbl;
        private System.Windows.Forms.Label labShowObjectionDetailsCode;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label titlelbl;
        private System.Windows.Forms.Label labShowObjectionDetailsTitle;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label typelbl;
        private System.Windows.Forms.Label labShowObjectionDetailsType;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label packCodelbl;
        private System.Windows.Forms.Label labShowObjectionDetailsPackCode;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label labShowObjectionDetailsObjectionContent;
        private Comm.Controls.VCL.PanelEx panReply;
        private System.Windows.Forms.Label labReplyInfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labShowObjectionDetailsRecContent;
        private System.Windows.Forms.Panel panReplyAttachment;
        private System.Windows.Forms.Label labShowObjectionDetailsReplyAttachment;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labRecoveryTitle;
        private System.Windows.Forms.Label labShowObjectionDetailsRecTitle;
        private System.Windows.Forms.LinkLabel labSelectAttachment;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label labShowObjectionDetailsHuizhiAttachment;
        private Comm.Controls.VCL.PanelEx panSend;
        private System.Windows.Forms.Label labGoToSend;
        private System.Windows.Forms.Label labReceiptInfo;
        private System.Windows.Forms.Button btnSendReceipt;
        private System.Windows.Forms.PictureBox picOk;
        private System.Windows.Forms.Panel pnlUpload;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.WebBrowser webBRecoveryContent;
        private System.Windows.Forms.WebBrowser webBObjectionContent;
    }
}
