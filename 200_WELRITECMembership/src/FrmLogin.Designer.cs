namespace WELRITEC.Membership
{
    partial class FrmLogin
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.PanTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.pnlPlatform = new Comm.Controls.VCL.PanelEx();
            this.cbForum = new System.Windows.Forms.ComboBox();
            this.pbPlatform = new System.Windows.Forms.PictureBox();
            this.LabTitle = new System.Windows.Forms.Label();
            this.PanLogin = new Comm.Controls.VCL.PanelEx();
            this.lblAgreement = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRegiste = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbljs = new System.Windows.Forms.Label();
            this.picJS = new System.Windows.Forms.PictureBox();
            this.p1 = new System.Windows.Forms.PictureBox();
            this.p2 = new System.Windows.Forms.PictureBox();
            this.p3 = new System.Windows.Forms.PictureBox();
            this.p4 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.PanTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlPlatform.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlatform)).BeginInit();
            this.PanLogin.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picJS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p4)).BeginInit();
            this.SuspendLayout();
            // 
            // PanTitle
            // 
            this.PanTitle.BackColor = System.Drawing.Color.FromArgb(17, 108, 201);
            this.PanTitle.Controls.Add(this.picClose);
            this.PanTitle.Controls.Add(this.pnlPlatform);
            this.PanTitle.Controls.Add(this.LabTitle);
            this.PanTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanTitle.Location = new System.Drawing.Point(0, 0);
            this.PanTitle.Name = "PanTitle";
            this.PanTitle.Size = new System.Drawing.Size(900, 90);
            this.PanTitle.TabIndex = 0;
            this.PanTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanTitle_MouseDown);
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = WELRITEC.Membership.Properties.Resources.login_close;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Location = new System.Drawing.Point(860, -2);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(39, 20);
            this.picClose.TabIndex = 110;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // pnlPlatform
            // 
            this.pnlPlatform.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlPlatform.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlPlatform.Controls.Add(this.cbForum);
            this.pnlPlatform.Controls.Add(this.pbPlatform);
            this.pnlPlatform.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPlatform.Location = new System.Drawing.Point(557, 49);
            this.pnlPlatform.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlPlatform.Name = "pnlPlatform";
            this.pnlPlatform.Size = new System.Drawing.Size(280, 36);
            this.pnlPlatform.TabIndex = 108;
            this.pnlPlatform.Visible = false;
            // 
            // cbForum
            // 
            this.cbForum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbForum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbForum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbForum.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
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
            // LabTitle
            // 
            this.LabTitle.AutoSize = true;
            this.LabTitle.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LabTitle.ForeColor = System.Drawing.Color.White;
            this.LabTitle.Location = new System.Drawing.Point(19, 24);
            this.LabTitle.Name = "LabTitle";
            this.LabTitle.Size = new System.Drawing.Size(133, 39);
            this.LabTitle.TabIndex = 5;
            this.LabTitle.Text = "投标管家";
            this.LabTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabTitle_MouseDown);
            // 
            // PanLogin
            // 
            this.PanLogin.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowTopLine = false;
            this.PanLogin.BorderRenderStyle = tBorderRenderStyle2;
            this.PanLogin.Controls.Add(this.lblAgreement);
            this.PanLogin.Controls.Add(this.label2);
            this.PanLogin.Controls.Add(this.lblRegiste);
            this.PanLogin.Controls.Add(this.label1);
            this.PanLogin.Controls.Add(this.panel1);
            this.PanLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanLogin.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.PanLogin.Location = new System.Drawing.Point(0, 90);
            this.PanLogin.Name = "PanLogin";
            this.PanLogin.Padding = new System.Windows.Forms.Padding(1);
            this.PanLogin.Size = new System.Drawing.Size(900, 510);
            this.PanLogin.TabIndex = 1;
            // 
            // lblAgreement
            // 
            this.lblAgreement.AutoSize = true;
            this.lblAgreement.BackColor = System.Drawing.Color.Transparent;
            this.lblAgreement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAgreement.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgreement.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAgreement.Location = new System.Drawing.Point(798, 483);
            this.lblAgreement.Name = "lblAgreement";
            this.lblAgreement.Size = new System.Drawing.Size(87, 19);
            this.lblAgreement.TabIndex = 18;
            this.lblAgreement.Text = "《服务协议》";
            this.lblAgreement.Visible = false;
            this.lblAgreement.Click += new System.EventHandler(this.lblAgreement_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(727, 483);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 19);
            this.label2.TabIndex = 17;
            this.label2.Text = "登录即同意";
            this.label2.Visible = false;
            // 
            // lblRegiste
            // 
            this.lblRegiste.AutoSize = true;
            this.lblRegiste.BackColor = System.Drawing.Color.Transparent;
            this.lblRegiste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRegiste.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRegiste.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblRegiste.Location = new System.Drawing.Point(582, 447);
            this.lblRegiste.Name = "lblRegiste";
            this.lblRegiste.Size = new System.Drawing.Size(69, 20);
            this.lblRegiste.TabIndex = 11;
            this.lblRegiste.Text = "立即注册";
            this.lblRegiste.Visible = false;
            this.lblRegiste.Click += new System.EventHandler(this.lblRegiste_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label1.Location = new System.Drawing.Point(504, 446);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 20);
            this.label1.TabIndex = 11;
            this.label1.Text = "还没账号？";
            this.label1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.lbljs);
            this.panel1.Controls.Add(this.picJS);
            this.panel1.Controls.Add(this.p1);
            this.panel1.Controls.Add(this.p2);
            this.panel1.Controls.Add(this.p3);
            this.panel1.Controls.Add(this.p4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(497, 508);
            this.panel1.TabIndex = 19;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(7, 48);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(487, 27);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "手机App扫码交易";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbljs
            // 
            this.lbljs.BackColor = System.Drawing.Color.Transparent;
            this.lbljs.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbljs.ForeColor = System.Drawing.Color.Gray;
            this.lbljs.Location = new System.Drawing.Point(73, 90);
            this.lbljs.Name = "lbljs";
            this.lbljs.Size = new System.Drawing.Size(383, 42);
            this.lbljs.TabIndex = 5;
            this.lbljs.Text = "即时获取机构、个人证书；\r\n手机扫一扫即可完成签章、加密投标、开标解密";
            this.lbljs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picJS
            // 
            this.picJS.BackColor = System.Drawing.Color.Transparent;
            this.picJS.Image = WELRITEC.Membership.Properties.Resources.App;
            this.picJS.Location = new System.Drawing.Point(58, 158);
            this.picJS.Name = "picJS";
            this.picJS.Size = new System.Drawing.Size(398, 273);
            this.picJS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picJS.TabIndex = 12;
            this.picJS.TabStop = false;
            // 
            // p1
            // 
            this.p1.BackColor = System.Drawing.Color.Transparent;
            this.p1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p1.Image = WELRITEC.Membership.Properties.Resources.redC;
            this.p1.Location = new System.Drawing.Point(201, 445);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(10, 10);
            this.p1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.p1.TabIndex = 13;
            this.p1.TabStop = false;
            this.p1.Click += new System.EventHandler(this.p1_Click);
            this.p1.MouseEnter += new System.EventHandler(this.p1_MouseEnter);
            // 
            // p2
            // 
            this.p2.BackColor = System.Drawing.Color.Transparent;
            this.p2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p2.Image = WELRITEC.Membership.Properties.Resources.greyC;
            this.p2.Location = new System.Drawing.Point(236, 445);
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(10, 10);
            this.p2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.p2.TabIndex = 14;
            this.p2.TabStop = false;
            this.p2.Click += new System.EventHandler(this.p1_Click);
            this.p2.MouseEnter += new System.EventHandler(this.p1_MouseEnter);
            // 
            // p3
            // 
            this.p3.BackColor = System.Drawing.Color.Transparent;
            this.p3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p3.Image = WELRITEC.Membership.Properties.Resources.greyC;
            this.p3.Location = new System.Drawing.Point(271, 445);
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(10, 10);
            this.p3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.p3.TabIndex = 15;
            this.p3.TabStop = false;
            this.p3.Click += new System.EventHandler(this.p1_Click);
            this.p3.MouseEnter += new System.EventHandler(this.p1_MouseEnter);
            // 
            // p4
            // 
            this.p4.BackColor = System.Drawing.Color.Transparent;
            this.p4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p4.Image = WELRITEC.Membership.Properties.Resources.greyC;
            this.p4.Location = new System.Drawing.Point(306, 445);
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(10, 10);
            this.p4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.p4.TabIndex = 16;
            this.p4.TabStop = false;
            this.p4.Click += new System.EventHandler(this.p1_Click);
            this.p4.MouseEnter += new System.EventHandler(this.p1_MouseEnter);
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.ControlBox = false;
            this.Controls.Add(this.PanLogin);
            this.Controls.Add(this.PanTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 投标管家登录";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLoginToRENTENO_FormClosing);
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.Shown += new System.EventHandler(this.FrmLogin_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmLoginToRENTENO_Paint);
            this.PanTitle.ResumeLayout(false);
            this.PanTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlPlatform.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPlatform)).EndInit();
            this.PanLogin.ResumeLayout(false);
            this.PanLogin.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picJS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PanTitle;
        private System.Windows.Forms.Label LabTitle;
        private Comm.Controls.VCL.PanelEx PanLogin;
        private System.Windows.Forms.Label lblRegiste;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picJS;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lbljs;
        private System.Windows.Forms.PictureBox p4;
        private System.Windows.Forms.PictureBox p3;
        private System.Windows.Forms.PictureBox p2;
        private System.Windows.Forms.PictureBox p1;
        private System.Windows.Forms.Label lblAgreement;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx pnlPlatform;
        private System.Windows.Forms.ComboBox cbForum;
        private System.Windows.Forms.PictureBox pbPlatform;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox picClose;
    }
}
