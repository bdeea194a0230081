namespace WELRITEC.ProjectManager.Clarifys
{
    partial class FrmShowReply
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowReply));
            this.btnClose = new System.Windows.Forms.Button();
            this.labShowReply = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelDetails = new Comm.Controls.VCL.PanelEx();
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.btnReply = new System.Windows.Forms.Button();
            this.panReply = new Comm.Controls.VCL.PanelEx();
            this.panReplys = new System.Windows.Forms.Panel();
            this.picOk = new System.Windows.Forms.PictureBox();
            this.labSelectAttachment = new System.Windows.Forms.LinkLabel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.labShowReplyReplyAttachment = new System.Windows.Forms.Label();
            this.labShowReplyClarify = new System.Windows.Forms.Label();
            this.panelCreat = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labShowReplyObjectionContent = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.labShowReplyAttachment = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.codelbl = new System.Windows.Forms.Label();
            this.labShowReplyCode = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.titlelbl = new System.Windows.Forms.Label();
            this.labShowReplyTitle = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.typelbl = new System.Windows.Forms.Label();
            this.labShowReplyType = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.packCodelbl = new System.Windows.Forms.Label();
            this.labShowReplyPackCode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.webBObjectionContent = new System.Windows.Forms.WebBrowser();
            this.panel1.SuspendLayout();
            this.panelDetails.SuspendLayout();
            this.pnlUpload.SuspendLayout();
            this.panReply.SuspendLayout();
            this.panReplys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOk)).BeginInit();
            this.panelCreat.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(283, 378);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.button3_Click);
            // 
            // labShowReply
            // 
            this.labShowReply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.labShowReply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labShowReply.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowReply.Location = new System.Drawing.Point(0, 0);
            this.labShowReply.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowReply.Name = "labShowReply";
            this.labShowReply.Size = new System.Drawing.Size(640, 28);
            this.labShowReply.TabIndex = 0;
            this.labShowReply.Text = "查看信息";
            this.labShowReply.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labShowReply.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Lbl_MouseDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.Controls.Add(this.labShowReply);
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
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelDetails.BorderRenderStyle = tBorderRenderStyle1;
            this.panelDetails.Controls.Add(this.pnlUpload);
            this.panelDetails.Controls.Add(this.btnReply);
            this.panelDetails.Controls.Add(this.btnClose);
            this.panelDetails.Controls.Add(this.panReply);
            this.panelDetails.Controls.Add(this.panelCreat);
            this.panelDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetails.ForeColor = System.Drawing.Color.White;
            this.panelDetails.Location = new System.Drawing.Point(0, 28);
            this.panelDetails.Margin = new System.Windows.Forms.Padding(0);
            this.panelDetails.Name = "panelDetails";
            this.panelDetails.Padding = new System.Windows.Forms.Padding(1);
            this.panelDetails.Size = new System.Drawing.Size(640, 417);
            this.panelDetails.TabIndex = 22;
            // 
            // pnlUpload
            // 
            this.pnlUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlUpload.Controls.Add(this.label11);
            this.pnlUpload.Controls.Add(this.progressBarDownLoad);
            this.pnlUpload.Location = new System.Drawing.Point(81, 133);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Size = new System.Drawing.Size(460, 137);
            this.pnlUpload.TabIndex = 32;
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
            this.label11.Text = "正在上传附件，进行回复....";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // btnReply
            // 
            this.btnReply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReply.AutoSize = true;
            this.btnReply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnReply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReply.ForeColor = System.Drawing.Color.White;
            this.btnReply.Location = new System.Drawing.Point(233, 377);
            this.btnReply.Name = "btnReply";
            this.btnReply.Size = new System.Drawing.Size(75, 32);
            this.btnReply.TabIndex = 2;
            this.btnReply.Text = "回复";
            this.btnReply.UseVisualStyleBackColor = false;
            this.btnReply.Click += new System.EventHandler(this.btnReply_Click);
            // 
            // panReply
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            tBorderRenderStyle2.LineWidth = 0.2F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.panReply.BorderRenderStyle = tBorderRenderStyle2;
            this.panReply.Controls.Add(this.panReplys);
            this.panReply.Controls.Add(this.labShowReplyClarify);
            this.panReply.Dock = System.Windows.Forms.DockStyle.Top;
            this.panReply.Location = new System.Drawing.Point(1, 285);
            this.panReply.Margin = new System.Windows.Forms.Padding(1);
            this.panReply.Name = "panReply";
            this.panReply.Size = new System.Drawing.Size(638, 87);
            this.panReply.TabIndex = 22;
            // 
            // panReplys
            // 
            this.panReplys.BackColor = System.Drawing.Color.Transparent;
            this.panReplys.Controls.Add(this.picOk);
            this.panReplys.Controls.Add(this.labSelectAttachment);
            this.panReplys.Controls.Add(this.btnSelect);
            this.panReplys.Controls.Add(this.labShowReplyReplyAttachment);
            this.panReplys.ForeColor = System.Drawing.Color.White;
            this.panReplys.Location = new System.Drawing.Point(8, 41);
            this.panReplys.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panReplys.Name = "panReplys";
            this.panReplys.Size = new System.Drawing.Size(606, 34);
            this.panReplys.TabIndex = 31;
            this.panReplys.Paint += new System.Windows.Forms.PaintEventHandler(this.panReplys_Paint);
            // 
            // picOk
            // 
            this.picOk.ErrorImage = null;
            this.picOk.Image = global::WELRITEC.ProjectManager.Properties.Resources.ok;
            this.picOk.Location = new System.Drawing.Point(179, 9);
            this.picOk.Name = "picOk";
            this.picOk.Size = new System.Drawing.Size(16, 16);
            this.picOk.TabIndex = 5;
            this.picOk.TabStop = false;
            this.picOk.Visible = false;
            // 
            // labSelectAttachment
            // 
            this.labSelectAttachment.AutoEllipsis = true;
            this.labSelectAttachment.Cursor = System.Windows.Forms.Cursors.Default;
            this.labSelectAttachment.LinkColor = System.Drawing.Color.Gray;
            this.labSelectAttachment.Location = new System.Drawing.Point(72, 8);
            this.labSelectAttachment.Name = "labSelectAttachment";
            this.labSelectAttachment.Size = new System.Drawing.Size(100, 19);
            this.labSelectAttachment.TabIndex = 0;
            this.labSelectAttachment.TabStop = true;
            this.labSelectAttachment.Text = "请选择附件";
            this.labSelectAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labSelectAttachment.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labDownAttachLink_LinkClicked);
            // 
            // btnSelect
            // 
            this.btnSelect.AutoSize = true;
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.ForeColor = System.Drawing.Color.White;
            this.btnSelect.Location = new System.Drawing.Point(207, 3);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(52, 29);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.addAttachmentBtn_Click);
            // 
            // labShowReplyReplyAttachment
            // 
            this.labShowReplyReplyAttachment.BackColor = System.Drawing.Color.Transparent;
            this.labShowReplyReplyAttachment.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowReplyReplyAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowReplyReplyAttachment.ForeColor = System.Drawing.Color.Black;
            this.labShowReplyReplyAttachment.Location = new System.Drawing.Point(0, 0);
            this.labShowReplyReplyAttachment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowReplyReplyAttachment.Name = "labShowReplyReplyAttachment";
            this.labShowReplyReplyAttachment.Size = new System.Drawing.Size(70, 34);
            this.labShowReplyReplyAttachment.TabIndex = 0;
            this.labShowReplyReplyAttachment.Text = "回复附件：";
            this.labShowReplyReplyAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labShowReplyClarify
            // 
            this.labShowReplyClarify.BackColor = System.Drawing.Color.Transparent;
            this.labShowReplyClarify.Dock = System.Windows.Forms.DockStyle.Top;
            this.labShowReplyClarify.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labShowReplyClarify.ForeColor = System.Drawing.Color.Black;
            this.labShowReplyClarify.Location = new System.Drawing.Point(0, 0);
            this.labShowReplyClarify.Name = "labShowReplyClarify";
            this.labShowReplyClarify.Size = new System.Drawing.Size(638, 20);
            this.labShowReplyClarify.TabIndex = 0;
            this.labShowReplyClarify.Text = "澄清";
            this.labShowReplyClarify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCreat
            // 
            this.panelCreat.BackColor = System.Drawing.Color.White;
            this.panelCreat.Controls.Add(this.panel5);
            this.panelCreat.Controls.Add(this.panel10);
            this.panelCreat.Controls.Add(this.panel13);
            this.panelCreat.Controls.Add(this.panel14);
            this.panelCreat.Controls.Add(this.panel15);
            this.panelCreat.Controls.Add(this.panel16);
            this.panelCreat.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCreat.ForeColor = System.Drawing.Color.White;
            this.panelCreat.Location = new System.Drawing.Point(1, 1);
            this.panelCreat.Margin = new System.Windows.Forms.Padding(1);
            this.panelCreat.Name = "panelCreat";
            this.panelCreat.Size = new System.Drawing.Size(638, 284);
            this.panelCreat.TabIndex = 21;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.webBObjectionContent);
            this.panel5.Controls.Add(this.labShowReplyObjectionContent);
            this.panel5.ForeColor = System.Drawing.Color.White;
            this.panel5.Location = new System.Drawing.Point(8, 103);
            this.panel5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(617, 122);
            this.panel5.TabIndex = 26;
            // 
            // labShowReplyObjectionContent
            // 
            this.labShowReplyObjectionContent.BackColor = System.Drawing.Color.Transparent;
            this.labShowReplyObjectionContent.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowReplyObjectionContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowReplyObjectionContent.ForeColor = System.Drawing.Color.Black;
            this.labShowReplyObjectionContent.Location = new System.Drawing.Point(0, 0);
            this.labShowReplyObjectionContent.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowReplyObjectionContent.Name = "labShowReplyObjectionContent";
            this.labShowReplyObjectionContent.Size = new System.Drawing.Size(70, 122);
            this.labShowReplyObjectionContent.TabIndex = 2;
            this.labShowReplyObjectionContent.Text = "内      容：";
            this.labShowReplyObjectionContent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Transparent;
            this.panel10.Controls.Add(this.labShowReplyAttachment);
            this.panel10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel10.ForeColor = System.Drawing.Color.White;
            this.panel10.Location = new System.Drawing.Point(8, 236);
            this.panel10.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(614, 34);
            this.panel10.TabIndex = 25;
            // 
            // labShowReplyAttachment
            // 
            this.labShowReplyAttachment.BackColor = System.Drawing.Color.Transparent;
            this.labShowReplyAttachment.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowReplyAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowReplyAttachment.ForeColor = System.Drawing.Color.Black;
            this.labShowReplyAttachment.Location = new System.Drawing.Point(0, 0);
            this.labShowReplyAttachment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowReplyAttachment.Name = "labShowReplyAttachment";
            this.labShowReplyAttachment.Size = new System.Drawing.Size(70, 34);
            this.labShowReplyAttachment.TabIndex = 0;
            this.labShowReplyAttachment.Text = "附件：";
            this.labShowReplyAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.Transparent;
            this.panel13.Controls.Add(this.codelbl);
            this.panel13.Controls.Add(this.labShowReplyCode);
            this.panel13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel13.ForeColor = System.Drawing.Color.White;
            this.panel13.Location = new System.Drawing.Point(325, 16);
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(292, 34);
            this.panel13.TabIndex = 22;
            // 
            // codelbl
            // 
            this.codelbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.codelbl.ForeColor = System.Drawing.Color.Black;
            this.codelbl.Location = new System.Drawing.Point(72, 8);
            this.codelbl.Name = "codelbl";
            this.codelbl.Size = new System.Drawing.Size(211, 19);
            this.codelbl.TabIndex = 0;
            this.codelbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labShowReplyCode
            // 
            this.labShowReplyCode.BackColor = System.Drawing.Color.Transparent;
            this.labShowReplyCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowReplyCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowReplyCode.ForeColor = System.Drawing.Color.Black;
            this.labShowReplyCode.Location = new System.Drawing.Point(0, 0);
            this.labShowReplyCode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowReplyCode.Name = "labShowReplyCode";
            this.labShowReplyCode.Size = new System.Drawing.Size(70, 34);
            this.labShowReplyCode.TabIndex = 0;
            this.labShowReplyCode.Text = "编号：";
            this.labShowReplyCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.Transparent;
            this.panel14.Controls.Add(this.titlelbl);
            this.panel14.Controls.Add(this.labShowReplyTitle);
            this.panel14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel14.ForeColor = System.Drawing.Color.White;
            this.panel14.Location = new System.Drawing.Point(8, 56);
            this.panel14.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(292, 34);
            this.panel14.TabIndex = 21;
            // 
            // titlelbl
            // 
            this.titlelbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.titlelbl.ForeColor = System.Drawing.Color.Black;
            this.titlelbl.Location = new System.Drawing.Point(72, 8);
            this.titlelbl.Name = "titlelbl";
            this.titlelbl.Size = new System.Drawing.Size(211, 19);
            this.titlelbl.TabIndex = 0;
            this.titlelbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labShowReplyTitle
            // 
            this.labShowReplyTitle.BackColor = System.Drawing.Color.Transparent;
            this.labShowReplyTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowReplyTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowReplyTitle.ForeColor = System.Drawing.Color.Black;
            this.labShowReplyTitle.Location = new System.Drawing.Point(0, 0);
            this.labShowReplyTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowReplyTitle.Name = "labShowReplyTitle";
            this.labShowReplyTitle.Size = new System.Drawing.Size(70, 34);
            this.labShowReplyTitle.TabIndex = 0;
            this.labShowReplyTitle.Text = "主      题：";
            this.labShowReplyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.Transparent;
            this.panel15.Controls.Add(this.typelbl);
            this.panel15.Controls.Add(this.labShowReplyType);
            this.panel15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel15.ForeColor = System.Drawing.Color.White;
            this.panel15.Location = new System.Drawing.Point(325, 54);
            this.panel15.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(292, 34);
            this.panel15.TabIndex = 20;
            // 
            // typelbl
            // 
            this.typelbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.typelbl.ForeColor = System.Drawing.Color.Black;
            this.typelbl.Location = new System.Drawing.Point(72, 8);
            this.typelbl.Name = "typelbl";
            this.typelbl.Size = new System.Drawing.Size(211, 19);
            this.typelbl.TabIndex = 0;
            this.typelbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labShowReplyType
            // 
            this.labShowReplyType.BackColor = System.Drawing.Color.Transparent;
            this.labShowReplyType.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowReplyType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowReplyType.ForeColor = System.Drawing.Color.Black;
            this.labShowReplyType.Location = new System.Drawing.Point(0, 0);
            this.labShowReplyType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowReplyType.Name = "labShowReplyType";
            this.labShowReplyType.Size = new System.Drawing.Size(70, 34);
            this.labShowReplyType.TabIndex = 0;
            this.labShowReplyType.Text = "类型：";
            this.labShowReplyType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.Transparent;
            this.panel16.Controls.Add(this.packCodelbl);
            this.panel16.Controls.Add(this.labShowReplyPackCode);
            this.panel16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel16.ForeColor = System.Drawing.Color.White;
            this.panel16.Location = new System.Drawing.Point(8, 16);
            this.panel16.Margin = new System.Windows.Forms.Padding(0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(292, 34);
            this.panel16.TabIndex = 19;
            // 
            // packCodelbl
            // 
            this.packCodelbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.packCodelbl.ForeColor = System.Drawing.Color.Black;
            this.packCodelbl.Location = new System.Drawing.Point(72, 8);
            this.packCodelbl.Name = "packCodelbl";
            this.packCodelbl.Size = new System.Drawing.Size(211, 19);
            this.packCodelbl.TabIndex = 0;
            this.packCodelbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labShowReplyPackCode
            // 
            this.labShowReplyPackCode.BackColor = System.Drawing.Color.Transparent;
            this.labShowReplyPackCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.labShowReplyPackCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labShowReplyPackCode.ForeColor = System.Drawing.Color.Black;
            this.labShowReplyPackCode.Location = new System.Drawing.Point(0, 0);
            this.labShowReplyPackCode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labShowReplyPackCode.Name = "labShowReplyPackCode";
            this.labShowReplyPackCode.Size = new System.Drawing.Size(70, 34);
            this.labShowReplyPackCode.TabIndex = 0;
            this.labShowReplyPackCode.Text = "包组编号：";
            this.labShowReplyPackCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelDetails);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 445);
            this.panel2.TabIndex = 33;
            // 
            // webBObjectionContent
            // 
            this.webBObjectionContent.Location = new System.Drawing.Point(75, 3);
            this.webBObjectionContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBObjectionContent.Name = "webBObjectionContent";
            this.webBObjectionContent.Size = new System.Drawing.Size(539, 116);
            this.webBObjectionContent.TabIndex = 3;
            this.webBObjectionContent.WebBrowserShortcutsEnabled = false;
            // 
            // FrmShowReply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 445);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmShowReply";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看信息";
            this.Load += new System.EventHandler(this.FrmShowReply_Load);
            this.panel1.ResumeLayout(false);
            this.panelDetails.ResumeLayout(false);
            this.panelDetails.PerformLayout();
            this.pnlUpload.ResumeLayout(false);
            this.panReply.ResumeLayout(false);
            this.panReplys.ResumeLayout(false);
            this.panReplys.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOk)).EndInit();
            this.panelCreat.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labShowReply;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx panelDetails;
        private System.Windows.Forms.Panel panelCreat;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label labShowReplyAttachment;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label codelbl;
        private System.Windows.Forms.Label labShowReplyCode;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label titlelbl;
        private System.Windows.Forms.Label labShowReplyTitle;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label typelbl;
        private System.Windows.Forms.Label labShowReplyType;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label packCodelbl;
        private System.Windows.Forms.Label labShowReplyPackCode;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label labShowReplyObjectionContent;
        private Comm.Controls.VCL.PanelEx panReply;
        private System.Windows.Forms.Label labShowReplyClarify;
        private System.Windows.Forms.Button btnReply;
        private System.Windows.Forms.Panel panReplys;
        private System.Windows.Forms.LinkLabel labSelectAttachment;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label labShowReplyReplyAttachment;
        private System.Windows.Forms.PictureBox picOk;
        private System.Windows.Forms.Panel pnlUpload;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.WebBrowser webBObjectionContent;
    }
}
