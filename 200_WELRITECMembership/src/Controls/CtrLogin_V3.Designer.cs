namespace WELRITEC.Membership.Controls
{
    partial class CtrLogin_V3
    {
        private Comm.Controls.VCL.PanelEx pnlLogin;
        private System.Windows.Forms.CheckBox CbAutoLogin;
        private System.Windows.Forms.CheckBox CbRememberPassword;
        private System.Windows.Forms.PictureBox PbPassword;
        private System.Windows.Forms.PictureBox PbAccount;
        private System.Windows.Forms.Label lblLoginError;
        private System.Windows.Forms.TextBox TbPassword;
        private System.Windows.Forms.PictureBox PbLoggining;
        private System.Windows.Forms.LinkLabel LlabForgetPassword;
        private Comm.Controls.VCL.PanelEx PnlPasswordBackGrouond;
        private Comm.Controls.VCL.PanelEx PnlAccountBackground;
        private Comm.Controls.VCL.PanelEx pnlPlatform;
        private System.Windows.Forms.ComboBox cbForum;
        private System.Windows.Forms.PictureBox pbPlatform;

        /// <summary>
        /// CA登录
        /// </summary>
        private Comm.Controls.VCL.PanelEx pnlCALogin;
        private System.Windows.Forms.Label lblCANote;
        private Comm.Controls.VCL.PanelEx PnlCAAccountBackground;
        private System.Windows.Forms.PictureBox PbCAAccount;
        private System.Windows.Forms.PictureBox PbCALoggining;
        private System.Windows.Forms.Label lblCALoginError;
        private Comm.Controls.VCL.PanelEx pnlCAPlatform;
        private System.Windows.Forms.ComboBox cbCAForum;
        private System.Windows.Forms.PictureBox pbCAPlatform;
        private System.Windows.Forms.LinkLabel lnklblDownLoad;
        private System.Windows.Forms.ComboBox cbCAType;
        private System.Windows.Forms.Label lblCANormal;
        private Comm.Controls.VCL.PanelEx pnlQRCode;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.Button btnSX;
        private System.Windows.Forms.Label lblSX;
        private System.Windows.Forms.Timer timerSX;
        private System.Windows.Forms.Panel pnlSX;
        private System.Windows.Forms.Timer timerLoginOvertime;
        private System.Windows.Forms.PictureBox picScaned;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblCALoginNavi;
        private System.Windows.Forms.Label lblUserNameLoginNavi;
        private System.Windows.Forms.Label lblQRCodeLoginNavi;
        private System.Windows.Forms.Panel pnlBlueLine;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label lblAgreement;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlNetError3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlNetError2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pnlNetError1;
        private System.Windows.Forms.Label labNetSolution;
        private System.Windows.Forms.Label labNetError;
        private System.Windows.Forms.PictureBox picLoading;
        public System.Windows.Forms.Button BtnCALogin;
        private System.Windows.Forms.Button BtnLogin;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblSweepApp;
        private System.Windows.Forms.Panel pnlScaned;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblScaned;
        private System.Windows.Forms.ListBox ltb_Account;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.PictureBox picDown1;
        private System.Windows.Forms.PictureBox picDown2;
        private Comm.Controls.VCL.PanelEx pnlltb;
        private System.Windows.Forms.ComboBox CbAccount;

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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrLogin_V3));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlLogin = new Comm.Controls.VCL.PanelEx();
            this.pnlltb = new Comm.Controls.VCL.PanelEx();
            this.ltb_Account = new System.Windows.Forms.ListBox();
            this.CbAccount = new System.Windows.Forms.ComboBox();
            this.pnlNetError3 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlPlatform = new Comm.Controls.VCL.PanelEx();
            this.cbForum = new System.Windows.Forms.ComboBox();
            this.pbPlatform = new System.Windows.Forms.PictureBox();
            this.PnlPasswordBackGrouond = new Comm.Controls.VCL.PanelEx();
            this.TbPassword = new System.Windows.Forms.TextBox();
            this.PbPassword = new System.Windows.Forms.PictureBox();
            this.PnlAccountBackground = new Comm.Controls.VCL.PanelEx();
            this.picDown2 = new System.Windows.Forms.PictureBox();
            this.picDown1 = new System.Windows.Forms.PictureBox();
            this.PbAccount = new System.Windows.Forms.PictureBox();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.LlabForgetPassword = new System.Windows.Forms.LinkLabel();
            this.PbLoggining = new System.Windows.Forms.PictureBox();
            this.lblLoginError = new System.Windows.Forms.Label();
            this.BtnLogin = new System.Windows.Forms.Button();
            this.CbAutoLogin = new System.Windows.Forms.CheckBox();
            this.CbRememberPassword = new System.Windows.Forms.CheckBox();
            this.pnlCALogin = new Comm.Controls.VCL.PanelEx();
            this.pnlNetError2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblAgreement = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCANormal = new System.Windows.Forms.Label();
            this.lnklblDownLoad = new System.Windows.Forms.LinkLabel();
            this.pnlCAPlatform = new Comm.Controls.VCL.PanelEx();
            this.cbCAForum = new System.Windows.Forms.ComboBox();
            this.pbCAPlatform = new System.Windows.Forms.PictureBox();
            this.lblCALoginError = new System.Windows.Forms.Label();
            this.PnlCAAccountBackground = new Comm.Controls.VCL.PanelEx();
            this.cbCAType = new System.Windows.Forms.ComboBox();
            this.PbCAAccount = new System.Windows.Forms.PictureBox();
            this.PbCALoggining = new System.Windows.Forms.PictureBox();
            this.BtnCALogin = new System.Windows.Forms.Button();
            this.lblCANote = new System.Windows.Forms.Label();
            this.pnlQRCode = new Comm.Controls.VCL.PanelEx();
            this.pnlScaned = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.lblScaned = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblSweepApp = new System.Windows.Forms.Label();
            this.picScaned = new System.Windows.Forms.PictureBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlNetError1 = new System.Windows.Forms.Panel();
            this.labNetSolution = new System.Windows.Forms.Label();
            this.labNetError = new System.Windows.Forms.Label();
            this.pnlSX = new System.Windows.Forms.Panel();
            this.lblSX = new System.Windows.Forms.Label();
            this.btnSX = new System.Windows.Forms.Button();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.timerSX = new System.Windows.Forms.Timer(this.components);
            this.timerLoginOvertime = new System.Windows.Forms.Timer(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlBlueLine = new System.Windows.Forms.Panel();
            this.lblUserNameLoginNavi = new System.Windows.Forms.Label();
            this.lblCALoginNavi = new System.Windows.Forms.Label();
            this.lblQRCodeLoginNavi = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlLogin.SuspendLayout();
            this.pnlltb.SuspendLayout();
            this.pnlNetError3.SuspendLayout();
            this.pnlPlatform.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlatform)).BeginInit();
            this.PnlPasswordBackGrouond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbPassword)).BeginInit();
            this.PnlAccountBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbLoggining)).BeginInit();
            this.pnlCALogin.SuspendLayout();
            this.pnlNetError2.SuspendLayout();
            this.pnlCAPlatform.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCAPlatform)).BeginInit();
            this.PnlCAAccountBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbCAAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbCALoggining)).BeginInit();
            this.pnlQRCode.SuspendLayout();
            this.pnlScaned.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScaned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlNetError1.SuspendLayout();
            this.pnlSX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLogin
            // 
            this.pnlLogin.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlLogin.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlLogin.Controls.Add(this.pnlltb);
            this.pnlLogin.Controls.Add(this.CbAccount);
            this.pnlLogin.Controls.Add(this.pnlNetError3);
            this.pnlLogin.Controls.Add(this.label4);
            this.pnlLogin.Controls.Add(this.label5);
            this.pnlLogin.Controls.Add(this.pnlPlatform);
            this.pnlLogin.Controls.Add(this.PnlPasswordBackGrouond);
            this.pnlLogin.Controls.Add(this.PnlAccountBackground);
            this.pnlLogin.Controls.Add(this.LlabForgetPassword);
            this.pnlLogin.Controls.Add(this.PbLoggining);
            this.pnlLogin.Controls.Add(this.lblLoginError);
            this.pnlLogin.Controls.Add(this.BtnLogin);
            this.pnlLogin.Controls.Add(this.CbAutoLogin);
            this.pnlLogin.Controls.Add(this.CbRememberPassword);
            this.pnlLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogin.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlLogin.Location = new System.Drawing.Point(0, 49);
            this.pnlLogin.Margin = new System.Windows.Forms.Padding(1);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new System.Drawing.Size(330, 318);
            this.pnlLogin.TabIndex = 8;
            // 
            // pnlltb
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlltb.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlltb.Controls.Add(this.ltb_Account);
            this.pnlltb.Location = new System.Drawing.Point(70, 75);
            this.pnlltb.Name = "pnlltb";
            this.pnlltb.Padding = new System.Windows.Forms.Padding(1);
            this.pnlltb.Size = new System.Drawing.Size(235, 124);
            this.pnlltb.TabIndex = 138;
            this.pnlltb.Visible = false;
            // 
            // ltb_Account
            // 
            this.ltb_Account.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ltb_Account.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ltb_Account.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ltb_Account.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.ltb_Account.FormattingEnabled = true;
            this.ltb_Account.ItemHeight = 20;
            this.ltb_Account.Location = new System.Drawing.Point(1, 1);
            this.ltb_Account.Name = "ltb_Account";
            this.ltb_Account.Size = new System.Drawing.Size(233, 122);
            this.ltb_Account.TabIndex = 137;
            this.ltb_Account.Click += new System.EventHandler(this.ltb_Account_Click);
            this.ltb_Account.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ltb_Account_DrawItem);
            this.ltb_Account.SelectedValueChanged += new System.EventHandler(this.ltb_Account_SelectedValueChanged);
            this.ltb_Account.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ltb_Account_KeyUp);
            this.ltb_Account.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ltb_Account_MouseMove);
            // 
            // CbAccount
            // 
            this.CbAccount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.CbAccount.Enabled = false;
            this.CbAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbAccount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CbAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.CbAccount.FormattingEnabled = true;
            this.CbAccount.ItemHeight = 20;
            this.CbAccount.Location = new System.Drawing.Point(68, 8);
            this.CbAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CbAccount.Name = "CbAccount";
            this.CbAccount.Size = new System.Drawing.Size(237, 26);
            this.CbAccount.TabIndex = 1;
            this.CbAccount.Visible = false;
            this.CbAccount.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CbAccount_DrawItem);
            this.CbAccount.SelectedIndexChanged += new System.EventHandler(this.CbAccount_SelectedIndexChanged);
            this.CbAccount.DropDownClosed += new System.EventHandler(this.CbAccount_DropDownClosed);
            this.CbAccount.SelectedValueChanged += new System.EventHandler(this.CbAccount_SelectedValueChanged);
            this.CbAccount.TextChanged += new System.EventHandler(this.CbAccount_TextChanged);
            this.CbAccount.Enter += new System.EventHandler(this.CbAccount_Enter);
            this.CbAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPassword_KeyDown);
            this.CbAccount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CbAccount_KeyUp);
            this.CbAccount.Leave += new System.EventHandler(this.CbAccount_Leave);
            // 
            // pnlNetError3
            // 
            this.pnlNetError3.Controls.Add(this.label8);
            this.pnlNetError3.Controls.Add(this.label9);
            this.pnlNetError3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlNetError3.Location = new System.Drawing.Point(7, 239);
            this.pnlNetError3.Name = "pnlNetError3";
            this.pnlNetError3.Size = new System.Drawing.Size(323, 30);
            this.pnlNetError3.TabIndex = 134;
            this.pnlNetError3.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.label8.Location = new System.Drawing.Point(200, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 20);
            this.label8.TabIndex = 1;
            this.label8.Text = "查看解决方案";
            this.label8.Click += new System.EventHandler(this.labNetSolution_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.label9.Location = new System.Drawing.Point(14, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "网络数据连接异常！";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label4.Location = new System.Drawing.Point(157, 285);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 20);
            this.label4.TabIndex = 130;
            this.label4.Text = "《服务协议》";
            this.label4.Visible = false;
            this.label4.Click += new System.EventHandler(this.lblAgreement_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label5.Location = new System.Drawing.Point(77, 285);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 129;
            this.label5.Text = "登录即同意";
            this.label5.Visible = false;
            // 
            // pnlPlatform
            // 
            this.pnlPlatform.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlPlatform.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlPlatform.Controls.Add(this.cbForum);
            this.pnlPlatform.Controls.Add(this.pbPlatform);
            this.pnlPlatform.Location = new System.Drawing.Point(25, 18);
            this.pnlPlatform.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlPlatform.Name = "pnlPlatform";
            this.pnlPlatform.Size = new System.Drawing.Size(28, 10);
            this.pnlPlatform.TabIndex = 107;
            this.pnlPlatform.Visible = false;
            // 
            // cbForum
            // 
            this.cbForum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbForum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbForum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbForum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cbForum.FormattingEnabled = true;
            this.cbForum.ItemHeight = 20;
            this.cbForum.Location = new System.Drawing.Point(40, 4);
            this.cbForum.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbForum.MaxLength = 15;
            this.cbForum.Name = "cbForum";
            this.cbForum.Size = new System.Drawing.Size(236, 28);
            this.cbForum.TabIndex = 1;
            this.cbForum.SelectedIndexChanged += new System.EventHandler(this.cbForum_SelectedIndexChanged);
            // 
            // pbPlatform
            // 
            this.pbPlatform.Image = ((System.Drawing.Image)(resources.GetObject("pbPlatform.Image")));
            this.pbPlatform.Location = new System.Drawing.Point(6, 6);
            this.pbPlatform.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pbPlatform.Name = "pbPlatform";
            this.pbPlatform.Size = new System.Drawing.Size(24, 24);
            this.pbPlatform.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPlatform.TabIndex = 8;
            this.pbPlatform.TabStop = false;
            // 
            // PnlPasswordBackGrouond
            // 
            this.PnlPasswordBackGrouond.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 1F;
            this.PnlPasswordBackGrouond.BorderRenderStyle = tBorderRenderStyle4;
            this.PnlPasswordBackGrouond.Controls.Add(this.TbPassword);
            this.PnlPasswordBackGrouond.Controls.Add(this.PbPassword);
            this.PnlPasswordBackGrouond.Location = new System.Drawing.Point(25, 106);
            this.PnlPasswordBackGrouond.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlPasswordBackGrouond.Name = "PnlPasswordBackGrouond";
            this.PnlPasswordBackGrouond.Size = new System.Drawing.Size(280, 36);
            this.PnlPasswordBackGrouond.TabIndex = 106;
            // 
            // TbPassword
            // 
            this.TbPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TbPassword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TbPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.TbPassword.Location = new System.Drawing.Point(43, 9);
            this.TbPassword.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.TbPassword.MaxLength = 50;
            this.TbPassword.Name = "TbPassword";
            this.TbPassword.PasswordChar = '*';
            this.TbPassword.Size = new System.Drawing.Size(233, 19);
            this.TbPassword.TabIndex = 2;
            this.TbPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPassword_KeyDown);
            // 
            // PbPassword
            // 
            this.PbPassword.Image = ((System.Drawing.Image)(resources.GetObject("PbPassword.Image")));
            this.PbPassword.Location = new System.Drawing.Point(6, 6);
            this.PbPassword.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PbPassword.Name = "PbPassword";
            this.PbPassword.Size = new System.Drawing.Size(24, 24);
            this.PbPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbPassword.TabIndex = 10;
            this.PbPassword.TabStop = false;
            // 
            // PnlAccountBackground
            // 
            this.PnlAccountBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 1F;
            this.PnlAccountBackground.BorderRenderStyle = tBorderRenderStyle5;
            this.PnlAccountBackground.Controls.Add(this.picDown2);
            this.PnlAccountBackground.Controls.Add(this.picDown1);
            this.PnlAccountBackground.Controls.Add(this.PbAccount);
            this.PnlAccountBackground.Controls.Add(this.txtAccount);
            this.PnlAccountBackground.Location = new System.Drawing.Point(25, 38);
            this.PnlAccountBackground.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlAccountBackground.Name = "PnlAccountBackground";
            this.PnlAccountBackground.Size = new System.Drawing.Size(280, 36);
            this.PnlAccountBackground.TabIndex = 105;
            // 
            // picDown2
            // 
            this.picDown2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.picDown2.Image = ((System.Drawing.Image)(resources.GetObject("picDown2.Image")));
            this.picDown2.Location = new System.Drawing.Point(260, 12);
            this.picDown2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.picDown2.Name = "picDown2";
            this.picDown2.Size = new System.Drawing.Size(10, 10);
            this.picDown2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDown2.TabIndex = 140;
            this.picDown2.TabStop = false;
            this.picDown2.Click += new System.EventHandler(this.picDown2_Click);
            // 
            // picDown1
            // 
            this.picDown1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.picDown1.Location = new System.Drawing.Point(256, 7);
            this.picDown1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.picDown1.Name = "picDown1";
            this.picDown1.Size = new System.Drawing.Size(19, 22);
            this.picDown1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDown1.TabIndex = 139;
            this.picDown1.TabStop = false;
            this.picDown1.Click += new System.EventHandler(this.picDown2_Click);
            // 
            // PbAccount
            // 
            this.PbAccount.Image = ((System.Drawing.Image)(resources.GetObject("PbAccount.Image")));
            this.PbAccount.Location = new System.Drawing.Point(6, 6);
            this.PbAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PbAccount.Name = "PbAccount";
            this.PbAccount.Size = new System.Drawing.Size(24, 24);
            this.PbAccount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbAccount.TabIndex = 8;
            this.PbAccount.TabStop = false;
            // 
            // txtAccount
            // 
            this.txtAccount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtAccount.Location = new System.Drawing.Point(45, 9);
            this.txtAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(232, 19);
            this.txtAccount.TabIndex = 138;
            this.txtAccount.Click += new System.EventHandler(this.txtAccount_Click);
            this.txtAccount.TextChanged += new System.EventHandler(this.txtAccount_TextChanged);
            this.txtAccount.Enter += new System.EventHandler(this.txtAccount_Enter);
            this.txtAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccount_KeyDown);
            this.txtAccount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAccount_KeyUp);
            // 
            // LlabForgetPassword
            // 
            this.LlabForgetPassword.AutoSize = true;
            this.LlabForgetPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LlabForgetPassword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LlabForgetPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.LlabForgetPassword.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.LlabForgetPassword.Location = new System.Drawing.Point(235, 165);
            this.LlabForgetPassword.Name = "LlabForgetPassword";
            this.LlabForgetPassword.Size = new System.Drawing.Size(65, 20);
            this.LlabForgetPassword.TabIndex = 5;
            this.LlabForgetPassword.TabStop = true;
            this.LlabForgetPassword.Text = "忘记密码";
            this.LlabForgetPassword.Visible = false;
            this.LlabForgetPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlabForgetPassword_LinkClicked);
            this.LlabForgetPassword.MouseEnter += new System.EventHandler(this.LlabForgetPassword_MouseEnter);
            this.LlabForgetPassword.MouseLeave += new System.EventHandler(this.LlabForgetPassword_MouseLeave);
            // 
            // PbLoggining
            // 
            this.PbLoggining.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PbLoggining.Image = ((System.Drawing.Image)(resources.GetObject("PbLoggining.Image")));
            this.PbLoggining.Location = new System.Drawing.Point(25, 249);
            this.PbLoggining.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PbLoggining.Name = "PbLoggining";
            this.PbLoggining.Size = new System.Drawing.Size(280, 17);
            this.PbLoggining.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PbLoggining.TabIndex = 104;
            this.PbLoggining.TabStop = false;
            this.PbLoggining.Visible = false;
            // 
            // lblLoginError
            // 
            this.lblLoginError.AutoSize = true;
            this.lblLoginError.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoginError.ForeColor = System.Drawing.Color.Red;
            this.lblLoginError.Location = new System.Drawing.Point(25, 256);
            this.lblLoginError.Name = "lblLoginError";
            this.lblLoginError.Size = new System.Drawing.Size(0, 16);
            this.lblLoginError.TabIndex = 21;
            this.lblLoginError.Visible = false;
            // 
            // BtnLogin
            // 
            this.BtnLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.BtnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLogin.FlatAppearance.BorderSize = 0;
            this.BtnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLogin.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnLogin.ForeColor = System.Drawing.Color.White;
            this.BtnLogin.Location = new System.Drawing.Point(25, 201);
            this.BtnLogin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.BtnLogin.Name = "BtnLogin";
            this.BtnLogin.Size = new System.Drawing.Size(280, 38);
            this.BtnLogin.TabIndex = 5;
            this.BtnLogin.Text = "登 录";
            this.BtnLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnLogin.UseVisualStyleBackColor = false;
            this.BtnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
            // 
            // CbAutoLogin
            // 
            this.CbAutoLogin.AutoSize = true;
            this.CbAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.CbAutoLogin.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CbAutoLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.CbAutoLogin.Location = new System.Drawing.Point(127, 165);
            this.CbAutoLogin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CbAutoLogin.Name = "CbAutoLogin";
            this.CbAutoLogin.Size = new System.Drawing.Size(84, 24);
            this.CbAutoLogin.TabIndex = 4;
            this.CbAutoLogin.Text = "自动登录";
            this.CbAutoLogin.UseVisualStyleBackColor = false;
            this.CbAutoLogin.Visible = false;
            this.CbAutoLogin.CheckedChanged += new System.EventHandler(this.CbAutoLogin_CheckedChanged);
            // 
            // CbRememberPassword
            // 
            this.CbRememberPassword.AutoSize = true;
            this.CbRememberPassword.BackColor = System.Drawing.Color.Transparent;
            this.CbRememberPassword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CbRememberPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.CbRememberPassword.Location = new System.Drawing.Point(25, 165);
            this.CbRememberPassword.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CbRememberPassword.Name = "CbRememberPassword";
            this.CbRememberPassword.Size = new System.Drawing.Size(84, 24);
            this.CbRememberPassword.TabIndex = 3;
            this.CbRememberPassword.Text = "记住密码";
            this.CbRememberPassword.UseVisualStyleBackColor = false;
            // 
            // pnlCALogin
            // 
            this.pnlCALogin.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle6.LineWidth = 1F;
            this.pnlCALogin.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlCALogin.Controls.Add(this.pnlNetError2);
            this.pnlCALogin.Controls.Add(this.lblAgreement);
            this.pnlCALogin.Controls.Add(this.label3);
            this.pnlCALogin.Controls.Add(this.lblCANormal);
            this.pnlCALogin.Controls.Add(this.lnklblDownLoad);
            this.pnlCALogin.Controls.Add(this.pnlCAPlatform);
            this.pnlCALogin.Controls.Add(this.lblCALoginError);
            this.pnlCALogin.Controls.Add(this.PnlCAAccountBackground);
            this.pnlCALogin.Controls.Add(this.PbCALoggining);
            this.pnlCALogin.Controls.Add(this.BtnCALogin);
            this.pnlCALogin.Controls.Add(this.lblCANote);
            this.pnlCALogin.Location = new System.Drawing.Point(0, 214);
            this.pnlCALogin.Margin = new System.Windows.Forms.Padding(1);
            this.pnlCALogin.Name = "pnlCALogin";
            this.pnlCALogin.Size = new System.Drawing.Size(256, 153);
            this.pnlCALogin.TabIndex = 108;
            // 
            // pnlNetError2
            // 
            this.pnlNetError2.Controls.Add(this.label10);
            this.pnlNetError2.Controls.Add(this.label11);
            this.pnlNetError2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlNetError2.Location = new System.Drawing.Point(3, 176);
            this.pnlNetError2.Name = "pnlNetError2";
            this.pnlNetError2.Size = new System.Drawing.Size(323, 30);
            this.pnlNetError2.TabIndex = 135;
            this.pnlNetError2.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.label10.Location = new System.Drawing.Point(203, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 20);
            this.label10.TabIndex = 1;
            this.label10.Text = "查看解决方案";
            this.label10.Click += new System.EventHandler(this.labNetSolution_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Cursor = System.Windows.Forms.Cursors.Default;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.label11.Location = new System.Drawing.Point(20, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(135, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "网络数据连接异常！";
            // 
            // lblAgreement
            // 
            this.lblAgreement.AutoSize = true;
            this.lblAgreement.BackColor = System.Drawing.Color.Transparent;
            this.lblAgreement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAgreement.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgreement.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAgreement.Location = new System.Drawing.Point(157, 285);
            this.lblAgreement.Name = "lblAgreement";
            this.lblAgreement.Size = new System.Drawing.Size(93, 20);
            this.lblAgreement.TabIndex = 128;
            this.lblAgreement.Text = "《服务协议》";
            this.lblAgreement.Visible = false;
            this.lblAgreement.Click += new System.EventHandler(this.lblAgreement_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label3.Location = new System.Drawing.Point(77, 285);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 127;
            this.label3.Text = "登录即同意";
            this.label3.Visible = false;
            // 
            // lblCANormal
            // 
            this.lblCANormal.BackColor = System.Drawing.Color.Transparent;
            this.lblCANormal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblCANormal.Location = new System.Drawing.Point(25, 25);
            this.lblCANormal.Name = "lblCANormal";
            this.lblCANormal.Size = new System.Drawing.Size(280, 40);
            this.lblCANormal.TabIndex = 126;
            this.lblCANormal.Text = "您可以使用CA证书登录本系统，请插入CA Key，点击登录进入";
            // 
            // lnklblDownLoad
            // 
            this.lnklblDownLoad.AutoSize = true;
            this.lnklblDownLoad.BackColor = System.Drawing.Color.Transparent;
            this.lnklblDownLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnklblDownLoad.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lnklblDownLoad.ForeColor = System.Drawing.Color.Blue;
            this.lnklblDownLoad.Location = new System.Drawing.Point(75, 249);
            this.lnklblDownLoad.Name = "lnklblDownLoad";
            this.lnklblDownLoad.Size = new System.Drawing.Size(37, 20);
            this.lnklblDownLoad.TabIndex = 125;
            this.lnklblDownLoad.TabStop = true;
            this.lnklblDownLoad.Text = "这里";
            this.lnklblDownLoad.Click += new System.EventHandler(this.lnklblDownLoad_Click);
            // 
            // pnlCAPlatform
            // 
            this.pnlCAPlatform.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle7.LineWidth = 1F;
            this.pnlCAPlatform.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlCAPlatform.Controls.Add(this.cbCAForum);
            this.pnlCAPlatform.Controls.Add(this.pbCAPlatform);
            this.pnlCAPlatform.Location = new System.Drawing.Point(25, 28);
            this.pnlCAPlatform.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlCAPlatform.Name = "pnlCAPlatform";
            this.pnlCAPlatform.Size = new System.Drawing.Size(280, 36);
            this.pnlCAPlatform.TabIndex = 124;
            this.pnlCAPlatform.Visible = false;
            // 
            // cbCAForum
            // 
            this.cbCAForum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCAForum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCAForum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbCAForum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cbCAForum.FormattingEnabled = true;
            this.cbCAForum.ItemHeight = 20;
            this.cbCAForum.Location = new System.Drawing.Point(38, 4);
            this.cbCAForum.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbCAForum.MaxLength = 15;
            this.cbCAForum.Name = "cbCAForum";
            this.cbCAForum.Size = new System.Drawing.Size(239, 28);
            this.cbCAForum.TabIndex = 1;
            this.cbCAForum.SelectedIndexChanged += new System.EventHandler(this.cbCAForum_SelectedIndexChanged);
            // 
            // pbCAPlatform
            // 
            this.pbCAPlatform.Image = ((System.Drawing.Image)(resources.GetObject("pbCAPlatform.Image")));
            this.pbCAPlatform.Location = new System.Drawing.Point(6, 6);
            this.pbCAPlatform.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pbCAPlatform.Name = "pbCAPlatform";
            this.pbCAPlatform.Size = new System.Drawing.Size(24, 24);
            this.pbCAPlatform.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCAPlatform.TabIndex = 8;
            this.pbCAPlatform.TabStop = false;
            // 
            // lblCALoginError
            // 
            this.lblCALoginError.AutoSize = true;
            this.lblCALoginError.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCALoginError.ForeColor = System.Drawing.Color.Red;
            this.lblCALoginError.Location = new System.Drawing.Point(25, 167);
            this.lblCALoginError.Name = "lblCALoginError";
            this.lblCALoginError.Size = new System.Drawing.Size(0, 16);
            this.lblCALoginError.TabIndex = 123;
            this.lblCALoginError.Visible = false;
            // 
            // PnlCAAccountBackground
            // 
            this.PnlCAAccountBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle8.LineWidth = 1F;
            this.PnlCAAccountBackground.BorderRenderStyle = tBorderRenderStyle8;
            this.PnlCAAccountBackground.Controls.Add(this.cbCAType);
            this.PnlCAAccountBackground.Controls.Add(this.PbCAAccount);
            this.PnlCAAccountBackground.Location = new System.Drawing.Point(25, 75);
            this.PnlCAAccountBackground.Name = "PnlCAAccountBackground";
            this.PnlCAAccountBackground.Size = new System.Drawing.Size(280, 36);
            this.PnlCAAccountBackground.TabIndex = 114;
            // 
            // cbCAType
            // 
            this.cbCAType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCAType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCAType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbCAType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cbCAType.FormattingEnabled = true;
            this.cbCAType.ItemHeight = 20;
            this.cbCAType.Location = new System.Drawing.Point(37, 4);
            this.cbCAType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbCAType.MaxLength = 15;
            this.cbCAType.Name = "cbCAType";
            this.cbCAType.Size = new System.Drawing.Size(240, 28);
            this.cbCAType.TabIndex = 9;
            // 
            // PbCAAccount
            // 
            this.PbCAAccount.Image = ((System.Drawing.Image)(resources.GetObject("PbCAAccount.Image")));
            this.PbCAAccount.Location = new System.Drawing.Point(4, 6);
            this.PbCAAccount.Name = "PbCAAccount";
            this.PbCAAccount.Size = new System.Drawing.Size(24, 24);
            this.PbCAAccount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbCAAccount.TabIndex = 8;
            this.PbCAAccount.TabStop = false;
            // 
            // PbCALoggining
            // 
            this.PbCALoggining.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PbCALoggining.Image = ((System.Drawing.Image)(resources.GetObject("PbCALoggining.Image")));
            this.PbCALoggining.Location = new System.Drawing.Point(25, 167);
            this.PbCALoggining.Name = "PbCALoggining";
            this.PbCALoggining.Size = new System.Drawing.Size(280, 17);
            this.PbCALoggining.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PbCALoggining.TabIndex = 113;
            this.PbCALoggining.TabStop = false;
            this.PbCALoggining.Visible = false;
            // 
            // BtnCALogin
            // 
            this.BtnCALogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.BtnCALogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCALogin.FlatAppearance.BorderSize = 0;
            this.BtnCALogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCALogin.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCALogin.ForeColor = System.Drawing.Color.White;
            this.BtnCALogin.Location = new System.Drawing.Point(25, 121);
            this.BtnCALogin.Name = "BtnCALogin";
            this.BtnCALogin.Size = new System.Drawing.Size(280, 36);
            this.BtnCALogin.TabIndex = 109;
            this.BtnCALogin.Text = "登 录";
            this.BtnCALogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnCALogin.UseVisualStyleBackColor = false;
            this.BtnCALogin.Click += new System.EventHandler(this.BtnCALogin_Click);
            // 
            // lblCANote
            // 
            this.lblCANote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblCANote.Location = new System.Drawing.Point(21, 209);
            this.lblCANote.Name = "lblCANote";
            this.lblCANote.Size = new System.Drawing.Size(283, 68);
            this.lblCANote.TabIndex = 116;
            this.lblCANote.Text = "请注意：\r\n若您的电脑尚未安装USBKey驱动程序，请点击              下载。";
            // 
            // pnlQRCode
            // 
            this.pnlQRCode.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle9.LineWidth = 1F;
            this.pnlQRCode.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlQRCode.Controls.Add(this.pnlScaned);
            this.pnlQRCode.Controls.Add(this.label12);
            this.pnlQRCode.Controls.Add(this.label13);
            this.pnlQRCode.Controls.Add(this.lblSweepApp);
            this.pnlQRCode.Controls.Add(this.picScaned);
            this.pnlQRCode.Controls.Add(this.picLoading);
            this.pnlQRCode.Controls.Add(this.pnlNetError1);
            this.pnlQRCode.Controls.Add(this.pnlSX);
            this.pnlQRCode.Controls.Add(this.picQRCode);
            this.pnlQRCode.Controls.Add(this.label1);
            this.pnlQRCode.Controls.Add(this.label2);
            this.pnlQRCode.Location = new System.Drawing.Point(0, 47);
            this.pnlQRCode.Margin = new System.Windows.Forms.Padding(1);
            this.pnlQRCode.Name = "pnlQRCode";
            this.pnlQRCode.Size = new System.Drawing.Size(330, 320);
            this.pnlQRCode.TabIndex = 109;
            this.pnlQRCode.Visible = false;
            // 
            // pnlScaned
            // 
            this.pnlScaned.Controls.Add(this.label14);
            this.pnlScaned.Controls.Add(this.lblScaned);
            this.pnlScaned.Location = new System.Drawing.Point(3, 244);
            this.pnlScaned.Name = "pnlScaned";
            this.pnlScaned.Size = new System.Drawing.Size(324, 71);
            this.pnlScaned.TabIndex = 138;
            this.pnlScaned.Visible = false;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label14.AutoEllipsis = true;
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.DimGray;
            this.label14.Location = new System.Drawing.Point(36, 44);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(247, 19);
            this.label14.TabIndex = 100;
            this.label14.Text = "请在手机上根据提示，继续完成操作！";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScaned
            // 
            this.lblScaned.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblScaned.AutoEllipsis = true;
            this.lblScaned.AutoSize = true;
            this.lblScaned.BackColor = System.Drawing.Color.Transparent;
            this.lblScaned.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblScaned.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.lblScaned.Location = new System.Drawing.Point(123, 6);
            this.lblScaned.Name = "lblScaned";
            this.lblScaned.Size = new System.Drawing.Size(90, 22);
            this.lblScaned.TabIndex = 100;
            this.lblScaned.Text = "扫码成功！";
            this.lblScaned.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label12.AutoEllipsis = true;
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(51, 252);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 20);
            this.label12.TabIndex = 137;
            this.label12.Text = "打开";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label13.AutoEllipsis = true;
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(192, 252);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 20);
            this.label13.TabIndex = 135;
            this.label13.Text = "扫描二维码";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSweepApp
            // 
            this.lblSweepApp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSweepApp.AutoEllipsis = true;
            this.lblSweepApp.AutoSize = true;
            this.lblSweepApp.BackColor = System.Drawing.Color.Transparent;
            this.lblSweepApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSweepApp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSweepApp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblSweepApp.Location = new System.Drawing.Point(84, 252);
            this.lblSweepApp.Name = "lblSweepApp";
            this.lblSweepApp.Size = new System.Drawing.Size(93, 20);
            this.lblSweepApp.TabIndex = 136;
            this.lblSweepApp.Text = "中招互连App";
            this.lblSweepApp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSweepApp.Click += new System.EventHandler(this.lblSweepApp_Click);
            // 
            // picScaned
            // 
            this.picScaned.BackColor = System.Drawing.Color.Transparent;
            this.picScaned.Image = global::WELRITEC.Membership.Properties.Resources.成功;
            this.picScaned.Location = new System.Drawing.Point(47, 13);
            this.picScaned.Name = "picScaned";
            this.picScaned.Size = new System.Drawing.Size(232, 231);
            this.picScaned.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picScaned.TabIndex = 131;
            this.picScaned.TabStop = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(148, 126);
            this.picLoading.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.TabIndex = 133;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlNetError1
            // 
            this.pnlNetError1.Controls.Add(this.labNetSolution);
            this.pnlNetError1.Controls.Add(this.labNetError);
            this.pnlNetError1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlNetError1.Location = new System.Drawing.Point(3, 254);
            this.pnlNetError1.Name = "pnlNetError1";
            this.pnlNetError1.Size = new System.Drawing.Size(323, 30);
            this.pnlNetError1.TabIndex = 133;
            this.pnlNetError1.Visible = false;
            // 
            // labNetSolution
            // 
            this.labNetSolution.AutoSize = true;
            this.labNetSolution.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labNetSolution.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.labNetSolution.Location = new System.Drawing.Point(186, 5);
            this.labNetSolution.Name = "labNetSolution";
            this.labNetSolution.Size = new System.Drawing.Size(93, 20);
            this.labNetSolution.TabIndex = 1;
            this.labNetSolution.Text = "查看解决方案";
            this.labNetSolution.Click += new System.EventHandler(this.labNetSolution_Click);
            // 
            // labNetError
            // 
            this.labNetError.AutoSize = true;
            this.labNetError.Cursor = System.Windows.Forms.Cursors.Default;
            this.labNetError.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labNetError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.labNetError.Location = new System.Drawing.Point(40, 5);
            this.labNetError.Name = "labNetError";
            this.labNetError.Size = new System.Drawing.Size(135, 20);
            this.labNetError.TabIndex = 0;
            this.labNetError.Text = "网络数据连接异常！";
            // 
            // pnlSX
            // 
            this.pnlSX.BackgroundImage = global::WELRITEC.Membership.Properties.Resources.sx2;
            this.pnlSX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSX.Controls.Add(this.lblSX);
            this.pnlSX.Controls.Add(this.btnSX);
            this.pnlSX.Location = new System.Drawing.Point(47, 14);
            this.pnlSX.Name = "pnlSX";
            this.pnlSX.Size = new System.Drawing.Size(230, 230);
            this.pnlSX.TabIndex = 0;
            // 
            // lblSX
            // 
            this.lblSX.AutoEllipsis = true;
            this.lblSX.BackColor = System.Drawing.Color.Transparent;
            this.lblSX.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSX.ForeColor = System.Drawing.Color.White;
            this.lblSX.Location = new System.Drawing.Point(33, 56);
            this.lblSX.Name = "lblSX";
            this.lblSX.Size = new System.Drawing.Size(176, 50);
            this.lblSX.TabIndex = 129;
            this.lblSX.Text = "二维码已失效";
            this.lblSX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSX
            // 
            this.btnSX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.btnSX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSX.FlatAppearance.BorderSize = 0;
            this.btnSX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSX.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSX.ForeColor = System.Drawing.Color.White;
            this.btnSX.Location = new System.Drawing.Point(79, 113);
            this.btnSX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSX.Name = "btnSX";
            this.btnSX.Size = new System.Drawing.Size(70, 32);
            this.btnSX.TabIndex = 130;
            this.btnSX.Text = "刷新";
            this.btnSX.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSX.UseVisualStyleBackColor = false;
            this.btnSX.Click += new System.EventHandler(this.btnSX_Click);
            // 
            // picQRCode
            // 
            this.picQRCode.Location = new System.Drawing.Point(47, 13);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(230, 230);
            this.picQRCode.TabIndex = 127;
            this.picQRCode.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label1.Location = new System.Drawing.Point(25, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 1);
            this.label1.TabIndex = 126;
            this.label1.Text = "\r\n";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(25, 172);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 16);
            this.label2.TabIndex = 123;
            this.label2.Visible = false;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle10.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(330, 1);
            this.panelEx2.TabIndex = 124;
            // 
            // timerSX
            // 
            this.timerSX.Interval = 180000;
            this.timerSX.Tick += new System.EventHandler(this.timerSX_Tick);
            // 
            // timerLoginOvertime
            // 
            this.timerLoginOvertime.Interval = 180000;
            this.timerLoginOvertime.Tick += new System.EventHandler(this.timerLoginOvertime_Tick);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.Controls.Add(this.panelEx3);
            this.panelTop.Controls.Add(this.pnlBlueLine);
            this.panelTop.Controls.Add(this.lblUserNameLoginNavi);
            this.panelTop.Controls.Add(this.lblCALoginNavi);
            this.panelTop.Controls.Add(this.lblQRCodeLoginNavi);
            this.panelTop.Controls.Add(this.panelEx1);
            this.panelTop.Controls.Add(this.panelEx2);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(330, 49);
            this.panelTop.TabIndex = 110;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle11.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.Location = new System.Drawing.Point(329, 1);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1, 48);
            this.panelEx3.TabIndex = 133;
            // 
            // pnlBlueLine
            // 
            this.pnlBlueLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.pnlBlueLine.Location = new System.Drawing.Point(37, 47);
            this.pnlBlueLine.Name = "pnlBlueLine";
            this.pnlBlueLine.Size = new System.Drawing.Size(60, 2);
            this.pnlBlueLine.TabIndex = 131;
            // 
            // lblUserNameLoginNavi
            // 
            this.lblUserNameLoginNavi.BackColor = System.Drawing.Color.Transparent;
            this.lblUserNameLoginNavi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUserNameLoginNavi.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUserNameLoginNavi.ForeColor = System.Drawing.Color.DimGray;
            this.lblUserNameLoginNavi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUserNameLoginNavi.Location = new System.Drawing.Point(216, 8);
            this.lblUserNameLoginNavi.Name = "lblUserNameLoginNavi";
            this.lblUserNameLoginNavi.Size = new System.Drawing.Size(84, 36);
            this.lblUserNameLoginNavi.TabIndex = 113;
            this.lblUserNameLoginNavi.Text = "用户名登录";
            this.lblUserNameLoginNavi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUserNameLoginNavi.Click += new System.EventHandler(this.pnlPWDLoginNavi_Click);
            // 
            // lblCALoginNavi
            // 
            this.lblCALoginNavi.BackColor = System.Drawing.Color.Transparent;
            this.lblCALoginNavi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCALoginNavi.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCALoginNavi.ForeColor = System.Drawing.Color.DimGray;
            this.lblCALoginNavi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCALoginNavi.Location = new System.Drawing.Point(131, 8);
            this.lblCALoginNavi.Name = "lblCALoginNavi";
            this.lblCALoginNavi.Size = new System.Drawing.Size(60, 36);
            this.lblCALoginNavi.TabIndex = 113;
            this.lblCALoginNavi.Text = "CA登录";
            this.lblCALoginNavi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCALoginNavi.Click += new System.EventHandler(this.pnlCALoginNavi_Click);
            // 
            // lblQRCodeLoginNavi
            // 
            this.lblQRCodeLoginNavi.BackColor = System.Drawing.Color.Transparent;
            this.lblQRCodeLoginNavi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQRCodeLoginNavi.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblQRCodeLoginNavi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.lblQRCodeLoginNavi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblQRCodeLoginNavi.Location = new System.Drawing.Point(23, 8);
            this.lblQRCodeLoginNavi.Name = "lblQRCodeLoginNavi";
            this.lblQRCodeLoginNavi.Size = new System.Drawing.Size(92, 36);
            this.lblQRCodeLoginNavi.TabIndex = 112;
            this.lblQRCodeLoginNavi.Text = "扫码登录";
            this.lblQRCodeLoginNavi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQRCodeLoginNavi.Click += new System.EventHandler(this.pnlScanLoginNavi_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle12.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx1.Location = new System.Drawing.Point(0, 1);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1, 48);
            this.panelEx1.TabIndex = 132;
            // 
            // CtrLogin_V3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlQRCode);
            this.Controls.Add(this.pnlCALogin);
            this.Controls.Add(this.pnlLogin);
            this.Controls.Add(this.panelTop);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "CtrLogin_V3";
            this.Size = new System.Drawing.Size(330, 367);
            this.Load += new System.EventHandler(this.CtrLogin_Load);
            this.pnlLogin.ResumeLayout(false);
            this.pnlLogin.PerformLayout();
            this.pnlltb.ResumeLayout(false);
            this.pnlNetError3.ResumeLayout(false);
            this.pnlNetError3.PerformLayout();
            this.pnlPlatform.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPlatform)).EndInit();
            this.PnlPasswordBackGrouond.ResumeLayout(false);
            this.PnlPasswordBackGrouond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbPassword)).EndInit();
            this.PnlAccountBackground.ResumeLayout(false);
            this.PnlAccountBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbLoggining)).EndInit();
            this.pnlCALogin.ResumeLayout(false);
            this.pnlCALogin.PerformLayout();
            this.pnlNetError2.ResumeLayout(false);
            this.pnlNetError2.PerformLayout();
            this.pnlCAPlatform.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCAPlatform)).EndInit();
            this.PnlCAAccountBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbCAAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbCALoggining)).EndInit();
            this.pnlQRCode.ResumeLayout(false);
            this.pnlQRCode.PerformLayout();
            this.pnlScaned.ResumeLayout(false);
            this.pnlScaned.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScaned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlNetError1.ResumeLayout(false);
            this.pnlNetError1.PerformLayout();
            this.pnlSX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
