namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.BidDocumentsClarify
{
    partial class FrmInformationFillIn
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInformationFillIn));
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlBackground = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.pnlLegalRepresentative = new Comm.Controls.VCL.PanelEx();
            this.labLegalRepresentative = new System.Windows.Forms.Label();
            this.txtLegalRepresentative = new System.Windows.Forms.TextBox();
            this.lblLegalRepresentative = new Comm.Controls.VCL.LabelRound();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlAnswerInfo = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxAnswer = new System.Windows.Forms.TextBox();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lblAnswer = new Comm.Controls.VCL.LabelRound();
            this.pnlAnswerPersonInfo = new Comm.Controls.VCL.PanelEx();
            this.labEmail = new Comm.Controls.VCL.LabelRound();
            this.labPhoneSize = new System.Windows.Forms.Label();
            this.tbxEmail = new System.Windows.Forms.TextBox();
            this.tbxPhone = new System.Windows.Forms.TextBox();
            this.labEmailSize = new System.Windows.Forms.Label();
            this.labPhone = new Comm.Controls.VCL.LabelRound();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.pnlProjectName = new Comm.Controls.VCL.PanelEx();
            this.lblProjectName = new Comm.Controls.VCL.LabelRound();
            this.labPack = new Comm.Controls.VCL.LabelRound();
            this.lblPackName = new Comm.Controls.VCL.LabelRound();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lblTenderName = new Comm.Controls.VCL.LabelRound();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.lblSubmitObjection = new Comm.Controls.VCL.LabelRound();
            this.pnlMessage = new Comm.Controls.VCL.PanelEx();
            this.lblMessage = new Comm.Controls.VCL.LabelRound();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.labClarifyAnswerTitle = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.pnlBackground.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlLegalRepresentative.SuspendLayout();
            this.pnlAnswerInfo.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlAnswerPersonInfo.SuspendLayout();
            this.pnlProjectName.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx1.Controls.Add(this.pnlBackground);
            this.panelEx1.Controls.Add(this.pnlMessage);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 30);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(960, 622);
            this.panelEx1.TabIndex = 2;
            // 
            // pnlBackground
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlBackground.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlBackground.Controls.Add(this.pnlMain);
            this.pnlBackground.Controls.Add(this.pnlTop);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 40);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(958, 580);
            this.pnlBackground.TabIndex = 35;
            // 
            // pnlMain
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMain.Controls.Add(this.panelEx5);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(958, 540);
            this.pnlMain.TabIndex = 13;
            // 
            // panelEx5
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx5.Controls.Add(this.pnlLegalRepresentative);
            this.panelEx5.Controls.Add(this.pnlAnswerInfo);
            this.panelEx5.Controls.Add(this.pnlAnswerPersonInfo);
            this.panelEx5.Controls.Add(this.pnlProjectName);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(958, 511);
            this.panelEx5.TabIndex = 113;
            // 
            // pnlLegalRepresentative
            // 
            this.pnlLegalRepresentative.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlLegalRepresentative.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlLegalRepresentative.Controls.Add(this.labLegalRepresentative);
            this.pnlLegalRepresentative.Controls.Add(this.txtLegalRepresentative);
            this.pnlLegalRepresentative.Controls.Add(this.lblLegalRepresentative);
            this.pnlLegalRepresentative.Controls.Add(this.label6);
            this.pnlLegalRepresentative.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLegalRepresentative.Location = new System.Drawing.Point(0, 358);
            this.pnlLegalRepresentative.Name = "pnlLegalRepresentative";
            this.pnlLegalRepresentative.Size = new System.Drawing.Size(958, 41);
            this.pnlLegalRepresentative.TabIndex = 117;
            // 
            // labLegalRepresentative
            // 
            this.labLegalRepresentative.AutoSize = true;
            this.labLegalRepresentative.BackColor = System.Drawing.Color.Transparent;
            this.labLegalRepresentative.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLegalRepresentative.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labLegalRepresentative.Location = new System.Drawing.Point(477, 11);
            this.labLegalRepresentative.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labLegalRepresentative.Name = "labLegalRepresentative";
            this.labLegalRepresentative.Size = new System.Drawing.Size(30, 16);
            this.labLegalRepresentative.TabIndex = 110;
            this.labLegalRepresentative.Text = "0/30";
            this.labLegalRepresentative.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLegalRepresentative
            // 
            this.txtLegalRepresentative.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtLegalRepresentative.Location = new System.Drawing.Point(283, 6);
            this.txtLegalRepresentative.MaxLength = 30;
            this.txtLegalRepresentative.Multiline = true;
            this.txtLegalRepresentative.Name = "txtLegalRepresentative";
            this.txtLegalRepresentative.Size = new System.Drawing.Size(190, 26);
            this.txtLegalRepresentative.TabIndex = 2;
            this.txtLegalRepresentative.TextChanged += new System.EventHandler(this.txtLegalRepresentative_TextChanged);
            // 
            // lblLegalRepresentative
            // 
            this.lblLegalRepresentative.AutoSize = true;
            this.lblLegalRepresentative.BorderColor = System.Drawing.Color.White;
            this.lblLegalRepresentative.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLegalRepresentative.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblLegalRepresentative.Location = new System.Drawing.Point(36, 10);
            this.lblLegalRepresentative.Name = "lblLegalRepresentative";
            this.lblLegalRepresentative.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblLegalRepresentative.Size = new System.Drawing.Size(248, 17);
            this.lblLegalRepresentative.TabIndex = 22;
            this.lblLegalRepresentative.Text = "法定代表人（单位负责人）或其委托代理人：";
            this.lblLegalRepresentative.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(26, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 17);
            this.label6.TabIndex = 108;
            this.label6.Text = "*";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlAnswerInfo
            // 
            this.pnlAnswerInfo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlAnswerInfo.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAnswerInfo.Controls.Add(this.pnlFormLoading);
            this.pnlAnswerInfo.Controls.Add(this.tbxAnswer);
            this.pnlAnswerInfo.Controls.Add(this.lbl8);
            this.pnlAnswerInfo.Controls.Add(this.lblAnswer);
            this.pnlAnswerInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAnswerInfo.Location = new System.Drawing.Point(0, 161);
            this.pnlAnswerInfo.Name = "pnlAnswerInfo";
            this.pnlAnswerInfo.Size = new System.Drawing.Size(958, 197);
            this.pnlAnswerInfo.TabIndex = 116;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Controls.Add(this.pictureBox3);
            this.pnlFormLoading.Controls.Add(this.label4);
            this.pnlFormLoading.Location = new System.Drawing.Point(377, 70);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 107;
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
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(49, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 20);
            this.label4.TabIndex = 23;
            this.label4.Text = "加载数据中...";
            // 
            // tbxAnswer
            // 
            this.tbxAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbxAnswer.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxAnswer.Location = new System.Drawing.Point(106, 5);
            this.tbxAnswer.MaxLength = 100000;
            this.tbxAnswer.Multiline = true;
            this.tbxAnswer.Name = "tbxAnswer";
            this.tbxAnswer.Size = new System.Drawing.Size(771, 189);
            this.tbxAnswer.TabIndex = 112;
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl8.ForeColor = System.Drawing.Color.Red;
            this.lbl8.Location = new System.Drawing.Point(24, 10);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(13, 17);
            this.lbl8.TabIndex = 108;
            this.lbl8.Text = "*";
            this.lbl8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAnswer
            // 
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.BorderColor = System.Drawing.Color.White;
            this.lblAnswer.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAnswer.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAnswer.Location = new System.Drawing.Point(34, 8);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAnswer.Size = new System.Drawing.Size(68, 17);
            this.lblAnswer.TabIndex = 15;
            this.lblAnswer.Text = "回复内容：";
            this.lblAnswer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlAnswerPersonInfo
            // 
            this.pnlAnswerPersonInfo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlAnswerPersonInfo.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlAnswerPersonInfo.Controls.Add(this.labEmail);
            this.pnlAnswerPersonInfo.Controls.Add(this.labPhoneSize);
            this.pnlAnswerPersonInfo.Controls.Add(this.tbxEmail);
            this.pnlAnswerPersonInfo.Controls.Add(this.tbxPhone);
            this.pnlAnswerPersonInfo.Controls.Add(this.labEmailSize);
            this.pnlAnswerPersonInfo.Controls.Add(this.labPhone);
            this.pnlAnswerPersonInfo.Controls.Add(this.lbl6);
            this.pnlAnswerPersonInfo.Controls.Add(this.lbl5);
            this.pnlAnswerPersonInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAnswerPersonInfo.Location = new System.Drawing.Point(0, 83);
            this.pnlAnswerPersonInfo.Name = "pnlAnswerPersonInfo";
            this.pnlAnswerPersonInfo.Size = new System.Drawing.Size(958, 78);
            this.pnlAnswerPersonInfo.TabIndex = 115;
            // 
            // labEmail
            // 
            this.labEmail.AutoSize = true;
            this.labEmail.BorderColor = System.Drawing.Color.White;
            this.labEmail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labEmail.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labEmail.Location = new System.Drawing.Point(58, 49);
            this.labEmail.Name = "labEmail";
            this.labEmail.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labEmail.Size = new System.Drawing.Size(44, 17);
            this.labEmail.TabIndex = 24;
            this.labEmail.Text = "邮箱：";
            this.labEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labPhoneSize
            // 
            this.labPhoneSize.AutoSize = true;
            this.labPhoneSize.BackColor = System.Drawing.Color.Transparent;
            this.labPhoneSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPhoneSize.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labPhoneSize.Location = new System.Drawing.Point(303, 10);
            this.labPhoneSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labPhoneSize.Name = "labPhoneSize";
            this.labPhoneSize.Size = new System.Drawing.Size(30, 16);
            this.labPhoneSize.TabIndex = 110;
            this.labPhoneSize.Text = "0/20";
            this.labPhoneSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxEmail
            // 
            this.tbxEmail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxEmail.Location = new System.Drawing.Point(108, 46);
            this.tbxEmail.MaxLength = 30;
            this.tbxEmail.Multiline = true;
            this.tbxEmail.Name = "tbxEmail";
            this.tbxEmail.Size = new System.Drawing.Size(190, 26);
            this.tbxEmail.TabIndex = 3;
            this.tbxEmail.TextChanged += new System.EventHandler(this.tbxEmail_TextChanged);
            this.tbxEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Combox_KeyPress);
            this.tbxEmail.Leave += new System.EventHandler(this.tbxEmail_Leave);
            // 
            // tbxPhone
            // 
            this.tbxPhone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxPhone.Location = new System.Drawing.Point(108, 6);
            this.tbxPhone.MaxLength = 20;
            this.tbxPhone.Multiline = true;
            this.tbxPhone.Name = "tbxPhone";
            this.tbxPhone.Size = new System.Drawing.Size(190, 26);
            this.tbxPhone.TabIndex = 2;
            this.tbxPhone.TextChanged += new System.EventHandler(this.tbxPhone_TextChanged);
            this.tbxPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Combox_KeyPress);
            this.tbxPhone.Leave += new System.EventHandler(this.tbxPhone_Leave);
            // 
            // labEmailSize
            // 
            this.labEmailSize.AutoSize = true;
            this.labEmailSize.BackColor = System.Drawing.Color.Transparent;
            this.labEmailSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labEmailSize.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labEmailSize.Location = new System.Drawing.Point(301, 52);
            this.labEmailSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labEmailSize.Name = "labEmailSize";
            this.labEmailSize.Size = new System.Drawing.Size(30, 16);
            this.labEmailSize.TabIndex = 111;
            this.labEmailSize.Text = "0/30";
            this.labEmailSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPhone
            // 
            this.labPhone.AutoSize = true;
            this.labPhone.BorderColor = System.Drawing.Color.White;
            this.labPhone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPhone.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labPhone.Location = new System.Drawing.Point(58, 9);
            this.labPhone.Name = "labPhone";
            this.labPhone.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labPhone.Size = new System.Drawing.Size(44, 17);
            this.labPhone.TabIndex = 22;
            this.labPhone.Text = "电话：";
            this.labPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl6.ForeColor = System.Drawing.Color.Red;
            this.lbl6.Location = new System.Drawing.Point(48, 51);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(13, 17);
            this.lbl6.TabIndex = 108;
            this.lbl6.Text = "*";
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl5.ForeColor = System.Drawing.Color.Red;
            this.lbl5.Location = new System.Drawing.Point(48, 11);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(13, 17);
            this.lbl5.TabIndex = 108;
            this.lbl5.Text = "*";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlProjectName
            // 
            this.pnlProjectName.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlProjectName.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlProjectName.Controls.Add(this.lblProjectName);
            this.pnlProjectName.Controls.Add(this.labPack);
            this.pnlProjectName.Controls.Add(this.lblPackName);
            this.pnlProjectName.Controls.Add(this.lbl2);
            this.pnlProjectName.Controls.Add(this.lbl1);
            this.pnlProjectName.Controls.Add(this.lblTenderName);
            this.pnlProjectName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProjectName.Location = new System.Drawing.Point(0, 0);
            this.pnlProjectName.Name = "pnlProjectName";
            this.pnlProjectName.Size = new System.Drawing.Size(958, 83);
            this.pnlProjectName.TabIndex = 114;
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.BorderColor = System.Drawing.Color.White;
            this.lblProjectName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblProjectName.Location = new System.Drawing.Point(105, 14);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblProjectName.Size = new System.Drawing.Size(493, 17);
            this.lblProjectName.TabIndex = 13;
            this.lblProjectName.Text = "[PRJ00000000001]示例单位示例项目";
            this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPack
            // 
            this.labPack.AutoSize = true;
            this.labPack.BorderColor = System.Drawing.Color.White;
            this.labPack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPack.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labPack.Location = new System.Drawing.Point(36, 53);
            this.labPack.Name = "labPack";
            this.labPack.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labPack.Size = new System.Drawing.Size(64, 17);
            this.labPack.TabIndex = 19;
            this.labPack.Text = "标段(包)：";
            this.labPack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPackName
            // 
            this.lblPackName.AutoSize = true;
            this.lblPackName.BorderColor = System.Drawing.Color.White;
            this.lblPackName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPackName.Location = new System.Drawing.Point(103, 53);
            this.lblPackName.Name = "lblPackName";
            this.lblPackName.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblPackName.Size = new System.Drawing.Size(32, 17);
            this.lblPackName.TabIndex = 113;
            this.lblPackName.Text = "标包";
            this.lblPackName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl2.ForeColor = System.Drawing.Color.Red;
            this.lbl2.Location = new System.Drawing.Point(24, 55);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(13, 17);
            this.lbl2.TabIndex = 108;
            this.lbl2.Text = "*";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl1.ForeColor = System.Drawing.Color.Red;
            this.lbl1.Location = new System.Drawing.Point(24, 17);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(13, 17);
            this.lbl1.TabIndex = 108;
            this.lbl1.Text = "*";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTenderName
            // 
            this.lblTenderName.AutoSize = true;
            this.lblTenderName.BorderColor = System.Drawing.Color.White;
            this.lblTenderName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTenderName.Location = new System.Drawing.Point(35, 14);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblTenderName.Size = new System.Drawing.Size(68, 17);
            this.lblTenderName.TabIndex = 12;
            this.lblTenderName.Text = "项目名称：";
            this.lblTenderName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlTop.Controls.Add(this.lblSubmitObjection);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(958, 40);
            this.pnlTop.TabIndex = 4;
            // 
            // lblSubmitObjection
            // 
            this.lblSubmitObjection.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSubmitObjection.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSubmitObjection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSubmitObjection.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubmitObjection.Location = new System.Drawing.Point(850, 5);
            this.lblSubmitObjection.Name = "lblSubmitObjection";
            this.lblSubmitObjection.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblSubmitObjection.Size = new System.Drawing.Size(100, 30);
            this.lblSubmitObjection.TabIndex = 7;
            this.lblSubmitObjection.Text = "去盖章提交";
            this.lblSubmitObjection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubmitObjection.Click += new System.EventHandler(this.lblToSignature_Click);
            // 
            // pnlMessage
            // 
            this.pnlMessage.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlMessage.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMessage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMessage.Location = new System.Drawing.Point(0, 0);
            this.pnlMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlMessage.Size = new System.Drawing.Size(958, 40);
            this.pnlMessage.TabIndex = 112;
            this.pnlMessage.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
            this.lblMessage.BorderColor = System.Drawing.Color.FromArgb(255, 255, 204);
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblMessage.Size = new System.Drawing.Size(958, 39);
            this.lblMessage.TabIndex = 17;
            this.lblMessage.Text = "提交后不能撤回！";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx2.Controls.Add(this.picClose);
            this.panelEx2.Controls.Add(this.labClarifyAnswerTitle);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(960, 30);
            this.panelEx2.TabIndex = 3;
            this.panelEx2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = ((System.Drawing.Image)(resources.GetObject("picClose.Image")));
            this.picClose.Location = new System.Drawing.Point(925, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 6;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // labClarifyAnswerTitle
            // 
            this.labClarifyAnswerTitle.AutoSize = true;
            this.labClarifyAnswerTitle.BackColor = System.Drawing.Color.Transparent;
            this.labClarifyAnswerTitle.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labClarifyAnswerTitle.ForeColor = System.Drawing.Color.White;
            this.labClarifyAnswerTitle.Location = new System.Drawing.Point(12, 6);
            this.labClarifyAnswerTitle.Name = "labClarifyAnswerTitle";
            this.labClarifyAnswerTitle.Size = new System.Drawing.Size(61, 19);
            this.labClarifyAnswerTitle.TabIndex = 2;
            this.labClarifyAnswerTitle.Text = "澄清回复";
            // 
            // FrmInformationFillIn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(960, 652);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx2);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(960, 600);
            this.Name = "FrmInformationFillIn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmInformationFillIn_FormClosed);
            this.Load += new System.EventHandler(this.FrmInformationFillIn_Load);
            this.panelEx1.ResumeLayout(false);
            this.pnlBackground.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.pnlLegalRepresentative.ResumeLayout(false);
            this.pnlLegalRepresentative.PerformLayout();
            this.pnlAnswerInfo.ResumeLayout(false);
            this.pnlAnswerInfo.PerformLayout();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlAnswerPersonInfo.ResumeLayout(false);
            this.pnlAnswerPersonInfo.PerformLayout();
            this.pnlProjectName.ResumeLayout(false);
            this.pnlProjectName.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlTop;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label labClarifyAnswerTitle;
        private Comm.Controls.VCL.LabelRound lblSubmitObjection;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.LabelRound labPack;
        private Comm.Controls.VCL.LabelRound lblTenderName;
        private Comm.Controls.VCL.LabelRound lblProjectName;
        private Comm.Controls.VCL.LabelRound lblAnswer;
        private Comm.Controls.VCL.LabelRound labEmail;
        private Comm.Controls.VCL.LabelRound labPhone;
        private System.Windows.Forms.TextBox tbxEmail;
        private System.Windows.Forms.TextBox tbxPhone;
        private Comm.Controls.VCL.PanelEx pnlBackground;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lbl8;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label labPhoneSize;
        private System.Windows.Forms.Label labEmailSize;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx pnlMessage;
        private Comm.Controls.VCL.LabelRound lblMessage;
        private System.Windows.Forms.TextBox tbxAnswer;
        private Comm.Controls.VCL.LabelRound lblPackName;
        private Comm.Controls.VCL.PanelEx pnlAnswerInfo;
        private Comm.Controls.VCL.PanelEx pnlAnswerPersonInfo;
        private Comm.Controls.VCL.PanelEx pnlProjectName;
        private Comm.Controls.VCL.PanelEx pnlLegalRepresentative;
        private System.Windows.Forms.Label labLegalRepresentative;
        private System.Windows.Forms.TextBox txtLegalRepresentative;
        private Comm.Controls.VCL.LabelRound lblLegalRepresentative;
        private System.Windows.Forms.Label label6;
    }
}
