namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions
{
    /// <summary>
    /// 我提的问题详情展示窗体
    /// </summary>
	partial class FrmLookQuestion
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLookQuestion));
            this.pnlBackground = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLoding = new System.Windows.Forms.Label();
            this.pnlReturnMain = new Comm.Controls.VCL.PanelEx();
            this.pnlShowMain = new Comm.Controls.VCL.PanelEx();
            this.pnlLoding2 = new Comm.Controls.VCL.PanelRound();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoding2 = new System.Windows.Forms.Label();
            this.pnlAttachments = new Comm.Controls.VCL.PanelEx();
            this.flpAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAttachmentTitle = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentTitle = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.flpShowTime = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlTitleGroupBackground = new Comm.Controls.VCL.PanelEx();
            this.pnlQuestionReturn = new Comm.Controls.VCL.PanelEx();
            this.pnlExB2 = new Comm.Controls.VCL.PanelEx();
            this.lblReplys = new System.Windows.Forms.Label();
            this.pnlMyProblem = new Comm.Controls.VCL.PanelEx();
            this.pnlExB1 = new Comm.Controls.VCL.PanelEx();
            this.lblMyAskQuestions = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitel = new System.Windows.Forms.Label();
            this.pnlBackground.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlReturnMain.SuspendLayout();
            this.pnlShowMain.SuspendLayout();
            this.pnlLoding2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlTitleGroupBackground.SuspendLayout();
            this.pnlQuestionReturn.SuspendLayout();
            this.pnlMyProblem.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBackground.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.pnlFormLoading);
            this.pnlBackground.Controls.Add(this.pnlReturnMain);
            this.pnlBackground.Controls.Add(this.pnlMain);
            this.pnlBackground.Controls.Add(this.pnlTitleGroupBackground);
            this.pnlBackground.Controls.Add(this.panelEx2);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1056, 760);
            this.pnlBackground.TabIndex = 5;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Controls.Add(this.pictureBox3);
            this.pnlFormLoading.Controls.Add(this.lblLoding);
            this.pnlFormLoading.Location = new System.Drawing.Point(425, 355);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 108;
            this.pnlFormLoading.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(105, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 25;
            this.label3.Text = "重新加载";
            this.label3.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.loading;
            this.pictureBox3.Location = new System.Drawing.Point(11, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            // 
            // lblLoding
            // 
            this.lblLoding.AutoEllipsis = true;
            this.lblLoding.BackColor = System.Drawing.Color.Transparent;
            this.lblLoding.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoding.ForeColor = System.Drawing.Color.White;
            this.lblLoding.Location = new System.Drawing.Point(49, 15);
            this.lblLoding.Name = "lblLoding";
            this.lblLoding.Size = new System.Drawing.Size(153, 20);
            this.lblLoding.TabIndex = 23;
            this.lblLoding.Text = "加载数据中...";
            // 
            // pnlReturnMain
            // 
            this.pnlReturnMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlReturnMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlReturnMain.Controls.Add(this.pnlShowMain);
            this.pnlReturnMain.Controls.Add(this.pnlAttachments);
            this.pnlReturnMain.Controls.Add(this.panelEx4);
            this.pnlReturnMain.Location = new System.Drawing.Point(534, 90);
            this.pnlReturnMain.Name = "pnlReturnMain";
            this.pnlReturnMain.Size = new System.Drawing.Size(485, 259);
            this.pnlReturnMain.TabIndex = 7;
            this.pnlReturnMain.Visible = false;
            // 
            // pnlShowMain
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlShowMain.Controls.Add(this.pnlLoding2);
            this.pnlShowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowMain.Location = new System.Drawing.Point(200, 0);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Size = new System.Drawing.Size(285, 219);
            this.pnlShowMain.TabIndex = 105;
            // 
            // pnlLoding2
            // 
            this.pnlLoding2.BackColor = System.Drawing.Color.White;
            this.pnlLoding2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlLoding2.BorderLineWidth = 1;
            this.pnlLoding2.Controls.Add(this.label1);
            this.pnlLoding2.Controls.Add(this.pictureBox1);
            this.pnlLoding2.Controls.Add(this.lblLoding2);
            this.pnlLoding2.Location = new System.Drawing.Point(40, 81);
            this.pnlLoding2.Name = "pnlLoding2";
            this.pnlLoding2.Radius = 8;
            this.pnlLoding2.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlLoding2.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlLoding2.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlLoding2.Size = new System.Drawing.Size(205, 48);
            this.pnlLoding2.TabIndex = 109;
            this.pnlLoding2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(105, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 25;
            this.label1.Text = "重新加载";
            this.label1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(11, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // lblLoding2
            // 
            this.lblLoding2.AutoEllipsis = true;
            this.lblLoding2.BackColor = System.Drawing.Color.Transparent;
            this.lblLoding2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoding2.ForeColor = System.Drawing.Color.White;
            this.lblLoding2.Location = new System.Drawing.Point(49, 15);
            this.lblLoding2.Name = "lblLoding2";
            this.lblLoding2.Size = new System.Drawing.Size(153, 20);
            this.lblLoding2.TabIndex = 23;
            this.lblLoding2.Text = "加载数据中...";
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlAttachments.Controls.Add(this.flpAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlAttachments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlAttachments.Location = new System.Drawing.Point(200, 219);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(285, 40);
            this.pnlAttachments.TabIndex = 3;
            this.pnlAttachments.Visible = false;
            // 
            // flpAttachments
            // 
            this.flpAttachments.AutoScroll = true;
            this.flpAttachments.BackColor = System.Drawing.Color.White;
            this.flpAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAttachments.Location = new System.Drawing.Point(100, 0);
            this.flpAttachments.Name = "flpAttachments";
            this.flpAttachments.Size = new System.Drawing.Size(185, 40);
            this.flpAttachments.TabIndex = 5;
            // 
            // pnlAttachmentTitle
            // 
            this.pnlAttachmentTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlAttachmentTitle.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlAttachmentTitle.Controls.Add(this.lblAttachmentTitle);
            this.pnlAttachmentTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAttachmentTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlAttachmentTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlAttachmentTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new System.Drawing.Size(100, 40);
            this.pnlAttachmentTitle.TabIndex = 2;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachmentTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblAttachmentTitle.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.Attachment;
            this.lblAttachmentTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttachmentTitle.Location = new System.Drawing.Point(10, 12);
            this.lblAttachmentTitle.Name = "lblAttachmentTitle";
            this.lblAttachmentTitle.Size = new System.Drawing.Size(80, 17);
            this.lblAttachmentTitle.TabIndex = 6;
            this.lblAttachmentTitle.Text = "附件(9个):";
            this.lblAttachmentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx4
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx4.Controls.Add(this.flpShowTime);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(200, 259);
            this.panelEx4.TabIndex = 106;
            // 
            // flpShowTime
            // 
            this.flpShowTime.AutoScroll = true;
            this.flpShowTime.BackColor = System.Drawing.SystemColors.Window;
            this.flpShowTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.flpShowTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpShowTime.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpShowTime.Location = new System.Drawing.Point(0, 0);
            this.flpShowTime.Name = "flpShowTime";
            this.flpShowTime.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.flpShowTime.Size = new System.Drawing.Size(200, 259);
            this.flpShowTime.TabIndex = 3;
            // 
            // pnlMain
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 70);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1054, 688);
            this.pnlMain.TabIndex = 109;
            // 
            // pnlTitleGroupBackground
            // 
            this.pnlTitleGroupBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlTitleGroupBackground.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlTitleGroupBackground.Controls.Add(this.pnlQuestionReturn);
            this.pnlTitleGroupBackground.Controls.Add(this.pnlMyProblem);
            this.pnlTitleGroupBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleGroupBackground.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTitleGroupBackground.Location = new System.Drawing.Point(0, 30);
            this.pnlTitleGroupBackground.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTitleGroupBackground.Name = "pnlTitleGroupBackground";
            this.pnlTitleGroupBackground.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTitleGroupBackground.Size = new System.Drawing.Size(1054, 40);
            this.pnlTitleGroupBackground.TabIndex = 103;
            // 
            // pnlQuestionReturn
            // 
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlQuestionReturn.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlQuestionReturn.Controls.Add(this.pnlExB2);
            this.pnlQuestionReturn.Controls.Add(this.lblReplys);
            this.pnlQuestionReturn.Location = new System.Drawing.Point(137, 0);
            this.pnlQuestionReturn.Margin = new System.Windows.Forms.Padding(23, 4, 3, 4);
            this.pnlQuestionReturn.Name = "pnlQuestionReturn";
            this.pnlQuestionReturn.Size = new System.Drawing.Size(81, 39);
            this.pnlQuestionReturn.TabIndex = 5;
            // 
            // pnlExB2
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172)))));
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            this.pnlExB2.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlExB2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExB2.Location = new System.Drawing.Point(0, 37);
            this.pnlExB2.Name = "pnlExB2";
            this.pnlExB2.Size = new System.Drawing.Size(81, 2);
            this.pnlExB2.TabIndex = 2;
            this.pnlExB2.Visible = false;
            // 
            // lblReplys
            // 
            this.lblReplys.AutoSize = true;
            this.lblReplys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReplys.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblReplys.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblReplys.Location = new System.Drawing.Point(9, 12);
            this.lblReplys.Name = "lblReplys";
            this.lblReplys.Size = new System.Drawing.Size(65, 19);
            this.lblReplys.TabIndex = 1;
            this.lblReplys.Text = "回复内容";
            this.lblReplys.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReplys.Click += new System.EventHandler(this.lblReplys_Click);
            // 
            // pnlMyProblem
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlMyProblem.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlMyProblem.Controls.Add(this.pnlExB1);
            this.pnlMyProblem.Controls.Add(this.lblMyAskQuestions);
            this.pnlMyProblem.Location = new System.Drawing.Point(20, 0);
            this.pnlMyProblem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMyProblem.Name = "pnlMyProblem";
            this.pnlMyProblem.Size = new System.Drawing.Size(102, 39);
            this.pnlMyProblem.TabIndex = 4;
            // 
            // pnlExB1
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172)))));
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            this.pnlExB1.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlExB1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExB1.Location = new System.Drawing.Point(0, 37);
            this.pnlExB1.Name = "pnlExB1";
            this.pnlExB1.Size = new System.Drawing.Size(102, 2);
            this.pnlExB1.TabIndex = 2;
            this.pnlExB1.Visible = false;
            // 
            // lblMyAskQuestions
            // 
            this.lblMyAskQuestions.AutoSize = true;
            this.lblMyAskQuestions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMyAskQuestions.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMyAskQuestions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblMyAskQuestions.Location = new System.Drawing.Point(12, 12);
            this.lblMyAskQuestions.Name = "lblMyAskQuestions";
            this.lblMyAskQuestions.Size = new System.Drawing.Size(79, 19);
            this.lblMyAskQuestions.TabIndex = 1;
            this.lblMyAskQuestions.Text = "我提的问题";
            this.lblMyAskQuestions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMyAskQuestions.Click += new System.EventHandler(this.lblMyAskQuestions_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx2.Controls.Add(this.picClose);
            this.panelEx2.Controls.Add(this.lblTitel);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1054, 30);
            this.panelEx2.TabIndex = 5;
            this.panelEx2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = ((System.Drawing.Image)(resources.GetObject("picClose.Image")));
            this.picClose.Location = new System.Drawing.Point(1026, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 6;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.BackColor = System.Drawing.Color.Transparent;
            this.lblTitel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitel.ForeColor = System.Drawing.Color.White;
            this.lblTitel.Location = new System.Drawing.Point(12, 6);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(61, 19);
            this.lblTitel.TabIndex = 2;
            this.lblTitel.Text = "提出问题";
            // 
            // FrmLookQuestion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1056, 760);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmLookQuestion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmLookQuestion";
            this.Load += new System.EventHandler(this.FrmLookQuestion_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlReturnMain.ResumeLayout(false);
            this.pnlShowMain.ResumeLayout(false);
            this.pnlLoding2.ResumeLayout(false);
            this.pnlLoding2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.pnlTitleGroupBackground.ResumeLayout(false);
            this.pnlQuestionReturn.ResumeLayout(false);
            this.pnlQuestionReturn.PerformLayout();
            this.pnlMyProblem.ResumeLayout(false);
            this.pnlMyProblem.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private Comm.Controls.VCL.PanelEx pnlBackground;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTitel;
        private Comm.Controls.VCL.PanelEx pnlTitleGroupBackground;
        private Comm.Controls.VCL.PanelEx pnlQuestionReturn;
        private Comm.Controls.VCL.PanelEx pnlExB2;
        private System.Windows.Forms.Label lblReplys;
        private Comm.Controls.VCL.PanelEx pnlMyProblem;
        private Comm.Controls.VCL.PanelEx pnlExB1;
        private System.Windows.Forms.Label lblMyAskQuestions;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLoding;
        private Comm.Controls.VCL.PanelEx pnlReturnMain;
        private Comm.Controls.VCL.PanelEx pnlShowMain;
        private Comm.Controls.VCL.PanelRound pnlLoding2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoding2;
        private Comm.Controls.VCL.PanelEx pnlAttachments;
        private System.Windows.Forms.FlowLayoutPanel flpAttachments;
        private Comm.Controls.VCL.PanelEx pnlAttachmentTitle;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.FlowLayoutPanel flpShowTime;
        private System.Windows.Forms.Label lblAttachmentTitle;
        private Comm.Controls.VCL.PanelEx pnlMain;
	}
}
