namespace WELRITEC.Membership.Controls
{
    partial class CtrRegisterRENTENO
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

        #region 组件设计器生成的代码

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
            this.TimeVerificationCode = new System.Windows.Forms.Timer(this.components);
            this.PanRegisterByPhone = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.txtOrganizationName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlEmail = new Comm.Controls.VCL.PanelEx();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.pnlPassword = new Comm.Controls.VCL.PanelEx();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.pnlGetVerificationCode = new Comm.Controls.VCL.PanelEx();
            this.btnGetVerificationCode = new System.Windows.Forms.Button();
            this.pnlVerificationCode = new Comm.Controls.VCL.PanelEx();
            this.tbVerificationCode = new System.Windows.Forms.TextBox();
            this.pnlContacts = new Comm.Controls.VCL.PanelEx();
            this.tbContacts = new System.Windows.Forms.TextBox();
            this.pnlUserAccount = new Comm.Controls.VCL.PanelEx();
            this.tbUserAccount = new System.Windows.Forms.TextBox();
            this.pnlPhoneNumber = new Comm.Controls.VCL.PanelEx();
            this.tbPhoneNumber = new System.Windows.Forms.TextBox();
            this.pbRegistering = new System.Windows.Forms.PictureBox();
            this.lnklblBackToLogin = new System.Windows.Forms.LinkLabel();
            this.cbAcceptAgreement = new System.Windows.Forms.CheckBox();
            this.lblRegisterError = new System.Windows.Forms.Label();
            this.lblCheckPassword = new System.Windows.Forms.Label();
            this.lblCheckUserAccount = new System.Windows.Forms.Label();
            this.lblCheckEmail = new System.Windows.Forms.Label();
            this.lblRequiredUserAccount = new System.Windows.Forms.Label();
            this.lblUserAccount = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblContacts = new System.Windows.Forms.Label();
            this.lblHadAccount = new System.Windows.Forms.Label();
            this.lblRequiredVerificationCode = new System.Windows.Forms.Label();
            this.lblRequiredPhoneNumber = new System.Windows.Forms.Label();
            this.lblCheckVerificationCode = new System.Windows.Forms.Label();
            this.lblCheckContacts = new System.Windows.Forms.Label();
            this.lblCheckPhoneNum = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lblVerificationCode = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.lblRegAcceptAgreement = new System.Windows.Forms.Label();
            this.lblRequiredEmail = new System.Windows.Forms.Label();
            this.lblRequiredContacts = new System.Windows.Forms.Label();
            this.lblRequiredPassword = new System.Windows.Forms.Label();
            this.PanRegisterByPhone.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlEmail.SuspendLayout();
            this.pnlPassword.SuspendLayout();
            this.pnlGetVerificationCode.SuspendLayout();
            this.pnlVerificationCode.SuspendLayout();
            this.pnlContacts.SuspendLayout();
            this.pnlUserAccount.SuspendLayout();
            this.pnlPhoneNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRegistering)).BeginInit();
            this.SuspendLayout();
            // 
            // TimeVerificationCode
            // 
            this.TimeVerificationCode.Interval = 1000;
            this.TimeVerificationCode.Tick += new System.EventHandler(this.TimeVerificationCode_Tick);
            // 
            // PanRegisterByPhone
            // 
            this.PanRegisterByPhone.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.PanRegisterByPhone.BorderRenderStyle = tBorderRenderStyle1;
            this.PanRegisterByPhone.Controls.Add(this.panelEx1);
            this.PanRegisterByPhone.Controls.Add(this.label1);
            this.PanRegisterByPhone.Controls.Add(this.pnlEmail);
            this.PanRegisterByPhone.Controls.Add(this.pnlPassword);
            this.PanRegisterByPhone.Controls.Add(this.pnlGetVerificationCode);
            this.PanRegisterByPhone.Controls.Add(this.pnlVerificationCode);
            this.PanRegisterByPhone.Controls.Add(this.pnlContacts);
            this.PanRegisterByPhone.Controls.Add(this.pnlUserAccount);
            this.PanRegisterByPhone.Controls.Add(this.pnlPhoneNumber);
            this.PanRegisterByPhone.Controls.Add(this.pbRegistering);
            this.PanRegisterByPhone.Controls.Add(this.lnklblBackToLogin);
            this.PanRegisterByPhone.Controls.Add(this.cbAcceptAgreement);
            this.PanRegisterByPhone.Controls.Add(this.lblRegisterError);
            this.PanRegisterByPhone.Controls.Add(this.lblCheckPassword);
            this.PanRegisterByPhone.Controls.Add(this.lblCheckUserAccount);
            this.PanRegisterByPhone.Controls.Add(this.lblCheckEmail);
            this.PanRegisterByPhone.Controls.Add(this.lblRequiredUserAccount);
            this.PanRegisterByPhone.Controls.Add(this.lblUserAccount);
            this.PanRegisterByPhone.Controls.Add(this.lblEmail);
            this.PanRegisterByPhone.Controls.Add(this.lblContacts);
            this.PanRegisterByPhone.Controls.Add(this.lblHadAccount);
            this.PanRegisterByPhone.Controls.Add(this.lblRequiredVerificationCode);
            this.PanRegisterByPhone.Controls.Add(this.lblRequiredPhoneNumber);
            this.PanRegisterByPhone.Controls.Add(this.lblCheckVerificationCode);
            this.PanRegisterByPhone.Controls.Add(this.lblCheckContacts);
            this.PanRegisterByPhone.Controls.Add(this.lblCheckPhoneNum);
            this.PanRegisterByPhone.Controls.Add(this.btnRegister);
            this.PanRegisterByPhone.Controls.Add(this.lblVerificationCode);
            this.PanRegisterByPhone.Controls.Add(this.lblPassword);
            this.PanRegisterByPhone.Controls.Add(this.lblPhoneNumber);
            this.PanRegisterByPhone.Controls.Add(this.lblRegAcceptAgreement);
            this.PanRegisterByPhone.Controls.Add(this.lblRequiredEmail);
            this.PanRegisterByPhone.Controls.Add(this.lblRequiredContacts);
            this.PanRegisterByPhone.Controls.Add(this.lblRequiredPassword);
            this.PanRegisterByPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanRegisterByPhone.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PanRegisterByPhone.Location = new System.Drawing.Point(0, 0);
            this.PanRegisterByPhone.Name = "PanRegisterByPhone";
            this.PanRegisterByPhone.Size = new System.Drawing.Size(831, 450);
            this.PanRegisterByPhone.TabIndex = 99;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.txtOrganizationName);
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.panelEx1.Location = new System.Drawing.Point(112, 45);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(563, 32);
            this.panelEx1.TabIndex = 0;
            // 
            // txtOrganizationName
            // 
            this.txtOrganizationName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOrganizationName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtOrganizationName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtOrganizationName.Location = new System.Drawing.Point(3, 6);
            this.txtOrganizationName.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtOrganizationName.MaxLength = 32767;
            this.txtOrganizationName.Name = "txtOrganizationName";
            this.txtOrganizationName.Size = new System.Drawing.Size(555, 19);
            this.txtOrganizationName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label1.Location = new System.Drawing.Point(42, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 123;
            this.label1.Text = "机构名称";
            // 
            // pnlEmail
            // 
            this.pnlEmail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlEmail.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlEmail.Controls.Add(this.tbEmail);
            this.pnlEmail.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlEmail.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.pnlEmail.Location = new System.Drawing.Point(453, 172);
            this.pnlEmail.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlEmail.Name = "pnlEmail";
            this.pnlEmail.Size = new System.Drawing.Size(220, 32);
            this.pnlEmail.TabIndex = 4;
            // 
            // tbEmail
            // 
            this.tbEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbEmail.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbEmail.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.tbEmail.Location = new System.Drawing.Point(3, 6);
            this.tbEmail.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tbEmail.MaxLength = 50;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(214, 19);
            this.tbEmail.TabIndex = 4;
            this.tbEmail.Enter += new System.EventHandler(this.tbEmail_Enter);
            // 
            // pnlPassword
            // 
            this.pnlPassword.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlPassword.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlPassword.Controls.Add(this.tbPassword);
            this.pnlPassword.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPassword.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.pnlPassword.Location = new System.Drawing.Point(453, 111);
            this.pnlPassword.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlPassword.Name = "pnlPassword";
            this.pnlPassword.Size = new System.Drawing.Size(220, 32);
            this.pnlPassword.TabIndex = 2;
            // 
            // tbPassword
            // 
            this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPassword.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbPassword.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.tbPassword.Location = new System.Drawing.Point(3, 6);
            this.tbPassword.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tbPassword.MaxLength = 18;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(214, 19);
            this.tbPassword.TabIndex = 2;
            this.tbPassword.Enter += new System.EventHandler(this.tbPassword_Enter);
            // 
            // pnlGetVerificationCode
            // 
            this.pnlGetVerificationCode.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 1F;
            this.pnlGetVerificationCode.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlGetVerificationCode.Controls.Add(this.btnGetVerificationCode);
            this.pnlGetVerificationCode.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlGetVerificationCode.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.pnlGetVerificationCode.Location = new System.Drawing.Point(588, 240);
            this.pnlGetVerificationCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlGetVerificationCode.Name = "pnlGetVerificationCode";
            this.pnlGetVerificationCode.Padding = new System.Windows.Forms.Padding(1);
            this.pnlGetVerificationCode.Size = new System.Drawing.Size(85, 32);
            this.pnlGetVerificationCode.TabIndex = 120;
            // 
            // btnGetVerificationCode
            // 
            this.btnGetVerificationCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetVerificationCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGetVerificationCode.FlatAppearance.BorderSize = 0;
            this.btnGetVerificationCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetVerificationCode.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGetVerificationCode.Location = new System.Drawing.Point(1, 1);
            this.btnGetVerificationCode.Name = "btnGetVerificationCode";
            this.btnGetVerificationCode.Size = new System.Drawing.Size(83, 30);
            this.btnGetVerificationCode.TabIndex = 7;
            this.btnGetVerificationCode.Text = "获取验证码";
            this.btnGetVerificationCode.UseVisualStyleBackColor = true;
            this.btnGetVerificationCode.Click += new System.EventHandler(this.btnGetVerificationCode_Click);
            // 
            // pnlVerificationCode
            // 
            this.pnlVerificationCode.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 1F;
            this.pnlVerificationCode.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlVerificationCode.Controls.Add(this.tbVerificationCode);
            this.pnlVerificationCode.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlVerificationCode.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.pnlVerificationCode.Location = new System.Drawing.Point(453, 240);
            this.pnlVerificationCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlVerificationCode.Name = "pnlVerificationCode";
            this.pnlVerificationCode.Size = new System.Drawing.Size(136, 32);
            this.pnlVerificationCode.TabIndex = 6;
            // 
            // tbVerificationCode
            // 
            this.tbVerificationCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbVerificationCode.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbVerificationCode.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.tbVerificationCode.Location = new System.Drawing.Point(3, 6);
            this.tbVerificationCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tbVerificationCode.MaxLength = 15;
            this.tbVerificationCode.Name = "tbVerificationCode";
            this.tbVerificationCode.Size = new System.Drawing.Size(108, 19);
            this.tbVerificationCode.TabIndex = 7;
            this.tbVerificationCode.Enter += new System.EventHandler(this.tbVerificationCode_Enter);
            // 
            // pnlContacts
            // 
            this.pnlContacts.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 1F;
            this.pnlContacts.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlContacts.Controls.Add(this.tbContacts);
            this.pnlContacts.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlContacts.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.pnlContacts.Location = new System.Drawing.Point(112, 169);
            this.pnlContacts.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlContacts.Name = "pnlContacts";
            this.pnlContacts.Size = new System.Drawing.Size(220, 32);
            this.pnlContacts.TabIndex = 3;
            // 
            // tbContacts
            // 
            this.tbContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbContacts.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbContacts.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.tbContacts.Location = new System.Drawing.Point(3, 6);
            this.tbContacts.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tbContacts.MaxLength = 50;
            this.tbContacts.Name = "tbContacts";
            this.tbContacts.Size = new System.Drawing.Size(214, 19);
            this.tbContacts.TabIndex = 3;
            this.tbContacts.Enter += new System.EventHandler(this.tbContacts_Enter);
            // 
            // pnlUserAccount
            // 
            this.pnlUserAccount.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 1F;
            this.pnlUserAccount.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlUserAccount.Controls.Add(this.tbUserAccount);
            this.pnlUserAccount.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlUserAccount.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.pnlUserAccount.Location = new System.Drawing.Point(112, 108);
            this.pnlUserAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlUserAccount.Name = "pnlUserAccount";
            this.pnlUserAccount.Size = new System.Drawing.Size(220, 32);
            this.pnlUserAccount.TabIndex = 1;
            // 
            // tbUserAccount
            // 
            this.tbUserAccount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbUserAccount.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbUserAccount.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.tbUserAccount.Location = new System.Drawing.Point(3, 6);
            this.tbUserAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tbUserAccount.MaxLength = 50;
            this.tbUserAccount.Name = "tbUserAccount";
            this.tbUserAccount.Size = new System.Drawing.Size(214, 19);
            this.tbUserAccount.TabIndex = 1;
            this.tbUserAccount.Enter += new System.EventHandler(this.tbUserAccount_Enter);
            // 
            // pnlPhoneNumber
            // 
            this.pnlPhoneNumber.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle9.LineWidth = 1F;
            this.pnlPhoneNumber.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlPhoneNumber.Controls.Add(this.tbPhoneNumber);
            this.pnlPhoneNumber.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPhoneNumber.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.pnlPhoneNumber.Location = new System.Drawing.Point(112, 239);
            this.pnlPhoneNumber.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlPhoneNumber.Name = "pnlPhoneNumber";
            this.pnlPhoneNumber.Size = new System.Drawing.Size(220, 32);
            this.pnlPhoneNumber.TabIndex = 5;
            // 
            // tbPhoneNumber
            // 
            this.tbPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPhoneNumber.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbPhoneNumber.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.tbPhoneNumber.Location = new System.Drawing.Point(3, 6);
            this.tbPhoneNumber.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tbPhoneNumber.MaxLength = 11;
            this.tbPhoneNumber.Name = "tbPhoneNumber";
            this.tbPhoneNumber.Size = new System.Drawing.Size(214, 19);
            this.tbPhoneNumber.TabIndex = 5;
            this.tbPhoneNumber.TextChanged += new System.EventHandler(this.tbPhoneNumber_TextChanged);
            this.tbPhoneNumber.Enter += new System.EventHandler(this.tbPhoneNumber_Enter);
            this.tbPhoneNumber.Leave += new System.EventHandler(this.tbPhoneNumber_Leave);
            // 
            // pbRegistering
            // 
            this.pbRegistering.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbRegistering.Image = global::WELRITEC.Membership.Properties.Resources.logining;
            this.pbRegistering.Location = new System.Drawing.Point(246, 399);
            this.pbRegistering.Name = "pbRegistering";
            this.pbRegistering.Size = new System.Drawing.Size(217, 17);
            this.pbRegistering.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRegistering.TabIndex = 115;
            this.pbRegistering.TabStop = false;
            this.pbRegistering.Visible = false;
            // 
            // lnklblBackToLogin
            // 
            this.lnklblBackToLogin.AutoSize = true;
            this.lnklblBackToLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnklblBackToLogin.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnklblBackToLogin.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lnklblBackToLogin.LinkColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lnklblBackToLogin.Location = new System.Drawing.Point(610, 363);
            this.lnklblBackToLogin.Name = "lnklblBackToLogin";
            this.lnklblBackToLogin.Size = new System.Drawing.Size(65, 20);
            this.lnklblBackToLogin.TabIndex = 11;
            this.lnklblBackToLogin.TabStop = true;
            this.lnklblBackToLogin.Text = "立即登录";
            this.lnklblBackToLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnklblBackToLogin_LinkClicked);
            // 
            // cbAcceptAgreement
            // 
            this.cbAcceptAgreement.AutoSize = true;
            this.cbAcceptAgreement.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbAcceptAgreement.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.cbAcceptAgreement.Location = new System.Drawing.Point(246, 313);
            this.cbAcceptAgreement.Name = "cbAcceptAgreement";
            this.cbAcceptAgreement.Size = new System.Drawing.Size(56, 24);
            this.cbAcceptAgreement.TabIndex = 8;
            this.cbAcceptAgreement.Text = "接受";
            this.cbAcceptAgreement.UseVisualStyleBackColor = true;
            this.cbAcceptAgreement.CheckedChanged += new System.EventHandler(this.CbAcceptAgreement_CheckedChanged);
            // 
            // lblRegisterError
            // 
            this.lblRegisterError.AutoSize = true;
            this.lblRegisterError.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRegisterError.ForeColor = System.Drawing.Color.Red;
            this.lblRegisterError.Location = new System.Drawing.Point(246, 400);
            this.lblRegisterError.Name = "lblRegisterError";
            this.lblRegisterError.Size = new System.Drawing.Size(30, 16);
            this.lblRegisterError.TabIndex = 111;
            this.lblRegisterError.Text = "提示";
            this.lblRegisterError.Visible = false;
            // 
            // lblCheckPassword
            // 
            this.lblCheckPassword.AutoSize = true;
            this.lblCheckPassword.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckPassword.ForeColor = System.Drawing.Color.Red;
            this.lblCheckPassword.Location = new System.Drawing.Point(453, 145);
            this.lblCheckPassword.Name = "lblCheckPassword";
            this.lblCheckPassword.Size = new System.Drawing.Size(163, 16);
            this.lblCheckPassword.TabIndex = 110;
            this.lblCheckPassword.Text = "6-18位，字母、数字或常用符号";
            // 
            // lblCheckUserAccount
            // 
            this.lblCheckUserAccount.AutoSize = true;
            this.lblCheckUserAccount.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckUserAccount.ForeColor = System.Drawing.Color.Red;
            this.lblCheckUserAccount.Location = new System.Drawing.Point(112, 145);
            this.lblCheckUserAccount.Name = "lblCheckUserAccount";
            this.lblCheckUserAccount.Size = new System.Drawing.Size(30, 16);
            this.lblCheckUserAccount.TabIndex = 107;
            this.lblCheckUserAccount.Text = "提示";
            this.lblCheckUserAccount.Visible = false;
            // 
            // lblCheckEmail
            // 
            this.lblCheckEmail.AutoSize = true;
            this.lblCheckEmail.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckEmail.ForeColor = System.Drawing.Color.Red;
            this.lblCheckEmail.Location = new System.Drawing.Point(453, 206);
            this.lblCheckEmail.Name = "lblCheckEmail";
            this.lblCheckEmail.Size = new System.Drawing.Size(30, 16);
            this.lblCheckEmail.TabIndex = 106;
            this.lblCheckEmail.Text = "提示";
            this.lblCheckEmail.Visible = false;
            // 
            // lblRequiredUserAccount
            // 
            this.lblRequiredUserAccount.AutoSize = true;
            this.lblRequiredUserAccount.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRequiredUserAccount.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredUserAccount.Location = new System.Drawing.Point(338, 118);
            this.lblRequiredUserAccount.Name = "lblRequiredUserAccount";
            this.lblRequiredUserAccount.Size = new System.Drawing.Size(13, 16);
            this.lblRequiredUserAccount.TabIndex = 95;
            this.lblRequiredUserAccount.Text = "*";
            // 
            // lblUserAccount
            // 
            this.lblUserAccount.AutoSize = true;
            this.lblUserAccount.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUserAccount.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblUserAccount.Location = new System.Drawing.Point(56, 117);
            this.lblUserAccount.Name = "lblUserAccount";
            this.lblUserAccount.Size = new System.Drawing.Size(51, 20);
            this.lblUserAccount.TabIndex = 94;
            this.lblUserAccount.Text = "用户名";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEmail.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblEmail.Location = new System.Drawing.Point(411, 181);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(37, 20);
            this.lblEmail.TabIndex = 92;
            this.lblEmail.Text = "邮箱";
            // 
            // lblContacts
            // 
            this.lblContacts.AutoSize = true;
            this.lblContacts.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblContacts.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblContacts.Location = new System.Drawing.Point(28, 178);
            this.lblContacts.Name = "lblContacts";
            this.lblContacts.Size = new System.Drawing.Size(79, 20);
            this.lblContacts.TabIndex = 90;
            this.lblContacts.Text = "联系人姓名";
            // 
            // lblHadAccount
            // 
            this.lblHadAccount.AutoSize = true;
            this.lblHadAccount.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHadAccount.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblHadAccount.Location = new System.Drawing.Point(504, 363);
            this.lblHadAccount.Name = "lblHadAccount";
            this.lblHadAccount.Size = new System.Drawing.Size(107, 20);
            this.lblHadAccount.TabIndex = 89;
            this.lblHadAccount.Text = "已经注册账号。";
            // 
            // lblRequiredVerificationCode
            // 
            this.lblRequiredVerificationCode.AutoSize = true;
            this.lblRequiredVerificationCode.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRequiredVerificationCode.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredVerificationCode.Location = new System.Drawing.Point(679, 249);
            this.lblRequiredVerificationCode.Name = "lblRequiredVerificationCode";
            this.lblRequiredVerificationCode.Size = new System.Drawing.Size(13, 16);
            this.lblRequiredVerificationCode.TabIndex = 88;
            this.lblRequiredVerificationCode.Text = "*";
            // 
            // lblRequiredPhoneNumber
            // 
            this.lblRequiredPhoneNumber.AutoSize = true;
            this.lblRequiredPhoneNumber.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRequiredPhoneNumber.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredPhoneNumber.Location = new System.Drawing.Point(338, 249);
            this.lblRequiredPhoneNumber.Name = "lblRequiredPhoneNumber";
            this.lblRequiredPhoneNumber.Size = new System.Drawing.Size(13, 16);
            this.lblRequiredPhoneNumber.TabIndex = 87;
            this.lblRequiredPhoneNumber.Text = "*";
            // 
            // lblCheckVerificationCode
            // 
            this.lblCheckVerificationCode.AutoSize = true;
            this.lblCheckVerificationCode.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckVerificationCode.ForeColor = System.Drawing.Color.Red;
            this.lblCheckVerificationCode.Location = new System.Drawing.Point(453, 275);
            this.lblCheckVerificationCode.Name = "lblCheckVerificationCode";
            this.lblCheckVerificationCode.Size = new System.Drawing.Size(30, 16);
            this.lblCheckVerificationCode.TabIndex = 85;
            this.lblCheckVerificationCode.Text = "提示";
            this.lblCheckVerificationCode.Visible = false;
            // 
            // lblCheckContacts
            // 
            this.lblCheckContacts.AutoSize = true;
            this.lblCheckContacts.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckContacts.ForeColor = System.Drawing.Color.Red;
            this.lblCheckContacts.Location = new System.Drawing.Point(112, 206);
            this.lblCheckContacts.Name = "lblCheckContacts";
            this.lblCheckContacts.Size = new System.Drawing.Size(30, 16);
            this.lblCheckContacts.TabIndex = 84;
            this.lblCheckContacts.Text = "提示";
            this.lblCheckContacts.Visible = false;
            // 
            // lblCheckPhoneNum
            // 
            this.lblCheckPhoneNum.AutoSize = true;
            this.lblCheckPhoneNum.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckPhoneNum.ForeColor = System.Drawing.Color.Red;
            this.lblCheckPhoneNum.Location = new System.Drawing.Point(112, 275);
            this.lblCheckPhoneNum.Name = "lblCheckPhoneNum";
            this.lblCheckPhoneNum.Size = new System.Drawing.Size(30, 16);
            this.lblCheckPhoneNum.TabIndex = 83;
            this.lblCheckPhoneNum.Text = "提示";
            this.lblCheckPhoneNum.Visible = false;
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Silver;
            this.btnRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegister.FlatAppearance.BorderSize = 0;
            this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegister.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.Location = new System.Drawing.Point(246, 357);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(217, 32);
            this.btnRegister.TabIndex = 10;
            this.btnRegister.Text = "注册";
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.EnabledChanged += new System.EventHandler(this.BtnRegister_EnabledChanged);
            this.btnRegister.Click += new System.EventHandler(this.BtnRegister_Click);
            // 
            // lblVerificationCode
            // 
            this.lblVerificationCode.AutoSize = true;
            this.lblVerificationCode.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVerificationCode.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblVerificationCode.Location = new System.Drawing.Point(397, 248);
            this.lblVerificationCode.Name = "lblVerificationCode";
            this.lblVerificationCode.Size = new System.Drawing.Size(51, 20);
            this.lblVerificationCode.TabIndex = 12;
            this.lblVerificationCode.Text = "验证码";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblPassword.Location = new System.Drawing.Point(383, 117);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(65, 20);
            this.lblPassword.TabIndex = 11;
            this.lblPassword.Text = "设置密码";
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.AutoSize = true;
            this.lblPhoneNumber.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhoneNumber.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblPhoneNumber.Location = new System.Drawing.Point(14, 246);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(93, 20);
            this.lblPhoneNumber.TabIndex = 10;
            this.lblPhoneNumber.Text = "联系人手机号";
            // 
            // lblRegAcceptAgreement
            // 
            this.lblRegAcceptAgreement.AutoSize = true;
            this.lblRegAcceptAgreement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRegAcceptAgreement.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRegAcceptAgreement.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblRegAcceptAgreement.Location = new System.Drawing.Point(292, 314);
            this.lblRegAcceptAgreement.Name = "lblRegAcceptAgreement";
            this.lblRegAcceptAgreement.Size = new System.Drawing.Size(261, 20);
            this.lblRegAcceptAgreement.TabIndex = 9;
            this.lblRegAcceptAgreement.Text = "《示例招标投标交易平台服务条款》";
            this.lblRegAcceptAgreement.Click += new System.EventHandler(this.LblAcceptAgreement_Click);
            // 
            // lblRequiredEmail
            // 
            this.lblRequiredEmail.AutoSize = true;
            this.lblRequiredEmail.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRequiredEmail.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredEmail.Location = new System.Drawing.Point(679, 182);
            this.lblRequiredEmail.Name = "lblRequiredEmail";
            this.lblRequiredEmail.Size = new System.Drawing.Size(13, 16);
            this.lblRequiredEmail.TabIndex = 93;
            this.lblRequiredEmail.Text = "*";
            // 
            // lblRequiredContacts
            // 
            this.lblRequiredContacts.AutoSize = true;
            this.lblRequiredContacts.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRequiredContacts.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredContacts.Location = new System.Drawing.Point(338, 179);
            this.lblRequiredContacts.Name = "lblRequiredContacts";
            this.lblRequiredContacts.Size = new System.Drawing.Size(13, 16);
            this.lblRequiredContacts.TabIndex = 91;
            this.lblRequiredContacts.Text = "*";
            // 
            // lblRequiredPassword
            // 
            this.lblRequiredPassword.AutoSize = true;
            this.lblRequiredPassword.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRequiredPassword.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredPassword.Location = new System.Drawing.Point(679, 121);
            this.lblRequiredPassword.Name = "lblRequiredPassword";
            this.lblRequiredPassword.Size = new System.Drawing.Size(13, 16);
            this.lblRequiredPassword.TabIndex = 105;
            this.lblRequiredPassword.Text = "*";
            // 
            // CtrRegisterRENTENO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanRegisterByPhone);
            this.Name = "CtrRegisterRENTENO";
            this.Size = new System.Drawing.Size(831, 450);
            this.PanRegisterByPhone.ResumeLayout(false);
            this.PanRegisterByPhone.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlEmail.ResumeLayout(false);
            this.pnlEmail.PerformLayout();
            this.pnlPassword.ResumeLayout(false);
            this.pnlPassword.PerformLayout();
            this.pnlGetVerificationCode.ResumeLayout(false);
            this.pnlVerificationCode.ResumeLayout(false);
            this.pnlVerificationCode.PerformLayout();
            this.pnlContacts.ResumeLayout(false);
            this.pnlContacts.PerformLayout();
            this.pnlUserAccount.ResumeLayout(false);
            this.pnlUserAccount.PerformLayout();
            this.pnlPhoneNumber.ResumeLayout(false);
            this.pnlPhoneNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRegistering)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer TimeVerificationCode;
        private Comm.Controls.VCL.PanelEx PanRegisterByPhone;
        private System.Windows.Forms.Label lblCheckVerificationCode;
        private System.Windows.Forms.Label lblCheckContacts;
        private System.Windows.Forms.Label lblCheckPhoneNum;
        private System.Windows.Forms.Button btnGetVerificationCode;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Label lblVerificationCode;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblPhoneNumber;
        private System.Windows.Forms.Label lblRequiredVerificationCode;
        private System.Windows.Forms.Label lblRequiredPhoneNumber;
        private System.Windows.Forms.Label lblRequiredUserAccount;
        private System.Windows.Forms.Label lblUserAccount;
        private System.Windows.Forms.Label lblRequiredEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblRequiredContacts;
        private System.Windows.Forms.Label lblContacts;
        private System.Windows.Forms.Label lblHadAccount;
        private System.Windows.Forms.Label lblRequiredPassword;
        private System.Windows.Forms.Label lblRegisterError;
        private System.Windows.Forms.Label lblCheckPassword;
        private System.Windows.Forms.Label lblCheckUserAccount;
        private System.Windows.Forms.Label lblCheckEmail;
        private System.Windows.Forms.CheckBox cbAcceptAgreement;
        private System.Windows.Forms.LinkLabel lnklblBackToLogin;
        private System.Windows.Forms.Label lblRegAcceptAgreement;
        private System.Windows.Forms.PictureBox pbRegistering;
        private Comm.Controls.VCL.PanelEx pnlPhoneNumber;
        private System.Windows.Forms.TextBox tbPhoneNumber;
        private Comm.Controls.VCL.PanelEx pnlContacts;
        private System.Windows.Forms.TextBox tbContacts;
        private Comm.Controls.VCL.PanelEx pnlUserAccount;
        private System.Windows.Forms.TextBox tbUserAccount;
        private Comm.Controls.VCL.PanelEx pnlGetVerificationCode;
        private Comm.Controls.VCL.PanelEx pnlVerificationCode;
        private System.Windows.Forms.TextBox tbVerificationCode;
        private Comm.Controls.VCL.PanelEx pnlEmail;
        private System.Windows.Forms.TextBox tbEmail;
        private Comm.Controls.VCL.PanelEx pnlPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.TextBox txtOrganizationName;
        private System.Windows.Forms.Label label1;
    }
}
