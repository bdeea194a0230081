namespace WELRITEC.CountryPublicBiddingInfo.Views.User
{
    partial class FrmOrgRegister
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
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlCodeType = new Comm.Controls.VCL.PanelEx();
            this.cboxCodeType = new System.Windows.Forms.ComboBox();
            this.pnlOrg = new Comm.Controls.VCL.PanelEx();
            this.tbOrg = new System.Windows.Forms.TextBox();
            this.lblLegalPerson = new System.Windows.Forms.Label();
            this.lblLinkMan = new System.Windows.Forms.Label();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.lblCellPhone = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblWeChat = new System.Windows.Forms.Label();
            this.lblRequireLegalPerson = new System.Windows.Forms.Label();
            this.lblRequireLinkMan = new System.Windows.Forms.Label();
            this.lblRequireTelephone = new System.Windows.Forms.Label();
            this.lblRequireCellphone = new System.Windows.Forms.Label();
            this.lblRequireEmail = new System.Windows.Forms.Label();
            this.pnlLegalPerson = new Comm.Controls.VCL.PanelEx();
            this.tbLegalPerson = new System.Windows.Forms.TextBox();
            this.pnlLinkMan = new Comm.Controls.VCL.PanelEx();
            this.tbLinkMan = new System.Windows.Forms.TextBox();
            this.pnlTelephone = new Comm.Controls.VCL.PanelEx();
            this.tbTelephone = new System.Windows.Forms.TextBox();
            this.pnlCellPhone = new Comm.Controls.VCL.PanelEx();
            this.tbCellPhone = new System.Windows.Forms.TextBox();
            this.pnlEmail = new Comm.Controls.VCL.PanelEx();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.pnlWeChat = new Comm.Controls.VCL.PanelEx();
            this.tbWeChat = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblRequireOrg = new System.Windows.Forms.Label();
            this.lblRegisterError = new System.Windows.Forms.Label();
            this.pbRegistering = new System.Windows.Forms.PictureBox();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlCodeType.SuspendLayout();
            this.pnlOrg.SuspendLayout();
            this.pnlLegalPerson.SuspendLayout();
            this.pnlLinkMan.SuspendLayout();
            this.pnlTelephone.SuspendLayout();
            this.pnlCellPhone.SuspendLayout();
            this.pnlEmail.SuspendLayout();
            this.pnlWeChat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRegistering)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTitle.Location = new System.Drawing.Point(118, 23);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(232, 27);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "注册申请发布工具标识码";
            // 
            // pnlCodeType
            // 
            this.pnlCodeType.BackColor = System.Drawing.SystemColors.Window;
            borderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle1.LineWidth = 0.5F;
            this.pnlCodeType.BorderRenderStyle = borderRenderStyle1;
            this.pnlCodeType.Controls.Add(this.cboxCodeType);
            this.pnlCodeType.Location = new System.Drawing.Point(23, 75);
            this.pnlCodeType.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.pnlCodeType.Name = "pnlCodeType";
            this.pnlCodeType.Size = new System.Drawing.Size(146, 30);
            this.pnlCodeType.TabIndex = 0;
            // 
            // cboxCodeType
            // 
            this.cboxCodeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboxCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxCodeType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboxCodeType.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cboxCodeType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cboxCodeType.FormattingEnabled = true;
            this.cboxCodeType.ItemHeight = 19;
            this.cboxCodeType.Items.AddRange(new object[] {
            "统一社会信用代码",
            "组织机构代码",
            "其他\"一证一照\"代码",
            "其他"});
            this.cboxCodeType.Location = new System.Drawing.Point(3, 2);
            this.cboxCodeType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cboxCodeType.MaxLength = 15;
            this.cboxCodeType.Name = "cboxCodeType";
            this.cboxCodeType.Size = new System.Drawing.Size(140, 27);
            this.cboxCodeType.TabIndex = 8;
            // 
            // pnlOrg
            // 
            this.pnlOrg.BackColor = System.Drawing.SystemColors.Window;
            borderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle2.LineWidth = 0.5F;
            this.pnlOrg.BorderRenderStyle = borderRenderStyle2;
            this.pnlOrg.Controls.Add(this.tbOrg);
            this.pnlOrg.Location = new System.Drawing.Point(175, 75);
            this.pnlOrg.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.pnlOrg.Name = "pnlOrg";
            this.pnlOrg.Size = new System.Drawing.Size(240, 30);
            this.pnlOrg.TabIndex = 1;
            // 
            // tbOrg
            // 
            this.tbOrg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOrg.Location = new System.Drawing.Point(2, 6);
            this.tbOrg.MaxLength = 50;
            this.tbOrg.Name = "tbOrg";
            this.tbOrg.Size = new System.Drawing.Size(233, 19);
            this.tbOrg.TabIndex = 1;
            this.tbOrg.Enter += new System.EventHandler(this.tbOrg_Enter);
            this.tbOrg.Leave += new System.EventHandler(this.tbOrg_Leave);
            // 
            // lblLegalPerson
            // 
            this.lblLegalPerson.AutoSize = true;
            this.lblLegalPerson.Location = new System.Drawing.Point(90, 126);
            this.lblLegalPerson.Name = "lblLegalPerson";
            this.lblLegalPerson.Size = new System.Drawing.Size(79, 20);
            this.lblLegalPerson.TabIndex = 9;
            this.lblLegalPerson.Text = "机构名称：";
            // 
            // lblLinkMan
            // 
            this.lblLinkMan.AutoSize = true;
            this.lblLinkMan.Location = new System.Drawing.Point(104, 171);
            this.lblLinkMan.Name = "lblLinkMan";
            this.lblLinkMan.Size = new System.Drawing.Size(65, 20);
            this.lblLinkMan.TabIndex = 10;
            this.lblLinkMan.Text = "联系人：";
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Location = new System.Drawing.Point(90, 213);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(79, 20);
            this.lblTelephone.TabIndex = 10;
            this.lblTelephone.Text = "联系电话：";
            // 
            // lblCellPhone
            // 
            this.lblCellPhone.AutoSize = true;
            this.lblCellPhone.Location = new System.Drawing.Point(90, 257);
            this.lblCellPhone.Name = "lblCellPhone";
            this.lblCellPhone.Size = new System.Drawing.Size(79, 20);
            this.lblCellPhone.TabIndex = 10;
            this.lblCellPhone.Text = "手机号码：";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(90, 300);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(79, 20);
            this.lblEmail.TabIndex = 10;
            this.lblEmail.Text = "电子邮箱：";
            // 
            // lblWeChat
            // 
            this.lblWeChat.AutoSize = true;
            this.lblWeChat.Location = new System.Drawing.Point(104, 346);
            this.lblWeChat.Name = "lblWeChat";
            this.lblWeChat.Size = new System.Drawing.Size(65, 20);
            this.lblWeChat.TabIndex = 10;
            this.lblWeChat.Text = "微信号：";
            // 
            // lblRequireLegalPerson
            // 
            this.lblRequireLegalPerson.AutoSize = true;
            this.lblRequireLegalPerson.ForeColor = System.Drawing.Color.Red;
            this.lblRequireLegalPerson.Location = new System.Drawing.Point(70, 126);
            this.lblRequireLegalPerson.Name = "lblRequireLegalPerson";
            this.lblRequireLegalPerson.Size = new System.Drawing.Size(15, 20);
            this.lblRequireLegalPerson.TabIndex = 11;
            this.lblRequireLegalPerson.Text = "*";
            this.lblRequireLegalPerson.Visible = false;
            // 
            // lblRequireLinkMan
            // 
            this.lblRequireLinkMan.AutoSize = true;
            this.lblRequireLinkMan.ForeColor = System.Drawing.Color.Red;
            this.lblRequireLinkMan.Location = new System.Drawing.Point(83, 171);
            this.lblRequireLinkMan.Name = "lblRequireLinkMan";
            this.lblRequireLinkMan.Size = new System.Drawing.Size(15, 20);
            this.lblRequireLinkMan.TabIndex = 11;
            this.lblRequireLinkMan.Text = "*";
            this.lblRequireLinkMan.Visible = false;
            // 
            // lblRequireTelephone
            // 
            this.lblRequireTelephone.AutoSize = true;
            this.lblRequireTelephone.ForeColor = System.Drawing.Color.Red;
            this.lblRequireTelephone.Location = new System.Drawing.Point(70, 214);
            this.lblRequireTelephone.Name = "lblRequireTelephone";
            this.lblRequireTelephone.Size = new System.Drawing.Size(15, 20);
            this.lblRequireTelephone.TabIndex = 11;
            this.lblRequireTelephone.Text = "*";
            this.lblRequireTelephone.Visible = false;
            // 
            // lblRequireCellphone
            // 
            this.lblRequireCellphone.AutoSize = true;
            this.lblRequireCellphone.ForeColor = System.Drawing.Color.Red;
            this.lblRequireCellphone.Location = new System.Drawing.Point(70, 257);
            this.lblRequireCellphone.Name = "lblRequireCellphone";
            this.lblRequireCellphone.Size = new System.Drawing.Size(15, 20);
            this.lblRequireCellphone.TabIndex = 11;
            this.lblRequireCellphone.Text = "*";
            this.lblRequireCellphone.Visible = false;
            // 
            // lblRequireEmail
            // 
            this.lblRequireEmail.AutoSize = true;
            this.lblRequireEmail.ForeColor = System.Drawing.Color.Red;
            this.lblRequireEmail.Location = new System.Drawing.Point(70, 300);
            this.lblRequireEmail.Name = "lblRequireEmail";
            this.lblRequireEmail.Size = new System.Drawing.Size(15, 20);
            this.lblRequireEmail.TabIndex = 11;
            this.lblRequireEmail.Text = "*";
            this.lblRequireEmail.Visible = false;
            // 
            // pnlLegalPerson
            // 
            this.pnlLegalPerson.BackColor = System.Drawing.SystemColors.Window;
            borderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle3.LineWidth = 0.5F;
            this.pnlLegalPerson.BorderRenderStyle = borderRenderStyle3;
            this.pnlLegalPerson.Controls.Add(this.tbLegalPerson);
            this.pnlLegalPerson.Location = new System.Drawing.Point(175, 121);
            this.pnlLegalPerson.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.pnlLegalPerson.Name = "pnlLegalPerson";
            this.pnlLegalPerson.Size = new System.Drawing.Size(240, 30);
            this.pnlLegalPerson.TabIndex = 2;
            // 
            // tbLegalPerson
            // 
            this.tbLegalPerson.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLegalPerson.Location = new System.Drawing.Point(2, 6);
            this.tbLegalPerson.MaxLength = 30;
            this.tbLegalPerson.Name = "tbLegalPerson";
            this.tbLegalPerson.Size = new System.Drawing.Size(233, 19);
            this.tbLegalPerson.TabIndex = 1;
            this.tbLegalPerson.Enter += new System.EventHandler(this.tbOrg_Enter);
            this.tbLegalPerson.Leave += new System.EventHandler(this.tbOrg_Leave);
            // 
            // pnlLinkMan
            // 
            this.pnlLinkMan.BackColor = System.Drawing.SystemColors.Window;
            borderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle4.LineWidth = 0.5F;
            this.pnlLinkMan.BorderRenderStyle = borderRenderStyle4;
            this.pnlLinkMan.Controls.Add(this.tbLinkMan);
            this.pnlLinkMan.Location = new System.Drawing.Point(175, 165);
            this.pnlLinkMan.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.pnlLinkMan.Name = "pnlLinkMan";
            this.pnlLinkMan.Size = new System.Drawing.Size(240, 30);
            this.pnlLinkMan.TabIndex = 3;
            // 
            // tbLinkMan
            // 
            this.tbLinkMan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLinkMan.Location = new System.Drawing.Point(2, 6);
            this.tbLinkMan.MaxLength = 30;
            this.tbLinkMan.Name = "tbLinkMan";
            this.tbLinkMan.Size = new System.Drawing.Size(233, 19);
            this.tbLinkMan.TabIndex = 1;
            this.tbLinkMan.Enter += new System.EventHandler(this.tbOrg_Enter);
            this.tbLinkMan.Leave += new System.EventHandler(this.tbOrg_Leave);
            // 
            // pnlTelephone
            // 
            this.pnlTelephone.BackColor = System.Drawing.SystemColors.Window;
            borderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle5.LineWidth = 0.5F;
            this.pnlTelephone.BorderRenderStyle = borderRenderStyle5;
            this.pnlTelephone.Controls.Add(this.tbTelephone);
            this.pnlTelephone.Location = new System.Drawing.Point(175, 208);
            this.pnlTelephone.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.pnlTelephone.Name = "pnlTelephone";
            this.pnlTelephone.Size = new System.Drawing.Size(240, 30);
            this.pnlTelephone.TabIndex = 4;
            // 
            // tbTelephone
            // 
            this.tbTelephone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbTelephone.Location = new System.Drawing.Point(2, 6);
            this.tbTelephone.MaxLength = 25;
            this.tbTelephone.Name = "tbTelephone";
            this.tbTelephone.Size = new System.Drawing.Size(233, 19);
            this.tbTelephone.TabIndex = 1;
            this.tbTelephone.Enter += new System.EventHandler(this.tbOrg_Enter);
            this.tbTelephone.Leave += new System.EventHandler(this.tbOrg_Leave);
            // 
            // pnlCellPhone
            // 
            this.pnlCellPhone.BackColor = System.Drawing.SystemColors.Window;
            borderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle6.LineWidth = 0.5F;
            this.pnlCellPhone.BorderRenderStyle = borderRenderStyle6;
            this.pnlCellPhone.Controls.Add(this.tbCellPhone);
            this.pnlCellPhone.Location = new System.Drawing.Point(175, 251);
            this.pnlCellPhone.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.pnlCellPhone.Name = "pnlCellPhone";
            this.pnlCellPhone.Size = new System.Drawing.Size(240, 30);
            this.pnlCellPhone.TabIndex = 5;
            // 
            // tbCellPhone
            // 
            this.tbCellPhone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCellPhone.Location = new System.Drawing.Point(2, 6);
            this.tbCellPhone.MaxLength = 25;
            this.tbCellPhone.Name = "tbCellPhone";
            this.tbCellPhone.Size = new System.Drawing.Size(233, 19);
            this.tbCellPhone.TabIndex = 1;
            this.tbCellPhone.Enter += new System.EventHandler(this.tbOrg_Enter);
            this.tbCellPhone.Leave += new System.EventHandler(this.tbOrg_Leave);
            // 
            // pnlEmail
            // 
            this.pnlEmail.BackColor = System.Drawing.SystemColors.Window;
            borderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle7.LineWidth = 0.5F;
            this.pnlEmail.BorderRenderStyle = borderRenderStyle7;
            this.pnlEmail.Controls.Add(this.tbEmail);
            this.pnlEmail.Location = new System.Drawing.Point(175, 295);
            this.pnlEmail.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.pnlEmail.Name = "pnlEmail";
            this.pnlEmail.Size = new System.Drawing.Size(240, 30);
            this.pnlEmail.TabIndex = 6;
            // 
            // tbEmail
            // 
            this.tbEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbEmail.Location = new System.Drawing.Point(2, 6);
            this.tbEmail.MaxLength = 30;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(233, 19);
            this.tbEmail.TabIndex = 1;
            this.tbEmail.Enter += new System.EventHandler(this.tbOrg_Enter);
            this.tbEmail.Leave += new System.EventHandler(this.tbOrg_Leave);
            // 
            // pnlWeChat
            // 
            this.pnlWeChat.BackColor = System.Drawing.SystemColors.Window;
            borderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle8.LineWidth = 0.5F;
            this.pnlWeChat.BorderRenderStyle = borderRenderStyle8;
            this.pnlWeChat.Controls.Add(this.tbWeChat);
            this.pnlWeChat.Location = new System.Drawing.Point(175, 340);
            this.pnlWeChat.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.pnlWeChat.Name = "pnlWeChat";
            this.pnlWeChat.Size = new System.Drawing.Size(240, 30);
            this.pnlWeChat.TabIndex = 7;
            // 
            // tbWeChat
            // 
            this.tbWeChat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbWeChat.Location = new System.Drawing.Point(2, 6);
            this.tbWeChat.MaxLength = 30;
            this.tbWeChat.Name = "tbWeChat";
            this.tbWeChat.Size = new System.Drawing.Size(233, 19);
            this.tbWeChat.TabIndex = 1;
            this.tbWeChat.Enter += new System.EventHandler(this.tbOrg_Enter);
            this.tbWeChat.Leave += new System.EventHandler(this.tbOrg_Leave);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackgroundImage = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.btnBackImg;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(125, 410);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(215, 40);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "立即申请";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblRequireOrg
            // 
            this.lblRequireOrg.AutoSize = true;
            this.lblRequireOrg.ForeColor = System.Drawing.Color.Red;
            this.lblRequireOrg.Location = new System.Drawing.Point(5, 79);
            this.lblRequireOrg.Name = "lblRequireOrg";
            this.lblRequireOrg.Size = new System.Drawing.Size(15, 20);
            this.lblRequireOrg.TabIndex = 11;
            this.lblRequireOrg.Text = "*";
            this.lblRequireOrg.Visible = false;
            // 
            // lblRegisterError
            // 
            this.lblRegisterError.AutoSize = true;
            this.lblRegisterError.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRegisterError.ForeColor = System.Drawing.Color.Red;
            this.lblRegisterError.Location = new System.Drawing.Point(122, 387);
            this.lblRegisterError.Name = "lblRegisterError";
            this.lblRegisterError.Size = new System.Drawing.Size(30, 16);
            this.lblRegisterError.TabIndex = 119;
            this.lblRegisterError.Text = "提示";
            this.lblRegisterError.Visible = false;
            // 
            // pbRegistering
            // 
            this.pbRegistering.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbRegistering.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.logining;
            this.pbRegistering.Location = new System.Drawing.Point(123, 387);
            this.pbRegistering.Name = "pbRegistering";
            this.pbRegistering.Size = new System.Drawing.Size(217, 17);
            this.pbRegistering.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRegistering.TabIndex = 118;
            this.pbRegistering.TabStop = false;
            this.pbRegistering.Visible = false;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.btnOK);
            this.pnlContent.Controls.Add(this.lblRegisterError);
            this.pnlContent.Controls.Add(this.pnlCodeType);
            this.pnlContent.Controls.Add(this.lblRequireOrg);
            this.pnlContent.Controls.Add(this.lblRequireLinkMan);
            this.pnlContent.Controls.Add(this.lblRequireTelephone);
            this.pnlContent.Controls.Add(this.lblRequireCellphone);
            this.pnlContent.Controls.Add(this.lblRequireLegalPerson);
            this.pnlContent.Controls.Add(this.lblRequireEmail);
            this.pnlContent.Controls.Add(this.lblTitle);
            this.pnlContent.Controls.Add(this.pbRegistering);
            this.pnlContent.Controls.Add(this.pnlOrg);
            this.pnlContent.Controls.Add(this.pnlLegalPerson);
            this.pnlContent.Controls.Add(this.pnlWeChat);
            this.pnlContent.Controls.Add(this.pnlLinkMan);
            this.pnlContent.Controls.Add(this.lblLegalPerson);
            this.pnlContent.Controls.Add(this.lblLinkMan);
            this.pnlContent.Controls.Add(this.lblTelephone);
            this.pnlContent.Controls.Add(this.lblCellPhone);
            this.pnlContent.Controls.Add(this.lblEmail);
            this.pnlContent.Controls.Add(this.lblWeChat);
            this.pnlContent.Controls.Add(this.pnlEmail);
            this.pnlContent.Controls.Add(this.pnlTelephone);
            this.pnlContent.Controls.Add(this.pnlCellPhone);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(1, 30);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(463, 468);
            this.pnlContent.TabIndex = 120;
            // 
            // FrmOrgRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(465, 500);
            this.Controls.Add(this.pnlContent);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(465, 500);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(465, 500);
            this.Name = "FrmOrgRegister";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.pnlCodeType.ResumeLayout(false);
            this.pnlOrg.ResumeLayout(false);
            this.pnlOrg.PerformLayout();
            this.pnlLegalPerson.ResumeLayout(false);
            this.pnlLegalPerson.PerformLayout();
            this.pnlLinkMan.ResumeLayout(false);
            this.pnlLinkMan.PerformLayout();
            this.pnlTelephone.ResumeLayout(false);
            this.pnlTelephone.PerformLayout();
            this.pnlCellPhone.ResumeLayout(false);
            this.pnlCellPhone.PerformLayout();
            this.pnlEmail.ResumeLayout(false);
            this.pnlEmail.PerformLayout();
            this.pnlWeChat.ResumeLayout(false);
            this.pnlWeChat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRegistering)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private Comm.Controls.VCL.PanelEx pnlCodeType;
        private System.Windows.Forms.ComboBox cboxCodeType;
        private Comm.Controls.VCL.PanelEx pnlOrg;
        private System.Windows.Forms.TextBox tbOrg;
        private System.Windows.Forms.Label lblLegalPerson;
        private System.Windows.Forms.Label lblLinkMan;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.Label lblCellPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblWeChat;
        private System.Windows.Forms.Label lblRequireLegalPerson;
        private System.Windows.Forms.Label lblRequireLinkMan;
        private System.Windows.Forms.Label lblRequireTelephone;
        private System.Windows.Forms.Label lblRequireCellphone;
        private System.Windows.Forms.Label lblRequireEmail;
        private Comm.Controls.VCL.PanelEx pnlLegalPerson;
        private System.Windows.Forms.TextBox tbLegalPerson;
        private Comm.Controls.VCL.PanelEx pnlLinkMan;
        private System.Windows.Forms.TextBox tbLinkMan;
        private Comm.Controls.VCL.PanelEx pnlTelephone;
        private System.Windows.Forms.TextBox tbTelephone;
        private Comm.Controls.VCL.PanelEx pnlCellPhone;
        private System.Windows.Forms.TextBox tbCellPhone;
        private Comm.Controls.VCL.PanelEx pnlEmail;
        private System.Windows.Forms.TextBox tbEmail;
        private Comm.Controls.VCL.PanelEx pnlWeChat;
        private System.Windows.Forms.TextBox tbWeChat;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblRequireOrg;
        private System.Windows.Forms.Label lblRegisterError;
        private System.Windows.Forms.PictureBox pbRegistering;
        private System.Windows.Forms.Panel pnlContent;
    }
}
