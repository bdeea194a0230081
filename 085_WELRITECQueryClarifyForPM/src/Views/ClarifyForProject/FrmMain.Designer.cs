namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject
{
    partial class FrmMain
    {
        private Comm.Controls.VCL.PanelEx pnlBackGround;
        private Comm.Controls.VCL.PanelEx pnlTopRef;
        private System.Windows.Forms.Label lblTitle;
        private Comm.Controls.VCL.PanelEx pnlPackAll;
        private System.Windows.Forms.Label lblPackInfo;
        private Comm.Controls.VCL.PanelEx pnlTitleGroupBackground;
        private Comm.Controls.VCL.PanelEx pnlAnswer;
        private System.Windows.Forms.Label lblClarifySuspected;
        private Comm.Controls.VCL.PanelEx pnlFileClear;
        private System.Windows.Forms.Label lblFileClarifySuspected;
        private Comm.Controls.VCL.PanelEx pnlMyProblem;
        private System.Windows.Forms.Label lblMyQuestion;
        private Comm.Controls.VCL.LabelRound lblQuestions;
        private Comm.Controls.VCL.PanelEx pnlExB2;
        private Comm.Controls.VCL.PanelEx pnlExB3;
        private Comm.Controls.VCL.PanelEx pnlExB1;
        private Comm.Controls.VCL.LabelRound lblRefresh;
        private Comm.Controls.VCL.PanelEx pnlMyQuestionsGround;
        private Comm.Controls.VCL.PanelEx pnlMainBackGround;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLoding;
        private Comm.Controls.VCL.PanelEx pnlAskQ;
        private Comm.Controls.VCL.PanelEx pnlMainShowQuestions;
        private System.Windows.Forms.ContextMenuStrip cmsAllPack;
        private Comm.Controls.VCL.PanelEx pnlPage;
        private System.Windows.Forms.Panel pnlPage1;
        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging1;
        private System.Windows.Forms.PictureBox pib;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle borderBackGround = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderMainBackGround = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderMyQuestionsGround = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            Comm.Controls.VCL.TBorderRenderStyle borderMainShowQuestions = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPage = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderPackAll = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderAskQ = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderTitleGroupBackground = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderAnswer = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderExB2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderFileClear = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderExB3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderMyProblem = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderExB1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderTopRef = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBackGround = new Comm.Controls.VCL.PanelEx();
            this.pnlMainBackGround = new Comm.Controls.VCL.PanelEx();
            this.pnlMyQuestionsGround = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLoding = new System.Windows.Forms.Label();
            this.pnlMainShowQuestions = new Comm.Controls.VCL.PanelEx();
            this.pnlPage = new Comm.Controls.VCL.PanelEx();
            this.pnlPackAll = new Comm.Controls.VCL.PanelEx();
            this.pib = new System.Windows.Forms.PictureBox();
            this.pnlAskQ = new Comm.Controls.VCL.PanelEx();
            this.lblQuestions = new Comm.Controls.VCL.LabelRound();
            this.lblPackInfo = new System.Windows.Forms.Label();
            this.pnlTitleGroupBackground = new Comm.Controls.VCL.PanelEx();
            this.pnlAnswer = new Comm.Controls.VCL.PanelEx();
            this.pnlExB2 = new Comm.Controls.VCL.PanelEx();
            this.lblClarifySuspected = new System.Windows.Forms.Label();
            this.pnlFileClear = new Comm.Controls.VCL.PanelEx();
            this.pnlExB3 = new Comm.Controls.VCL.PanelEx();
            this.lblFileClarifySuspected = new System.Windows.Forms.Label();
            this.pnlMyProblem = new Comm.Controls.VCL.PanelEx();
            this.pnlExB1 = new Comm.Controls.VCL.PanelEx();
            this.lblMyQuestion = new System.Windows.Forms.Label();
            this.pnlTopRef = new Comm.Controls.VCL.PanelEx();
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.lblRefresh = new Comm.Controls.VCL.LabelRound();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cmsAllPack = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctrlPaging1 = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.pnlBackGround.SuspendLayout();
            this.pnlMainBackGround.SuspendLayout();
            this.pnlMyQuestionsGround.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlPackAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pib)).BeginInit();
            this.pnlAskQ.SuspendLayout();
            this.pnlTitleGroupBackground.SuspendLayout();
            this.pnlAnswer.SuspendLayout();
            this.pnlFileClear.SuspendLayout();
            this.pnlMyProblem.SuspendLayout();
            this.pnlTopRef.SuspendLayout();
            this.pnlPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackGround
            // 
            this.pnlBackGround.BackColor = System.Drawing.Color.White;
            borderBackGround.LineWidth = 1F;
            this.pnlBackGround.BorderRenderStyle = borderBackGround;
            this.pnlBackGround.Controls.Add(this.pnlMainBackGround);
            this.pnlBackGround.Controls.Add(this.pnlTitleGroupBackground);
            this.pnlBackGround.Controls.Add(this.pnlTopRef);
            this.pnlBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGround.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGround.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBackGround.Name = "pnlBackGround";
            this.pnlBackGround.Size = new System.Drawing.Size(1160, 815);
            this.pnlBackGround.TabIndex = 102;
            // 
            // pnlMainBackGround
            // 
            this.pnlMainBackGround.BackColor = System.Drawing.Color.White;
            borderMainBackGround.LineWidth = 0F;
            borderMainBackGround.ShowBottomLine = false;
            borderMainBackGround.ShowLeftLine = false;
            borderMainBackGround.ShowRightLine = false;
            borderMainBackGround.ShowTopLine = false;
            this.pnlMainBackGround.BorderRenderStyle = borderMainBackGround;
            this.pnlMainBackGround.Controls.Add(this.pnlMyQuestionsGround);
            this.pnlMainBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackGround.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMainBackGround.Location = new System.Drawing.Point(0, 84);
            this.pnlMainBackGround.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMainBackGround.Name = "pnlMainBackGround";
            this.pnlMainBackGround.Size = new System.Drawing.Size(1160, 731);
            this.pnlMainBackGround.TabIndex = 10001;
            // 
            // pnlMyQuestionsGround
            // 
            this.pnlMyQuestionsGround.BackColor = System.Drawing.Color.White;
            borderMyQuestionsGround.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            borderMyQuestionsGround.LineWidth = 1F;
            borderMyQuestionsGround.ShowBottomLine = false;
            borderMyQuestionsGround.ShowLeftLine = false;
            borderMyQuestionsGround.ShowRightLine = false;
            this.pnlMyQuestionsGround.BorderRenderStyle = borderMyQuestionsGround;
            this.pnlMyQuestionsGround.Controls.Add(this.pnlFormLoading);
            this.pnlMyQuestionsGround.Controls.Add(this.pnlMainShowQuestions);
            this.pnlMyQuestionsGround.Controls.Add(this.pnlPage);
            this.pnlMyQuestionsGround.Controls.Add(this.pnlPackAll);
            this.pnlMyQuestionsGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMyQuestionsGround.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMyQuestionsGround.Location = new System.Drawing.Point(0, 0);
            this.pnlMyQuestionsGround.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMyQuestionsGround.Name = "pnlMyQuestionsGround";
            this.pnlMyQuestionsGround.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlMyQuestionsGround.Size = new System.Drawing.Size(1160, 731);
            this.pnlMyQuestionsGround.TabIndex = 10000;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Controls.Add(this.pictureBox3);
            this.pnlFormLoading.Controls.Add(this.lblLoding);
            this.pnlFormLoading.Location = new System.Drawing.Point(478, 341);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 106;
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
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 25;
            this.label3.Text = "重新加载";
            this.label3.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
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
            // pnlMainShowQuestions
            // 
            this.pnlMainShowQuestions.BackColor = System.Drawing.Color.White;
            borderMainShowQuestions.LineWidth = 0F;
            borderMainShowQuestions.ShowBottomLine = false;
            borderMainShowQuestions.ShowLeftLine = false;
            borderMainShowQuestions.ShowRightLine = false;
            borderMainShowQuestions.ShowTopLine = false;
            this.pnlMainShowQuestions.BorderRenderStyle = borderMainShowQuestions;
            this.pnlMainShowQuestions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainShowQuestions.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMainShowQuestions.Location = new System.Drawing.Point(0, 40);
            this.pnlMainShowQuestions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMainShowQuestions.Name = "pnlMainShowQuestions";
            this.pnlMainShowQuestions.Padding = new System.Windows.Forms.Padding(23, 0, 23, 0);
            this.pnlMainShowQuestions.Size = new System.Drawing.Size(1160, 658);
            this.pnlMainShowQuestions.TabIndex = 107;
            this.pnlMainShowQuestions.SizeChanged += new System.EventHandler(this.pnlMainShowQuestions_SizeChanged);
            // 
            // pnlPage
            // 
            this.pnlPage.BackColor = System.Drawing.Color.White;
            borderPage.LineWidth = 0F;
            borderPage.ShowBottomLine = false;
            borderPage.ShowLeftLine = false;
            borderPage.ShowRightLine = false;
            borderPage.ShowTopLine = false;
            this.pnlPage.BorderRenderStyle = borderPage;
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPage.Location = new System.Drawing.Point(0, 698);
            this.pnlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.pnlPage.Size = new System.Drawing.Size(1160, 32);
            this.pnlPage.TabIndex = 108;
            // 
            // pnlPackAll
            // 
            this.pnlPackAll.BackColor = System.Drawing.Color.White;
            borderPackAll.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            borderPackAll.LineWidth = 1F;
            borderPackAll.ShowLeftLine = false;
            borderPackAll.ShowRightLine = false;
            borderPackAll.ShowTopLine = false;
            this.pnlPackAll.BorderRenderStyle = borderPackAll;
            this.pnlPackAll.Controls.Add(this.pib);
            this.pnlPackAll.Controls.Add(this.pnlAskQ);
            this.pnlPackAll.Controls.Add(this.lblPackInfo);
            this.pnlPackAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPackAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPackAll.Location = new System.Drawing.Point(0, 0);
            this.pnlPackAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlPackAll.Name = "pnlPackAll";
            this.pnlPackAll.Padding = new System.Windows.Forms.Padding(0, 0, 30, 1);
            this.pnlPackAll.Size = new System.Drawing.Size(1160, 40);
            this.pnlPackAll.TabIndex = 103;
            // 
            // pib
            // 
            this.pib.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.down1;
            this.pib.Location = new System.Drawing.Point(90, 12);
            this.pib.Name = "pib";
            this.pib.Size = new System.Drawing.Size(19, 17);
            this.pib.TabIndex = 105;
            this.pib.TabStop = false;
            this.pib.Click += new System.EventHandler(this.labPackInfo_Click);
            // 
            // pnlAskQ
            // 
            this.pnlAskQ.BackColor = System.Drawing.Color.White;
            borderAskQ.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            borderAskQ.LineWidth = 1F;
            borderAskQ.ShowBottomLine = false;
            borderAskQ.ShowLeftLine = false;
            borderAskQ.ShowRightLine = false;
            borderAskQ.ShowTopLine = false;
            this.pnlAskQ.BorderRenderStyle = borderAskQ;
            this.pnlAskQ.Controls.Add(this.lblQuestions);
            this.pnlAskQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlAskQ.Location = new System.Drawing.Point(118, 0);
            this.pnlAskQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlAskQ.Name = "pnlAskQ";
            this.pnlAskQ.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlAskQ.Size = new System.Drawing.Size(92, 39);
            this.pnlAskQ.TabIndex = 104;
            this.pnlAskQ.Visible = false;
            // 
            // lblQuestions
            // 
            this.lblQuestions.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblQuestions.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblQuestions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQuestions.ForeColor = System.Drawing.Color.White;
            this.lblQuestions.Location = new System.Drawing.Point(1, 4);
            this.lblQuestions.Name = "lblQuestions";
            this.lblQuestions.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblQuestions.Size = new System.Drawing.Size(90, 30);
            this.lblQuestions.TabIndex = 101;
            this.lblQuestions.Text = "提出问题";
            this.lblQuestions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQuestions.Click += new System.EventHandler(this.lblQuestions_Click);
            // 
            // lblPackInfo
            // 
            this.lblPackInfo.AutoEllipsis = true;
            this.lblPackInfo.AutoSize = true;
            this.lblPackInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackInfo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPackInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPackInfo.Location = new System.Drawing.Point(31, 12);
            this.lblPackInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblPackInfo.MaximumSize = new System.Drawing.Size(200, 20);
            this.lblPackInfo.Name = "lblPackInfo";
            this.lblPackInfo.Size = new System.Drawing.Size(61, 19);
            this.lblPackInfo.TabIndex = 99;
            this.lblPackInfo.Text = "所有标段";
            this.lblPackInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPackInfo.SizeChanged += new System.EventHandler(this.lblPackInfo_SizeChanged);
            this.lblPackInfo.Click += new System.EventHandler(this.labPackInfo_Click);
            // 
            // pnlTitleGroupBackground
            // 
            this.pnlTitleGroupBackground.BackColor = System.Drawing.Color.White;
            borderTitleGroupBackground.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            borderTitleGroupBackground.LineWidth = 1F;
            borderTitleGroupBackground.ShowLeftLine = false;
            borderTitleGroupBackground.ShowRightLine = false;
            borderTitleGroupBackground.ShowTopLine = false;
            this.pnlTitleGroupBackground.BorderRenderStyle = borderTitleGroupBackground;
            this.pnlTitleGroupBackground.Controls.Add(this.pnlAnswer);
            this.pnlTitleGroupBackground.Controls.Add(this.pnlFileClear);
            this.pnlTitleGroupBackground.Controls.Add(this.pnlMyProblem);
            this.pnlTitleGroupBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleGroupBackground.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTitleGroupBackground.Location = new System.Drawing.Point(0, 40);
            this.pnlTitleGroupBackground.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTitleGroupBackground.Name = "pnlTitleGroupBackground";
            this.pnlTitleGroupBackground.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTitleGroupBackground.Size = new System.Drawing.Size(1160, 44);
            this.pnlTitleGroupBackground.TabIndex = 102;
            // 
            // pnlAnswer
            // 
            borderAnswer.LineWidth = 1F;
            borderAnswer.ShowBottomLine = false;
            borderAnswer.ShowLeftLine = false;
            borderAnswer.ShowRightLine = false;
            borderAnswer.ShowTopLine = false;
            this.pnlAnswer.BorderRenderStyle = borderAnswer;
            this.pnlAnswer.Controls.Add(this.pnlExB2);
            this.pnlAnswer.Controls.Add(this.lblClarifySuspected);
            this.pnlAnswer.Location = new System.Drawing.Point(120, 1);
            this.pnlAnswer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlAnswer.Name = "pnlAnswer";
            this.pnlAnswer.Size = new System.Drawing.Size(87, 42);
            this.pnlAnswer.TabIndex = 6;
            // 
            // pnlExB2
            // 
            borderExB2.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            borderExB2.LineWidth = 1F;
            borderExB2.ShowLeftLine = false;
            borderExB2.ShowRightLine = false;
            this.pnlExB2.BorderRenderStyle = borderExB2;
            this.pnlExB2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExB2.Location = new System.Drawing.Point(0, 40);
            this.pnlExB2.Name = "pnlExB2";
            this.pnlExB2.Size = new System.Drawing.Size(87, 2);
            this.pnlExB2.TabIndex = 2;
            this.pnlExB2.Visible = false;
            // 
            // lblClarifySuspected
            // 
            this.lblClarifySuspected.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClarifySuspected.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblClarifySuspected.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblClarifySuspected.Location = new System.Drawing.Point(3, 3);
            this.lblClarifySuspected.Name = "lblClarifySuspected";
            this.lblClarifySuspected.Size = new System.Drawing.Size(81, 34);
            this.lblClarifySuspected.TabIndex = 1;
            this.lblClarifySuspected.Text = "澄清补遗";
            this.lblClarifySuspected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClarifySuspected.Click += new System.EventHandler(this.lblClarifySuspected_Click);
            // 
            // pnlFileClear
            // 
            borderFileClear.LineWidth = 1F;
            borderFileClear.ShowBottomLine = false;
            borderFileClear.ShowLeftLine = false;
            borderFileClear.ShowRightLine = false;
            borderFileClear.ShowTopLine = false;
            this.pnlFileClear.BorderRenderStyle = borderFileClear;
            this.pnlFileClear.Controls.Add(this.pnlExB3);
            this.pnlFileClear.Controls.Add(this.lblFileClarifySuspected);
            this.pnlFileClear.Location = new System.Drawing.Point(220, 1);
            this.pnlFileClear.Margin = new System.Windows.Forms.Padding(23, 4, 3, 4);
            this.pnlFileClear.Name = "pnlFileClear";
            this.pnlFileClear.Size = new System.Drawing.Size(108, 42);
            this.pnlFileClear.TabIndex = 5;
            // 
            // pnlExB3
            // 
            borderExB3.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            borderExB3.LineWidth = 1F;
            borderExB3.ShowLeftLine = false;
            borderExB3.ShowRightLine = false;
            this.pnlExB3.BorderRenderStyle = borderExB3;
            this.pnlExB3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExB3.Location = new System.Drawing.Point(0, 40);
            this.pnlExB3.Name = "pnlExB3";
            this.pnlExB3.Size = new System.Drawing.Size(108, 2);
            this.pnlExB3.TabIndex = 2;
            this.pnlExB3.Visible = false;
            // 
            // lblFileClarifySuspected
            // 
            this.lblFileClarifySuspected.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFileClarifySuspected.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileClarifySuspected.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblFileClarifySuspected.Location = new System.Drawing.Point(3, 3);
            this.lblFileClarifySuspected.Name = "lblFileClarifySuspected";
            this.lblFileClarifySuspected.Size = new System.Drawing.Size(102, 34);
            this.lblFileClarifySuspected.TabIndex = 1;
            this.lblFileClarifySuspected.Text = "投标文件澄清";
            this.lblFileClarifySuspected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFileClarifySuspected.Click += new System.EventHandler(this.lblFileClarifySuspected_Click);
            // 
            // pnlMyProblem
            // 
            borderMyProblem.LineWidth = 1F;
            borderMyProblem.ShowBottomLine = false;
            borderMyProblem.ShowLeftLine = false;
            borderMyProblem.ShowRightLine = false;
            borderMyProblem.ShowTopLine = false;
            this.pnlMyProblem.BorderRenderStyle = borderMyProblem;
            this.pnlMyProblem.Controls.Add(this.pnlExB1);
            this.pnlMyProblem.Controls.Add(this.lblMyQuestion);
            this.pnlMyProblem.Location = new System.Drawing.Point(20, 1);
            this.pnlMyProblem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMyProblem.Name = "pnlMyProblem";
            this.pnlMyProblem.Size = new System.Drawing.Size(87, 42);
            this.pnlMyProblem.TabIndex = 4;
            // 
            // pnlExB1
            // 
            borderExB1.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            borderExB1.LineWidth = 1F;
            borderExB1.ShowLeftLine = false;
            borderExB1.ShowRightLine = false;
            this.pnlExB1.BorderRenderStyle = borderExB1;
            this.pnlExB1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExB1.Location = new System.Drawing.Point(0, 40);
            this.pnlExB1.Name = "pnlExB1";
            this.pnlExB1.Size = new System.Drawing.Size(87, 2);
            this.pnlExB1.TabIndex = 2;
            // 
            // lblMyQuestion
            // 
            this.lblMyQuestion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMyQuestion.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMyQuestion.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblMyQuestion.Location = new System.Drawing.Point(3, 4);
            this.lblMyQuestion.Name = "lblMyQuestion";
            this.lblMyQuestion.Size = new System.Drawing.Size(81, 34);
            this.lblMyQuestion.TabIndex = 1;
            this.lblMyQuestion.Text = "我的问题";
            this.lblMyQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMyQuestion.Click += new System.EventHandler(this.lblMyQuestion_Click);
            // 
            // pnlTopRef
            // 
            this.pnlTopRef.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            borderTopRef.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            borderTopRef.LineWidth = 1F;
            borderTopRef.ShowLeftLine = false;
            borderTopRef.ShowRightLine = false;
            borderTopRef.ShowTopLine = false;
            this.pnlTopRef.BorderRenderStyle = borderTopRef;
            this.pnlTopRef.Controls.Add(this.pnlPage1);
            this.pnlTopRef.Controls.Add(this.lblRefresh);
            this.pnlTopRef.Controls.Add(this.lblTitle);
            this.pnlTopRef.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopRef.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTopRef.Location = new System.Drawing.Point(0, 0);
            this.pnlTopRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTopRef.Name = "pnlTopRef";
            this.pnlTopRef.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTopRef.Size = new System.Drawing.Size(1160, 40);
            this.pnlTopRef.TabIndex = 1;
            // 
            // pnlPage1
            // 
            this.pnlPage1.Controls.Add(this.ctrlPaging1);
            this.pnlPage1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPage1.Location = new System.Drawing.Point(860, 0);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new System.Drawing.Size(300, 39);
            this.pnlPage1.TabIndex = 10;
            this.pnlPage1.Visible = false;
            // 
            // lblRefresh
            // 
            this.lblRefresh.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRefresh.Image = ((System.Drawing.Image)(resources.GetObject("lblRefresh.Image")));
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(83, 11);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblRefresh.Size = new System.Drawing.Size(50, 21);
            this.lblRefresh.TabIndex = 0;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(12, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(69, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "澄清疑问";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.SizeChanged += new System.EventHandler(this.lblTitle_SizeChanged);
            // 
            // cmsAllPack
            // 
            this.cmsAllPack.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsAllPack.Name = "cmsAllPack";
            this.cmsAllPack.Size = new System.Drawing.Size(61, 4);
            // 
            // ctrlPaging1
            // 
            this.ctrlPaging1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlPaging1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.ctrlPaging1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging1.Location = new System.Drawing.Point(21, 7);
            this.ctrlPaging1.Name = "ctrlPaging1";
            this.ctrlPaging1.Size = new System.Drawing.Size(256, 25);
            this.ctrlPaging1.TabIndex = 0;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1160, 815);
            this.Controls.Add(this.pnlBackGround);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.pnlBackGround.ResumeLayout(false);
            this.pnlMainBackGround.ResumeLayout(false);
            this.pnlMyQuestionsGround.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlPackAll.ResumeLayout(false);
            this.pnlPackAll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pib)).EndInit();
            this.pnlAskQ.ResumeLayout(false);
            this.pnlTitleGroupBackground.ResumeLayout(false);
            this.pnlAnswer.ResumeLayout(false);
            this.pnlFileClear.ResumeLayout(false);
            this.pnlMyProblem.ResumeLayout(false);
            this.pnlTopRef.ResumeLayout(false);
            this.pnlTopRef.PerformLayout();
            this.pnlPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
