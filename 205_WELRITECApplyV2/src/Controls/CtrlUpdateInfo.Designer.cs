namespace WELRITEC.ApplyV2.Controls
{
    partial class CtrlUpdateInfo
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle2 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle3 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle4 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle5 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle6 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlUpdateInfo));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle7 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            this.panelApplyInfo = new System.Windows.Forms.Panel();
            this.pnlApplyInfoTop = new Comm.Controls.VCL.PanelEx();
            this.label17 = new System.Windows.Forms.Label();
            this.lblZipCode = new System.Windows.Forms.Label();
            this.txtZipCode = new Comm.Controls.VCL.TextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAddress = new Comm.Controls.VCL.TextBoxEx();
            this.lblIDHint = new System.Windows.Forms.Label();
            this.lblMailHint = new System.Windows.Forms.Label();
            this.txtID = new Comm.Controls.VCL.TextBoxEx();
            this.lblIDCard = new System.Windows.Forms.Label();
            this.lblMail = new System.Windows.Forms.Label();
            this.txtMail = new Comm.Controls.VCL.TextBoxEx();
            this.lblIDStar = new System.Windows.Forms.Label();
            this.lblLinkTelStar = new System.Windows.Forms.Label();
            this.lblLinkTelHint = new System.Windows.Forms.Label();
            this.lblLinkHint = new System.Windows.Forms.Label();
            this.txtTel = new Comm.Controls.VCL.TextBoxEx();
            this.lbltel = new System.Windows.Forms.Label();
            this.lblLinkman = new System.Windows.Forms.Label();
            this.txtlink = new Comm.Controls.VCL.TextBoxEx();
            this.lblMailStar = new System.Windows.Forms.Label();
            this.lblLinkStart = new System.Windows.Forms.Label();
            this.pnlAttachment = new System.Windows.Forms.Panel();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.flowAttachment = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label18 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.picAttachment = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlAction = new Comm.Controls.VCL.PanelEx();
            this.cbAcceptAgreement = new System.Windows.Forms.CheckBox();
            this.lblAcceptAgreement = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlCACheck = new Comm.Controls.VCL.PanelRound();
            this.txtCAApplyCode = new Comm.Controls.VCL.TextBoxEx();
            this.lblCAApplying = new System.Windows.Forms.Label();
            this.lblApplyCA = new System.Windows.Forms.Label();
            this.lblNoCAHint = new System.Windows.Forms.Label();
            this.lblNeedCAHint = new System.Windows.Forms.Label();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panelApplyInfo.SuspendLayout();
            this.pnlApplyInfoTop.SuspendLayout();
            this.pnlAttachment.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.pnlCACheck.SuspendLayout();
            this.pnlSignUpSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelApplyInfo
            // 
            this.panelApplyInfo.BackColor = System.Drawing.Color.White;
            this.panelApplyInfo.Controls.Add(this.pnlApplyInfoTop);
            this.panelApplyInfo.Controls.Add(this.lblZipCode);
            this.panelApplyInfo.Controls.Add(this.txtZipCode);
            this.panelApplyInfo.Controls.Add(this.label8);
            this.panelApplyInfo.Controls.Add(this.txtAddress);
            this.panelApplyInfo.Controls.Add(this.lblIDHint);
            this.panelApplyInfo.Controls.Add(this.lblMailHint);
            this.panelApplyInfo.Controls.Add(this.txtID);
            this.panelApplyInfo.Controls.Add(this.lblIDCard);
            this.panelApplyInfo.Controls.Add(this.lblMail);
            this.panelApplyInfo.Controls.Add(this.txtMail);
            this.panelApplyInfo.Controls.Add(this.lblIDStar);
            this.panelApplyInfo.Controls.Add(this.lblLinkTelStar);
            this.panelApplyInfo.Controls.Add(this.lblLinkTelHint);
            this.panelApplyInfo.Controls.Add(this.lblLinkHint);
            this.panelApplyInfo.Controls.Add(this.txtTel);
            this.panelApplyInfo.Controls.Add(this.lbltel);
            this.panelApplyInfo.Controls.Add(this.lblLinkman);
            this.panelApplyInfo.Controls.Add(this.txtlink);
            this.panelApplyInfo.Controls.Add(this.lblMailStar);
            this.panelApplyInfo.Controls.Add(this.lblLinkStart);
            this.panelApplyInfo.Controls.Add(this.pnlAttachment);
            this.panelApplyInfo.Location = new System.Drawing.Point(0, 0);
            this.panelApplyInfo.Name = "panelApplyInfo";
            this.panelApplyInfo.Size = new System.Drawing.Size(932, 260);
            this.panelApplyInfo.TabIndex = 3;
            // 
            // pnlApplyInfoTop
            // 
            this.pnlApplyInfoTop.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlApplyInfoTop.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlApplyInfoTop.Controls.Add(this.label17);
            this.pnlApplyInfoTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlApplyInfoTop.Location = new System.Drawing.Point(0, 0);
            this.pnlApplyInfoTop.Name = "pnlApplyInfoTop";
            this.pnlApplyInfoTop.Size = new System.Drawing.Size(932, 35);
            this.pnlApplyInfoTop.TabIndex = 53;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label17.Location = new System.Drawing.Point(15, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 19);
            this.label17.TabIndex = 50;
            this.label17.Text = "详细信息";
            // 
            // lblZipCode
            // 
            this.lblZipCode.AutoSize = true;
            this.lblZipCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZipCode.Location = new System.Drawing.Point(51, 135);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(37, 20);
            this.lblZipCode.TabIndex = 52;
            this.lblZipCode.Text = "邮编";
            // 
            // txtZipCode
            // 
            this.txtZipCode.AllowReturn = false;
            tTextBoxBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            this.txtZipCode.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.txtZipCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtZipCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtZipCode.Location = new System.Drawing.Point(92, 132);
            this.txtZipCode.MaxLength = 50;
            this.txtZipCode.Multiline = true;
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.Size = new System.Drawing.Size(230, 26);
            this.txtZipCode.TabIndex = 4;
            this.txtZipCode.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtZipCode.WordWrap = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.Location = new System.Drawing.Point(449, 135);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 45;
            this.label8.Text = "联系地址";
            // 
            // txtAddress
            // 
            this.txtAddress.AllowReturn = false;
            tTextBoxBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle2.LineWidth = 1F;
            this.txtAddress.BorderRenderStyle = tTextBoxBorderRenderStyle2;
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAddress.Location = new System.Drawing.Point(517, 132);
            this.txtAddress.MaxLength = 150;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(230, 26);
            this.txtAddress.TabIndex = 5;
            this.txtAddress.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtAddress.WordWrap = false;
            // 
            // lblIDHint
            // 
            this.lblIDHint.AutoSize = true;
            this.lblIDHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIDHint.ForeColor = System.Drawing.Color.Red;
            this.lblIDHint.Location = new System.Drawing.Point(768, 97);
            this.lblIDHint.Name = "lblIDHint";
            this.lblIDHint.Size = new System.Drawing.Size(104, 17);
            this.lblIDHint.TabIndex = 42;
            this.lblIDHint.Text = "身份证格式不正确";
            this.lblIDHint.Visible = false;
            // 
            // lblMailHint
            // 
            this.lblMailHint.AutoSize = true;
            this.lblMailHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMailHint.ForeColor = System.Drawing.Color.Red;
            this.lblMailHint.Location = new System.Drawing.Point(343, 95);
            this.lblMailHint.Name = "lblMailHint";
            this.lblMailHint.Size = new System.Drawing.Size(32, 17);
            this.lblMailHint.TabIndex = 41;
            this.lblMailHint.Text = "提示";
            this.lblMailHint.Visible = false;
            // 
            // txtID
            // 
            this.txtID.AllowReturn = false;
            tTextBoxBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle3.LineWidth = 1F;
            this.txtID.BorderRenderStyle = tTextBoxBorderRenderStyle3;
            this.txtID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtID.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtID.Location = new System.Drawing.Point(517, 91);
            this.txtID.MaxLength = 20;
            this.txtID.Multiline = true;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(230, 26);
            this.txtID.TabIndex = 3;
            this.txtID.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtID.WordWrap = false;
            // 
            // lblIDCard
            // 
            this.lblIDCard.AutoSize = true;
            this.lblIDCard.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIDCard.Location = new System.Drawing.Point(449, 94);
            this.lblIDCard.Name = "lblIDCard";
            this.lblIDCard.Size = new System.Drawing.Size(65, 20);
            this.lblIDCard.TabIndex = 39;
            this.lblIDCard.Text = "身份证号";
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;
            this.lblMail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMail.Location = new System.Drawing.Point(51, 94);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(37, 20);
            this.lblMail.TabIndex = 38;
            this.lblMail.Text = "邮箱";
            // 
            // txtMail
            // 
            this.txtMail.AllowReturn = false;
            tTextBoxBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle4.LineWidth = 1F;
            this.txtMail.BorderRenderStyle = tTextBoxBorderRenderStyle4;
            this.txtMail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMail.Location = new System.Drawing.Point(92, 91);
            this.txtMail.MaxLength = 50;
            this.txtMail.Multiline = true;
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(230, 26);
            this.txtMail.TabIndex = 2;
            this.txtMail.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtMail.WordWrap = false;
            // 
            // lblIDStar
            // 
            this.lblIDStar.AutoSize = true;
            this.lblIDStar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIDStar.ForeColor = System.Drawing.Color.Red;
            this.lblIDStar.Location = new System.Drawing.Point(750, 97);
            this.lblIDStar.Name = "lblIDStar";
            this.lblIDStar.Size = new System.Drawing.Size(13, 16);
            this.lblIDStar.TabIndex = 36;
            this.lblIDStar.Text = "*";
            // 
            // lblLinkTelStar
            // 
            this.lblLinkTelStar.AutoSize = true;
            this.lblLinkTelStar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkTelStar.ForeColor = System.Drawing.Color.Red;
            this.lblLinkTelStar.Location = new System.Drawing.Point(749, 55);
            this.lblLinkTelStar.Name = "lblLinkTelStar";
            this.lblLinkTelStar.Size = new System.Drawing.Size(13, 16);
            this.lblLinkTelStar.TabIndex = 35;
            this.lblLinkTelStar.Text = "*";
            // 
            // lblLinkTelHint
            // 
            this.lblLinkTelHint.AutoSize = true;
            this.lblLinkTelHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkTelHint.ForeColor = System.Drawing.Color.Red;
            this.lblLinkTelHint.Location = new System.Drawing.Point(768, 55);
            this.lblLinkTelHint.Name = "lblLinkTelHint";
            this.lblLinkTelHint.Size = new System.Drawing.Size(116, 17);
            this.lblLinkTelHint.TabIndex = 34;
            this.lblLinkTelHint.Text = "联系电话格式不正确";
            this.lblLinkTelHint.Visible = false;
            // 
            // lblLinkHint
            // 
            this.lblLinkHint.AutoSize = true;
            this.lblLinkHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkHint.ForeColor = System.Drawing.Color.Red;
            this.lblLinkHint.Location = new System.Drawing.Point(343, 55);
            this.lblLinkHint.Name = "lblLinkHint";
            this.lblLinkHint.Size = new System.Drawing.Size(92, 17);
            this.lblLinkHint.TabIndex = 33;
            this.lblLinkHint.Text = "联系人不能为空";
            this.lblLinkHint.Visible = false;
            // 
            // txtTel
            // 
            this.txtTel.AllowReturn = false;
            tTextBoxBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle5.LineWidth = 1F;
            this.txtTel.BorderRenderStyle = tTextBoxBorderRenderStyle5;
            this.txtTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTel.Location = new System.Drawing.Point(516, 50);
            this.txtTel.MaxLength = 20;
            this.txtTel.Multiline = true;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(230, 26);
            this.txtTel.TabIndex = 1;
            this.txtTel.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtTel.WordWrap = false;
            // 
            // lbltel
            // 
            this.lbltel.AutoSize = true;
            this.lbltel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbltel.Location = new System.Drawing.Point(448, 53);
            this.lbltel.Name = "lbltel";
            this.lbltel.Size = new System.Drawing.Size(65, 20);
            this.lbltel.TabIndex = 31;
            this.lbltel.Text = "联系电话";
            // 
            // lblLinkman
            // 
            this.lblLinkman.AutoSize = true;
            this.lblLinkman.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkman.Location = new System.Drawing.Point(37, 53);
            this.lblLinkman.Name = "lblLinkman";
            this.lblLinkman.Size = new System.Drawing.Size(51, 20);
            this.lblLinkman.TabIndex = 30;
            this.lblLinkman.Text = "联系人";
            // 
            // txtlink
            // 
            this.txtlink.AllowReturn = false;
            tTextBoxBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle6.LineWidth = 1F;
            this.txtlink.BorderRenderStyle = tTextBoxBorderRenderStyle6;
            this.txtlink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtlink.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtlink.Location = new System.Drawing.Point(92, 50);
            this.txtlink.MaxLength = 10;
            this.txtlink.Multiline = true;
            this.txtlink.Name = "txtlink";
            this.txtlink.Size = new System.Drawing.Size(230, 26);
            this.txtlink.TabIndex = 0;
            this.txtlink.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtlink.WordWrap = false;
            // 
            // lblMailStar
            // 
            this.lblMailStar.AutoSize = true;
            this.lblMailStar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMailStar.ForeColor = System.Drawing.Color.Red;
            this.lblMailStar.Location = new System.Drawing.Point(325, 96);
            this.lblMailStar.Name = "lblMailStar";
            this.lblMailStar.Size = new System.Drawing.Size(13, 16);
            this.lblMailStar.TabIndex = 28;
            this.lblMailStar.Text = "*";
            // 
            // lblLinkStart
            // 
            this.lblLinkStart.AutoSize = true;
            this.lblLinkStart.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkStart.ForeColor = System.Drawing.Color.Red;
            this.lblLinkStart.Location = new System.Drawing.Point(325, 56);
            this.lblLinkStart.Name = "lblLinkStart";
            this.lblLinkStart.Size = new System.Drawing.Size(13, 16);
            this.lblLinkStart.TabIndex = 27;
            this.lblLinkStart.Text = "*";
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.Controls.Add(this.panelEx2);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 170);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(932, 90);
            this.pnlAttachment.TabIndex = 47;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.flowAttachment);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelEx2.Size = new System.Drawing.Size(932, 90);
            this.panelEx2.TabIndex = 47;
            // 
            // flowAttachment
            // 
            this.flowAttachment.AutoScroll = true;
            this.flowAttachment.BackColor = System.Drawing.Color.White;
            this.flowAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowAttachment.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flowAttachment.Location = new System.Drawing.Point(0, 35);
            this.flowAttachment.Name = "flowAttachment";
            this.flowAttachment.Padding = new System.Windows.Forms.Padding(40, 1, 10, 1);
            this.flowAttachment.Size = new System.Drawing.Size(932, 53);
            this.flowAttachment.TabIndex = 59;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx4.Controls.Add(this.label18);
            this.panelEx4.Controls.Add(this.label1);
            this.panelEx4.Controls.Add(this.panelEx3);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(932, 35);
            this.panelEx4.TabIndex = 61;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label18.Location = new System.Drawing.Point(15, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 19);
            this.label18.TabIndex = 52;
            this.label18.Text = "附件";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(229, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(356, 17);
            this.label1.TabIndex = 58;
            this.label1.Text = "注：上传公告中“投标人资格要求”的所有资料，否则报名无效！";
            // 
            // panelEx3
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(0, 137, 229);
            tBorderRenderStyle4.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx3.Controls.Add(this.lblAttachment);
            this.panelEx3.Controls.Add(this.picAttachment);
            this.panelEx3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelEx3.Location = new System.Drawing.Point(58, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(102, 25);
            this.panelEx3.TabIndex = 60;
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAttachment.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachment.ForeColor = System.Drawing.Color.FromArgb(50, 119, 232);
            this.lblAttachment.Location = new System.Drawing.Point(28, 2);
            this.lblAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(65, 20);
            this.lblAttachment.TabIndex = 56;
            this.lblAttachment.Text = "添加附件";
            // 
            // picAttachment
            // 
            this.picAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAttachment.Image = ((System.Drawing.Image)(resources.GetObject("picAttachment.Image")));
            this.picAttachment.Location = new System.Drawing.Point(7, 4);
            this.picAttachment.Name = "picAttachment";
            this.picAttachment.Size = new System.Drawing.Size(17, 17);
            this.picAttachment.TabIndex = 57;
            this.picAttachment.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.pnlAction);
            this.pnlBottom.Controls.Add(this.pnlCACheck);
            this.pnlBottom.Controls.Add(this.pnlSignUpSummary);
            this.pnlBottom.Location = new System.Drawing.Point(0, 264);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlBottom.Size = new System.Drawing.Size(932, 225);
            this.pnlBottom.TabIndex = 4;
            // 
            // pnlAction
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlAction.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlAction.Controls.Add(this.cbAcceptAgreement);
            this.pnlAction.Controls.Add(this.lblAcceptAgreement);
            this.pnlAction.Controls.Add(this.btnClose);
            this.pnlAction.Controls.Add(this.btnApply);
            this.pnlAction.Controls.Add(this.btnCancel);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAction.Location = new System.Drawing.Point(5, 105);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(922, 94);
            this.pnlAction.TabIndex = 119;
            // 
            // cbAcceptAgreement
            // 
            this.cbAcceptAgreement.AutoSize = true;
            this.cbAcceptAgreement.BackColor = System.Drawing.Color.Transparent;
            this.cbAcceptAgreement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbAcceptAgreement.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbAcceptAgreement.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.cbAcceptAgreement.Location = new System.Drawing.Point(341, 15);
            this.cbAcceptAgreement.Name = "cbAcceptAgreement";
            this.cbAcceptAgreement.Size = new System.Drawing.Size(56, 24);
            this.cbAcceptAgreement.TabIndex = 115;
            this.cbAcceptAgreement.Text = "接受";
            this.cbAcceptAgreement.UseVisualStyleBackColor = false;
            // 
            // lblAcceptAgreement
            // 
            this.lblAcceptAgreement.AutoSize = true;
            this.lblAcceptAgreement.BackColor = System.Drawing.Color.Transparent;
            this.lblAcceptAgreement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAcceptAgreement.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAcceptAgreement.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAcceptAgreement.Location = new System.Drawing.Point(389, 15);
            this.lblAcceptAgreement.Name = "lblAcceptAgreement";
            this.lblAcceptAgreement.Size = new System.Drawing.Size(205, 20);
            this.lblAcceptAgreement.TabIndex = 116;
            this.lblAcceptAgreement.Text = "《招标投标交易平台报名须知》";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.DarkGray;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(409, 50);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Visible = false;
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.DarkGray;
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.Enabled = false;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.Location = new System.Drawing.Point(357, 50);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 30);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "提交";
            this.btnApply.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.DarkGray;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(463, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // pnlCACheck
            // 
            this.pnlCACheck.BackColor = System.Drawing.Color.White;
            this.pnlCACheck.BorderColor = System.Drawing.Color.LightPink;
            this.pnlCACheck.BorderLineWidth = 1;
            this.pnlCACheck.Controls.Add(this.txtCAApplyCode);
            this.pnlCACheck.Controls.Add(this.lblCAApplying);
            this.pnlCACheck.Controls.Add(this.lblApplyCA);
            this.pnlCACheck.Controls.Add(this.lblNoCAHint);
            this.pnlCACheck.Controls.Add(this.lblNeedCAHint);
            this.pnlCACheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCACheck.Location = new System.Drawing.Point(5, 50);
            this.pnlCACheck.Name = "pnlCACheck";
            this.pnlCACheck.Padding = new System.Windows.Forms.Padding(6, 22, 6, 10);
            this.pnlCACheck.RoundBackColor = System.Drawing.Color.FromArgb(253, 243, 243);
            this.pnlCACheck.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlCACheck.RoundPadding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.pnlCACheck.Size = new System.Drawing.Size(922, 55);
            this.pnlCACheck.TabIndex = 122;
            this.pnlCACheck.Visible = false;
            // 
            // txtCAApplyCode
            // 
            this.txtCAApplyCode.AllowReturn = false;
            this.txtCAApplyCode.BackColor = System.Drawing.Color.FromArgb(253, 243, 243);
            tTextBoxBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle7.LineWidth = 1F;
            this.txtCAApplyCode.BorderRenderStyle = tTextBoxBorderRenderStyle7;
            this.txtCAApplyCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCAApplyCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCAApplyCode.ForeColor = System.Drawing.Color.LightGray;
            this.txtCAApplyCode.Location = new System.Drawing.Point(583, 19);
            this.txtCAApplyCode.MaxLength = 32;
            this.txtCAApplyCode.Multiline = true;
            this.txtCAApplyCode.Name = "txtCAApplyCode";
            this.txtCAApplyCode.Size = new System.Drawing.Size(226, 26);
            this.txtCAApplyCode.TabIndex = 4;
            this.txtCAApplyCode.Text = "在此录入领取码";
            this.txtCAApplyCode.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtCAApplyCode.WordWrap = false;
            // 
            // lblCAApplying
            // 
            this.lblCAApplying.AutoSize = true;
            this.lblCAApplying.BackColor = System.Drawing.Color.Transparent;
            this.lblCAApplying.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCAApplying.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCAApplying.Location = new System.Drawing.Point(349, 22);
            this.lblCAApplying.Name = "lblCAApplying";
            this.lblCAApplying.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lblCAApplying.Size = new System.Drawing.Size(235, 20);
            this.lblCAApplying.TabIndex = 2;
            this.lblCAApplying.Text = "已办理CA还没有收到！CA领取码：";
            // 
            // lblApplyCA
            // 
            this.lblApplyCA.AutoSize = true;
            this.lblApplyCA.BackColor = System.Drawing.Color.Transparent;
            this.lblApplyCA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblApplyCA.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblApplyCA.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblApplyCA.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblApplyCA.Location = new System.Drawing.Point(284, 22);
            this.lblApplyCA.Name = "lblApplyCA";
            this.lblApplyCA.Size = new System.Drawing.Size(65, 20);
            this.lblApplyCA.TabIndex = 1;
            this.lblApplyCA.Text = "立即办理";
            // 
            // lblNoCAHint
            // 
            this.lblNoCAHint.AutoSize = true;
            this.lblNoCAHint.BackColor = System.Drawing.Color.Transparent;
            this.lblNoCAHint.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNoCAHint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNoCAHint.Location = new System.Drawing.Point(172, 22);
            this.lblNoCAHint.Name = "lblNoCAHint";
            this.lblNoCAHint.Size = new System.Drawing.Size(112, 20);
            this.lblNoCAHint.TabIndex = 0;
            this.lblNoCAHint.Text = "还没有办理CA！";
            // 
            // lblNeedCAHint
            // 
            this.lblNeedCAHint.AutoSize = true;
            this.lblNeedCAHint.BackColor = System.Drawing.Color.Transparent;
            this.lblNeedCAHint.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNeedCAHint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblNeedCAHint.ForeColor = System.Drawing.Color.Red;
            this.lblNeedCAHint.Location = new System.Drawing.Point(6, 22);
            this.lblNeedCAHint.Name = "lblNeedCAHint";
            this.lblNeedCAHint.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.lblNeedCAHint.Size = new System.Drawing.Size(166, 19);
            this.lblNeedCAHint.TabIndex = 0;
            this.lblNeedCAHint.Text = "本项目需要插入CA报名!";
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = System.Drawing.Color.White;
            this.pnlSignUpSummary.BorderColor = System.Drawing.Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.label16);
            this.pnlSignUpSummary.Controls.Add(this.label15);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSignUpSummary.Location = new System.Drawing.Point(5, 0);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(922, 50);
            this.pnlSignUpSummary.TabIndex = 120;
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(203, 152, 83);
            this.label16.Location = new System.Drawing.Point(85, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(837, 50);
            this.label16.TabIndex = 120;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Dock = System.Windows.Forms.DockStyle.Left;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(203, 152, 83);
            this.label15.Location = new System.Drawing.Point(6, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 20);
            this.label15.TabIndex = 118;
            this.label15.Text = "修改说明：";
            // 
            // CtrlUpdateInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.panelApplyInfo);
            this.Name = "CtrlUpdateInfo";
            this.Size = new System.Drawing.Size(943, 489);
            this.panelApplyInfo.ResumeLayout(false);
            this.panelApplyInfo.PerformLayout();
            this.pnlApplyInfoTop.ResumeLayout(false);
            this.pnlApplyInfoTop.PerformLayout();
            this.pnlAttachment.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.pnlAction.PerformLayout();
            this.pnlCACheck.ResumeLayout(false);
            this.pnlCACheck.PerformLayout();
            this.pnlSignUpSummary.ResumeLayout(false);
            this.pnlSignUpSummary.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelApplyInfo;
        private Comm.Controls.VCL.PanelEx pnlApplyInfoTop;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblZipCode;
        private Comm.Controls.VCL.TextBoxEx txtZipCode;
        private System.Windows.Forms.Label label8;
        private Comm.Controls.VCL.TextBoxEx txtAddress;
        private System.Windows.Forms.Label lblIDHint;
        private System.Windows.Forms.Label lblMailHint;
        private Comm.Controls.VCL.TextBoxEx txtID;
        private System.Windows.Forms.Label lblIDCard;
        private System.Windows.Forms.Label lblMail;
        private Comm.Controls.VCL.TextBoxEx txtMail;
        private System.Windows.Forms.Label lblIDStar;
        private System.Windows.Forms.Label lblLinkTelStar;
        private System.Windows.Forms.Label lblLinkTelHint;
        private System.Windows.Forms.Label lblLinkHint;
        private Comm.Controls.VCL.TextBoxEx txtTel;
        private System.Windows.Forms.Label lbltel;
        private System.Windows.Forms.Label lblLinkman;
        private Comm.Controls.VCL.TextBoxEx txtlink;
        private System.Windows.Forms.Label lblMailStar;
        private System.Windows.Forms.Label lblLinkStart;
        private System.Windows.Forms.Panel pnlAttachment;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.FlowLayoutPanel flowAttachment;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.PictureBox picAttachment;
        private System.Windows.Forms.Panel pnlBottom;
        private Comm.Controls.VCL.PanelEx pnlAction;
        private System.Windows.Forms.CheckBox cbAcceptAgreement;
        private System.Windows.Forms.Label lblAcceptAgreement;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private Comm.Controls.VCL.PanelRound pnlCACheck;
        private Comm.Controls.VCL.TextBoxEx txtCAApplyCode;
        private System.Windows.Forms.Label lblCAApplying;
        private System.Windows.Forms.Label lblApplyCA;
        private System.Windows.Forms.Label lblNoCAHint;
        private System.Windows.Forms.Label lblNeedCAHint;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
    }
}
