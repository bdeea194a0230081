namespace WELRITEC.Membership
{
    partial class FrmLoginToGALVOBEX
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoginToGALVOBEX));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.PanLogin = new Comm.Controls.VCL.PanelEx();
            this.pnlExLogin = new Comm.Controls.VCL.PanelEx();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlExQRCode = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblCA = new System.Windows.Forms.Label();
            this.pnlExBottomCA = new Comm.Controls.VCL.PanelEx();
            this.pnlSX = new System.Windows.Forms.Panel();
            this.picScaned = new System.Windows.Forms.PictureBox();
            this.lblSX = new System.Windows.Forms.Label();
            this.btnSX = new System.Windows.Forms.Button();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlExAccount = new Comm.Controls.VCL.PanelEx();
            this.pnlPlatform = new Comm.Controls.VCL.PanelEx();
            this.cbForum = new System.Windows.Forms.ComboBox();
            this.pbPlatform = new System.Windows.Forms.PictureBox();
            this.PnlPasswordBackGrouond = new Comm.Controls.VCL.PanelEx();
            this.TbPassword = new System.Windows.Forms.TextBox();
            this.PbPassword = new System.Windows.Forms.PictureBox();
            this.PnlAccountBackground = new Comm.Controls.VCL.PanelEx();
            this.CbAccount = new System.Windows.Forms.ComboBox();
            this.PbAccount = new System.Windows.Forms.PictureBox();
            this.labForgetPassword = new System.Windows.Forms.LinkLabel();
            this.PbLoggining = new System.Windows.Forms.PictureBox();
            this.lblLoginError = new System.Windows.Forms.Label();
            this.BtnLogin = new System.Windows.Forms.Button();
            this.CbAutoLogin = new System.Windows.Forms.CheckBox();
            this.CbRememberPassword = new System.Windows.Forms.CheckBox();
            this.pnlExCA = new Comm.Controls.VCL.PanelEx();
            this.lblCALoginError = new System.Windows.Forms.Label();
            this.lblCANormal = new System.Windows.Forms.Label();
            this.PnlCAAccountBackground = new Comm.Controls.VCL.PanelEx();
            this.cbCAType = new System.Windows.Forms.ComboBox();
            this.PbCAAccount = new System.Windows.Forms.PictureBox();
            this.PbCALoggining = new System.Windows.Forms.PictureBox();
            this.BtnCALogin = new System.Windows.Forms.Button();
            this.pnlCAPlatform = new Comm.Controls.VCL.PanelEx();
            this.cbCAForum = new System.Windows.Forms.ComboBox();
            this.pbCAPlatform = new System.Windows.Forms.PictureBox();
            this.pnlExHeader = new Comm.Controls.VCL.PanelEx();
            this.pnlExCALogin = new Comm.Controls.VCL.PanelEx();
            this.lblQRCode = new System.Windows.Forms.Label();
            this.pnlExBottomQRCode = new Comm.Controls.VCL.PanelEx();
            this.pnlExLibraryHeader = new Comm.Controls.VCL.PanelEx();
            this.lblAccount = new System.Windows.Forms.Label();
            this.pnlExBottomAccount = new Comm.Controls.VCL.PanelEx();
            this.pnlPic1 = new Comm.Controls.VCL.PanelEx();
            this.timerSX = new System.Windows.Forms.Timer(this.components);
            this.timerLoginOvertime = new System.Windows.Forms.Timer(this.components);
            this.PanLogin.SuspendLayout();
            this.pnlExLogin.SuspendLayout();
            this.pnlExQRCode.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlSX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScaned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.pnlExAccount.SuspendLayout();
            this.pnlPlatform.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlatform)).BeginInit();
            this.PnlPasswordBackGrouond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbPassword)).BeginInit();
            this.PnlAccountBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbLoggining)).BeginInit();
            this.pnlExCA.SuspendLayout();
            this.PnlCAAccountBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbCAAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbCALoggining)).BeginInit();
            this.pnlCAPlatform.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCAPlatform)).BeginInit();
            this.pnlExHeader.SuspendLayout();
            this.pnlExCALogin.SuspendLayout();
            this.pnlExLibraryHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanLogin
            // 
            this.PanLogin.BackColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.PanLogin.BorderRenderStyle = tBorderRenderStyle1;
            this.PanLogin.Controls.Add(this.pnlExLogin);
            this.PanLogin.Controls.Add(this.pnlPic1);
            this.PanLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanLogin.Location = new System.Drawing.Point(0, 0);
            this.PanLogin.Name = "PanLogin";
            this.PanLogin.Size = new System.Drawing.Size(848, 491);
            this.PanLogin.TabIndex = 1;
            // 
            // pnlExLogin
            // 
            this.pnlExLogin.BackColor = System.Drawing.Color.White;
            this.pnlExLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            this.pnlExLogin.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlExLogin.Controls.Add(this.btnClose);
            this.pnlExLogin.Controls.Add(this.pnlExQRCode);
            this.pnlExLogin.Controls.Add(this.pnlExAccount);
            this.pnlExLogin.Controls.Add(this.pnlExCA);
            this.pnlExLogin.Controls.Add(this.pnlExHeader);
            this.pnlExLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExLogin.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlExLogin.Location = new System.Drawing.Point(340, 0);
            this.pnlExLogin.Name = "pnlExLogin";
            this.pnlExLogin.Size = new System.Drawing.Size(508, 491);
            this.pnlExLogin.TabIndex = 13;
            this.pnlExLogin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlExLogin_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImage = global::WELRITEC.Membership.Properties.Resources.login_close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(468, -1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(39, 20);
            this.btnClose.TabIndex = 7;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlExQRCode
            // 
            this.pnlExQRCode.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlExQRCode.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlExQRCode.Controls.Add(this.panelEx1);
            this.pnlExQRCode.Controls.Add(this.pnlSX);
            this.pnlExQRCode.Controls.Add(this.picQRCode);
            this.pnlExQRCode.Controls.Add(this.lblLoading);
            this.pnlExQRCode.Location = new System.Drawing.Point(24, 94);
            this.pnlExQRCode.Name = "pnlExQRCode";
            this.pnlExQRCode.Size = new System.Drawing.Size(465, 384);
            this.pnlExQRCode.TabIndex = 13;
            this.pnlExQRCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlExLogin_MouseDown);
            // 
            // panelEx1
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx1.Controls.Add(this.lblCA);
            this.panelEx1.Controls.Add(this.pnlExBottomCA);
            this.panelEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelEx1.Location = new System.Drawing.Point(329, 31);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(155, 47);
            this.panelEx1.TabIndex = 4;
            this.panelEx1.Visible = false;
            // 
            // lblCA
            // 
            this.lblCA.AutoSize = true;
            this.lblCA.BackColor = System.Drawing.Color.Transparent;
            this.lblCA.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCA.ForeColor = System.Drawing.Color.Black;
            this.lblCA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCA.Location = new System.Drawing.Point(38, 10);
            this.lblCA.Name = "lblCA";
            this.lblCA.Size = new System.Drawing.Size(79, 27);
            this.lblCA.TabIndex = 8;
            this.lblCA.Text = "CA登录";
            this.lblCA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCA.Click += new System.EventHandler(this.LblCA_Click);
            // 
            // pnlExBottomCA
            // 
            this.pnlExBottomCA.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlExBottomCA.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlExBottomCA.Location = new System.Drawing.Point(47, 45);
            this.pnlExBottomCA.Name = "pnlExBottomCA";
            this.pnlExBottomCA.Size = new System.Drawing.Size(50, 3);
            this.pnlExBottomCA.TabIndex = 1;
            // 
            // pnlSX
            // 
            this.pnlSX.BackgroundImage = global::WELRITEC.Membership.Properties.Resources.sx2;
            this.pnlSX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlSX.Controls.Add(this.picScaned);
            this.pnlSX.Controls.Add(this.lblSX);
            this.pnlSX.Controls.Add(this.btnSX);
            this.pnlSX.Location = new System.Drawing.Point(8, 14);
            this.pnlSX.Name = "pnlSX";
            this.pnlSX.Size = new System.Drawing.Size(180, 180);
            this.pnlSX.TabIndex = 130;
            this.pnlSX.Visible = false;
            // 
            // picScaned
            // 
            this.picScaned.BackColor = System.Drawing.Color.Transparent;
            this.picScaned.Image = global::WELRITEC.Membership.Properties.Resources.finishL;
            this.picScaned.Location = new System.Drawing.Point(59, 58);
            this.picScaned.Name = "picScaned";
            this.picScaned.Size = new System.Drawing.Size(62, 65);
            this.picScaned.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picScaned.TabIndex = 131;
            this.picScaned.TabStop = false;
            // 
            // lblSX
            // 
            this.lblSX.AutoEllipsis = true;
            this.lblSX.BackColor = System.Drawing.Color.Transparent;
            this.lblSX.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSX.ForeColor = System.Drawing.Color.White;
            this.lblSX.Location = new System.Drawing.Point(2, 30);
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
            this.btnSX.Location = new System.Drawing.Point(55, 85);
            this.btnSX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSX.Name = "btnSX";
            this.btnSX.Size = new System.Drawing.Size(70, 32);
            this.btnSX.TabIndex = 130;
            this.btnSX.Text = "刷新";
            this.btnSX.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSX.UseVisualStyleBackColor = false;
            this.btnSX.Click += new System.EventHandler(this.BtnSX_Click);
            // 
            // picQRCode
            // 
            this.picQRCode.Location = new System.Drawing.Point(142, 57);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(180, 180);
            this.picQRCode.TabIndex = 129;
            this.picQRCode.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblLoading.Location = new System.Drawing.Point(65, 247);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(334, 21);
            this.lblLoading.TabIndex = 128;
            this.lblLoading.Text = "已扫描，正在登录...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlExAccount
            // 
            this.pnlExAccount.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlExAccount.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlExAccount.Controls.Add(this.pnlPlatform);
            this.pnlExAccount.Controls.Add(this.PnlPasswordBackGrouond);
            this.pnlExAccount.Controls.Add(this.PnlAccountBackground);
            this.pnlExAccount.Controls.Add(this.labForgetPassword);
            this.pnlExAccount.Controls.Add(this.PbLoggining);
            this.pnlExAccount.Controls.Add(this.lblLoginError);
            this.pnlExAccount.Controls.Add(this.BtnLogin);
            this.pnlExAccount.Controls.Add(this.CbAutoLogin);
            this.pnlExAccount.Controls.Add(this.CbRememberPassword);
            this.pnlExAccount.Location = new System.Drawing.Point(24, 94);
            this.pnlExAccount.Name = "pnlExAccount";
            this.pnlExAccount.Size = new System.Drawing.Size(465, 384);
            this.pnlExAccount.TabIndex = 14;
            this.pnlExAccount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlExLogin_MouseDown);
            // 
            // pnlPlatform
            // 
            this.pnlPlatform.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle7.LineWidth = 1F;
            this.pnlPlatform.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlPlatform.Controls.Add(this.cbForum);
            this.pnlPlatform.Controls.Add(this.pbPlatform);
            this.pnlPlatform.Location = new System.Drawing.Point(92, 30);
            this.pnlPlatform.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlPlatform.Name = "pnlPlatform";
            this.pnlPlatform.Size = new System.Drawing.Size(280, 36);
            this.pnlPlatform.TabIndex = 130;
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
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle8.LineWidth = 1F;
            this.PnlPasswordBackGrouond.BorderRenderStyle = tBorderRenderStyle8;
            this.PnlPasswordBackGrouond.Controls.Add(this.TbPassword);
            this.PnlPasswordBackGrouond.Controls.Add(this.PbPassword);
            this.PnlPasswordBackGrouond.Location = new System.Drawing.Point(92, 122);
            this.PnlPasswordBackGrouond.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlPasswordBackGrouond.Name = "PnlPasswordBackGrouond";
            this.PnlPasswordBackGrouond.Size = new System.Drawing.Size(280, 36);
            this.PnlPasswordBackGrouond.TabIndex = 129;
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
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle9.LineWidth = 1F;
            this.PnlAccountBackground.BorderRenderStyle = tBorderRenderStyle9;
            this.PnlAccountBackground.Controls.Add(this.CbAccount);
            this.PnlAccountBackground.Controls.Add(this.PbAccount);
            this.PnlAccountBackground.Location = new System.Drawing.Point(92, 76);
            this.PnlAccountBackground.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlAccountBackground.Name = "PnlAccountBackground";
            this.PnlAccountBackground.Size = new System.Drawing.Size(280, 36);
            this.PnlAccountBackground.TabIndex = 128;
            // 
            // CbAccount
            // 
            this.CbAccount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.CbAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbAccount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CbAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.CbAccount.FormattingEnabled = true;
            this.CbAccount.ItemHeight = 20;
            this.CbAccount.Location = new System.Drawing.Point(40, 4);
            this.CbAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CbAccount.Name = "CbAccount";
            this.CbAccount.Size = new System.Drawing.Size(237, 26);
            this.CbAccount.TabIndex = 1;
            this.CbAccount.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CbAccount_DrawItem);
            this.CbAccount.SelectedIndexChanged += new System.EventHandler(this.CbAccount_SelectedIndexChanged);
            this.CbAccount.DropDownClosed += new System.EventHandler(this.CbAccount_DropDownClosed);
            this.CbAccount.SelectedValueChanged += new System.EventHandler(this.CbAccount_SelectedValueChanged);
            this.CbAccount.TextChanged += new System.EventHandler(this.CbAccount_TextChanged);
            this.CbAccount.Enter += new System.EventHandler(this.CbAccount_Enter);
            this.CbAccount.Leave += new System.EventHandler(this.CbAccount_Leave);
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
            // labForgetPassword
            // 
            this.labForgetPassword.AutoSize = true;
            this.labForgetPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labForgetPassword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labForgetPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.labForgetPassword.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.labForgetPassword.Location = new System.Drawing.Point(302, 168);
            this.labForgetPassword.Name = "labForgetPassword";
            this.labForgetPassword.Size = new System.Drawing.Size(65, 20);
            this.labForgetPassword.TabIndex = 121;
            this.labForgetPassword.TabStop = true;
            this.labForgetPassword.Text = "忘记密码";
            this.labForgetPassword.Visible = false;
            // 
            // PbLoggining
            // 
            this.PbLoggining.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PbLoggining.Image = ((System.Drawing.Image)(resources.GetObject("PbLoggining.Image")));
            this.PbLoggining.Location = new System.Drawing.Point(92, 250);
            this.PbLoggining.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PbLoggining.Name = "PbLoggining";
            this.PbLoggining.Size = new System.Drawing.Size(280, 17);
            this.PbLoggining.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PbLoggining.TabIndex = 127;
            this.PbLoggining.TabStop = false;
            this.PbLoggining.Visible = false;
            // 
            // lblLoginError
            // 
            this.lblLoginError.AutoSize = true;
            this.lblLoginError.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoginError.ForeColor = System.Drawing.Color.Red;
            this.lblLoginError.Location = new System.Drawing.Point(93, 273);
            this.lblLoginError.Name = "lblLoginError";
            this.lblLoginError.Size = new System.Drawing.Size(107, 16);
            this.lblLoginError.TabIndex = 126;
            this.lblLoginError.Text = "请输入用户名和密码";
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
            this.BtnLogin.Location = new System.Drawing.Point(92, 202);
            this.BtnLogin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.BtnLogin.Name = "BtnLogin";
            this.BtnLogin.Size = new System.Drawing.Size(280, 38);
            this.BtnLogin.TabIndex = 122;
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
            this.CbAutoLogin.Location = new System.Drawing.Point(194, 168);
            this.CbAutoLogin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CbAutoLogin.Name = "CbAutoLogin";
            this.CbAutoLogin.Size = new System.Drawing.Size(84, 24);
            this.CbAutoLogin.TabIndex = 120;
            this.CbAutoLogin.Text = "自动登录";
            this.CbAutoLogin.UseVisualStyleBackColor = false;
            this.CbAutoLogin.CheckedChanged += new System.EventHandler(this.CbAutoLogin_CheckedChanged);
            // 
            // CbRememberPassword
            // 
            this.CbRememberPassword.AutoSize = true;
            this.CbRememberPassword.BackColor = System.Drawing.Color.Transparent;
            this.CbRememberPassword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CbRememberPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.CbRememberPassword.Location = new System.Drawing.Point(92, 168);
            this.CbRememberPassword.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CbRememberPassword.Name = "CbRememberPassword";
            this.CbRememberPassword.Size = new System.Drawing.Size(84, 24);
            this.CbRememberPassword.TabIndex = 119;
            this.CbRememberPassword.Text = "记住密码";
            this.CbRememberPassword.UseVisualStyleBackColor = false;
            // 
            // pnlExCA
            // 
            this.pnlExCA.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlExCA.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlExCA.Controls.Add(this.lblCALoginError);
            this.pnlExCA.Controls.Add(this.lblCANormal);
            this.pnlExCA.Controls.Add(this.PnlCAAccountBackground);
            this.pnlExCA.Controls.Add(this.PbCALoggining);
            this.pnlExCA.Controls.Add(this.BtnCALogin);
            this.pnlExCA.Controls.Add(this.pnlCAPlatform);
            this.pnlExCA.Location = new System.Drawing.Point(24, 94);
            this.pnlExCA.Name = "pnlExCA";
            this.pnlExCA.Size = new System.Drawing.Size(465, 384);
            this.pnlExCA.TabIndex = 12;
            this.pnlExCA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlExLogin_MouseDown);
            // 
            // lblCALoginError
            // 
            this.lblCALoginError.AutoSize = true;
            this.lblCALoginError.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCALoginError.ForeColor = System.Drawing.Color.Red;
            this.lblCALoginError.Location = new System.Drawing.Point(95, 289);
            this.lblCALoginError.Name = "lblCALoginError";
            this.lblCALoginError.Size = new System.Drawing.Size(0, 16);
            this.lblCALoginError.TabIndex = 131;
            this.lblCALoginError.Visible = false;
            // 
            // lblCANormal
            // 
            this.lblCANormal.BackColor = System.Drawing.Color.Transparent;
            this.lblCANormal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblCANormal.Location = new System.Drawing.Point(92, 32);
            this.lblCANormal.Name = "lblCANormal";
            this.lblCANormal.Size = new System.Drawing.Size(280, 46);
            this.lblCANormal.TabIndex = 130;
            this.lblCANormal.Text = "您可以使用CA证书登录本系统，请插入CA Key，点击”{0}“进入";
            this.lblCANormal.Visible = false;
            // 
            // PnlCAAccountBackground
            // 
            this.PnlCAAccountBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle11.LineWidth = 1F;
            this.PnlCAAccountBackground.BorderRenderStyle = tBorderRenderStyle11;
            this.PnlCAAccountBackground.Controls.Add(this.cbCAType);
            this.PnlCAAccountBackground.Controls.Add(this.PbCAAccount);
            this.PnlCAAccountBackground.Location = new System.Drawing.Point(92, 84);
            this.PnlCAAccountBackground.Name = "PnlCAAccountBackground";
            this.PnlCAAccountBackground.Size = new System.Drawing.Size(280, 36);
            this.PnlCAAccountBackground.TabIndex = 129;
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
            this.PbCALoggining.Location = new System.Drawing.Point(92, 176);
            this.PbCALoggining.Name = "PbCALoggining";
            this.PbCALoggining.Size = new System.Drawing.Size(280, 17);
            this.PbCALoggining.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PbCALoggining.TabIndex = 128;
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
            this.BtnCALogin.Location = new System.Drawing.Point(92, 130);
            this.BtnCALogin.Name = "BtnCALogin";
            this.BtnCALogin.Size = new System.Drawing.Size(280, 36);
            this.BtnCALogin.TabIndex = 127;
            this.BtnCALogin.Text = "登 录";
            this.BtnCALogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnCALogin.UseVisualStyleBackColor = false;
            this.BtnCALogin.Click += new System.EventHandler(this.BtnCALogin_Click);
            // 
            // pnlCAPlatform
            // 
            this.pnlCAPlatform.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle12.LineWidth = 1F;
            this.pnlCAPlatform.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlCAPlatform.Controls.Add(this.cbCAForum);
            this.pnlCAPlatform.Controls.Add(this.pbCAPlatform);
            this.pnlCAPlatform.Location = new System.Drawing.Point(92, 126);
            this.pnlCAPlatform.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlCAPlatform.Name = "pnlCAPlatform";
            this.pnlCAPlatform.Size = new System.Drawing.Size(280, 36);
            this.pnlCAPlatform.TabIndex = 132;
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
            // pnlExHeader
            // 
            this.pnlExHeader.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlExHeader.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlExHeader.Controls.Add(this.pnlExCALogin);
            this.pnlExHeader.Controls.Add(this.pnlExLibraryHeader);
            this.pnlExHeader.Location = new System.Drawing.Point(23, 40);
            this.pnlExHeader.Name = "pnlExHeader";
            this.pnlExHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExHeader.Size = new System.Drawing.Size(467, 48);
            this.pnlExHeader.TabIndex = 11;
            // 
            // pnlExCALogin
            // 
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlExCALogin.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlExCALogin.Controls.Add(this.lblQRCode);
            this.pnlExCALogin.Controls.Add(this.pnlExBottomQRCode);
            this.pnlExCALogin.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlExCALogin.Location = new System.Drawing.Point(236, 0);
            this.pnlExCALogin.Name = "pnlExCALogin";
            this.pnlExCALogin.Size = new System.Drawing.Size(155, 47);
            this.pnlExCALogin.TabIndex = 3;
            // 
            // lblQRCode
            // 
            this.lblQRCode.AutoSize = true;
            this.lblQRCode.BackColor = System.Drawing.Color.Transparent;
            this.lblQRCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQRCode.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblQRCode.ForeColor = System.Drawing.Color.Black;
            this.lblQRCode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblQRCode.Location = new System.Drawing.Point(32, 10);
            this.lblQRCode.Name = "lblQRCode";
            this.lblQRCode.Size = new System.Drawing.Size(92, 27);
            this.lblQRCode.TabIndex = 8;
            this.lblQRCode.Text = "扫码登录";
            this.lblQRCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblQRCode.Click += new System.EventHandler(this.lblQRCode_Click);
            // 
            // pnlExBottomQRCode
            // 
            this.pnlExBottomQRCode.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlExBottomQRCode.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlExBottomQRCode.Location = new System.Drawing.Point(53, 45);
            this.pnlExBottomQRCode.Name = "pnlExBottomQRCode";
            this.pnlExBottomQRCode.Size = new System.Drawing.Size(50, 3);
            this.pnlExBottomQRCode.TabIndex = 1;
            // 
            // pnlExLibraryHeader
            // 
            this.pnlExLibraryHeader.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.pnlExLibraryHeader.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlExLibraryHeader.Controls.Add(this.lblAccount);
            this.pnlExLibraryHeader.Controls.Add(this.pnlExBottomAccount);
            this.pnlExLibraryHeader.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pnlExLibraryHeader.Location = new System.Drawing.Point(81, 0);
            this.pnlExLibraryHeader.Name = "pnlExLibraryHeader";
            this.pnlExLibraryHeader.Size = new System.Drawing.Size(155, 47);
            this.pnlExLibraryHeader.TabIndex = 2;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.BackColor = System.Drawing.Color.Transparent;
            this.lblAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAccount.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAccount.ForeColor = System.Drawing.Color.Blue;
            this.lblAccount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAccount.Location = new System.Drawing.Point(32, 10);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(92, 27);
            this.lblAccount.TabIndex = 7;
            this.lblAccount.Text = "账号登录";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAccount.Click += new System.EventHandler(this.LabAccount_Click);
            // 
            // pnlExBottomAccount
            // 
            this.pnlExBottomAccount.BackColor = System.Drawing.Color.Blue;
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlExBottomAccount.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlExBottomAccount.Location = new System.Drawing.Point(53, 45);
            this.pnlExBottomAccount.Name = "pnlExBottomAccount";
            this.pnlExBottomAccount.Size = new System.Drawing.Size(50, 3);
            this.pnlExBottomAccount.TabIndex = 1;
            // 
            // pnlPic1
            // 
            this.pnlPic1.BackgroundImage = global::WELRITEC.Membership.Properties.Resources.NewPlatform;
            this.pnlPic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.pnlPic1.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlPic1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPic1.Location = new System.Drawing.Point(0, 0);
            this.pnlPic1.Name = "pnlPic1";
            this.pnlPic1.Size = new System.Drawing.Size(340, 491);
            this.pnlPic1.TabIndex = 14;
            this.pnlPic1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlExLogin_MouseDown);
            // 
            // timerSX
            // 
            this.timerSX.Interval = 180000;
            this.timerSX.Tick += new System.EventHandler(this.TimerSX_Tick);
            // 
            // timerLoginOvertime
            // 
            this.timerLoginOvertime.Interval = 180000;
            this.timerLoginOvertime.Tick += new System.EventHandler(this.TimerLoginOvertime_Tick);
            // 
            // FrmLoginToGALVOBEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(848, 491);
            this.ControlBox = false;
            this.Controls.Add(this.PanLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLoginToGALVOBEX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 登录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLoginToRENTENO_FormClosing);
            this.Load += new System.EventHandler(this.FrmLoginToRENTENO_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmLoginToRENTENO_Paint);
            this.PanLogin.ResumeLayout(false);
            this.pnlExLogin.ResumeLayout(false);
            this.pnlExQRCode.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlSX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picScaned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.pnlExAccount.ResumeLayout(false);
            this.pnlExAccount.PerformLayout();
            this.pnlPlatform.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPlatform)).EndInit();
            this.PnlPasswordBackGrouond.ResumeLayout(false);
            this.PnlPasswordBackGrouond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbPassword)).EndInit();
            this.PnlAccountBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbLoggining)).EndInit();
            this.pnlExCA.ResumeLayout(false);
            this.pnlExCA.PerformLayout();
            this.PnlCAAccountBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbCAAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbCALoggining)).EndInit();
            this.pnlCAPlatform.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCAPlatform)).EndInit();
            this.pnlExHeader.ResumeLayout(false);
            this.pnlExCALogin.ResumeLayout(false);
            this.pnlExCALogin.PerformLayout();
            this.pnlExLibraryHeader.ResumeLayout(false);
            this.pnlExLibraryHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx PanLogin;
        private System.Windows.Forms.Button btnClose;
        private Comm.Controls.VCL.PanelEx pnlExLogin;
        private Comm.Controls.VCL.PanelEx pnlExHeader;
        private Comm.Controls.VCL.PanelEx pnlExCALogin;
        private Comm.Controls.VCL.PanelEx pnlExBottomQRCode;
        private Comm.Controls.VCL.PanelEx pnlExLibraryHeader;
        private Comm.Controls.VCL.PanelEx pnlExBottomAccount;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblCA;
        private Comm.Controls.VCL.PanelEx pnlExBottomCA;
        private System.Windows.Forms.Label lblQRCode;
        private System.Windows.Forms.Label lblAccount;
        private Comm.Controls.VCL.PanelEx pnlPic1;
        private Comm.Controls.VCL.PanelEx pnlExCA;
        private Comm.Controls.VCL.PanelEx pnlExAccount;
        private Comm.Controls.VCL.PanelEx pnlExQRCode;
        private Comm.Controls.VCL.PanelEx pnlPlatform;
        private System.Windows.Forms.ComboBox cbForum;
        private System.Windows.Forms.PictureBox pbPlatform;
        private Comm.Controls.VCL.PanelEx PnlPasswordBackGrouond;
        private System.Windows.Forms.TextBox TbPassword;
        private System.Windows.Forms.PictureBox PbPassword;
        private Comm.Controls.VCL.PanelEx PnlAccountBackground;
        private System.Windows.Forms.ComboBox CbAccount;
        private System.Windows.Forms.PictureBox PbAccount;
        private System.Windows.Forms.LinkLabel labForgetPassword;
        private System.Windows.Forms.PictureBox PbLoggining;
        private System.Windows.Forms.Label lblLoginError;
        private System.Windows.Forms.Button BtnLogin;
        private System.Windows.Forms.CheckBox CbAutoLogin;
        private System.Windows.Forms.CheckBox CbRememberPassword;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Label lblCANormal;
        private Comm.Controls.VCL.PanelEx PnlCAAccountBackground;
        private System.Windows.Forms.ComboBox cbCAType;
        private System.Windows.Forms.PictureBox PbCAAccount;
        private System.Windows.Forms.PictureBox PbCALoggining;
        private System.Windows.Forms.Button BtnCALogin;
        private System.Windows.Forms.Label lblCALoginError;
        private Comm.Controls.VCL.PanelEx pnlCAPlatform;
        private System.Windows.Forms.ComboBox cbCAForum;
        private System.Windows.Forms.PictureBox pbCAPlatform;
        private System.Windows.Forms.Panel pnlSX;
        private System.Windows.Forms.PictureBox picScaned;
        private System.Windows.Forms.Label lblSX;
        private System.Windows.Forms.Button btnSX;
        private System.Windows.Forms.Timer timerSX;
        private System.Windows.Forms.Timer timerLoginOvertime;
    }
}
