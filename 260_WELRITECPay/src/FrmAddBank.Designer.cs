namespace WELRITEC.Pay
{
    partial class FrmAddBank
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
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panEBankList = new Comm.Controls.VCL.PanelEx();
            this.flowLPBankList = new System.Windows.Forms.FlowLayoutPanel();
            this.SelectBank = new System.Windows.Forms.Button();
            this.RBIndividualAccount = new System.Windows.Forms.RadioButton();
            this.RBEnterpriseAccount = new System.Windows.Forms.RadioButton();
            this.RBDebitCard = new System.Windows.Forms.RadioButton();
            this.RBDaiCard = new System.Windows.Forms.RadioButton();
            this.labAccountType = new System.Windows.Forms.Label();
            this.labCardType = new System.Windows.Forms.Label();
            this.panAccountType = new Comm.Controls.VCL.PanelEx();
            this.panCardType = new Comm.Controls.VCL.PanelEx();
            this.picBank = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panEBankList.SuspendLayout();
            this.panAccountType.SuspendLayout();
            this.panCardType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(12, 76, 175);
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(690, 30);
            this.pnlTitle.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(690, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = " 选择支付的银行";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.panCardType);
            this.panel1.Controls.Add(this.panAccountType);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.picBank);
            this.panel1.Controls.Add(this.panEBankList);
            this.panel1.Controls.Add(this.SelectBank);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(690, 421);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmPact_Paint);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(16, 328);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 30);
            this.label1.TabIndex = 67;
            this.label1.Text = "已选择：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panEBankList
            // 
            this.panEBankList.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle2.LineWidth = 1F;
            this.panEBankList.BorderRenderStyle = tBorderRenderStyle2;
            this.panEBankList.Controls.Add(this.flowLPBankList);
            this.panEBankList.Location = new System.Drawing.Point(11, 14);
            this.panEBankList.Name = "panEBankList";
            this.panEBankList.Padding = new System.Windows.Forms.Padding(1);
            this.panEBankList.Size = new System.Drawing.Size(667, 296);
            this.panEBankList.TabIndex = 65;
            // 
            // flowLPBankList
            // 
            this.flowLPBankList.BackColor = System.Drawing.Color.White;
            this.flowLPBankList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLPBankList.Location = new System.Drawing.Point(1, 1);
            this.flowLPBankList.Name = "flowLPBankList";
            this.flowLPBankList.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.flowLPBankList.Size = new System.Drawing.Size(665, 294);
            this.flowLPBankList.TabIndex = 64;
            // 
            // SelectBank
            // 
            this.SelectBank.BackColor = System.Drawing.Color.FromArgb(14, 108, 201);
            this.SelectBank.FlatAppearance.BorderSize = 0;
            this.SelectBank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectBank.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.SelectBank.ForeColor = System.Drawing.Color.White;
            this.SelectBank.Location = new System.Drawing.Point(283, 380);
            this.SelectBank.Name = "SelectBank";
            this.SelectBank.Size = new System.Drawing.Size(178, 29);
            this.SelectBank.TabIndex = 63;
            this.SelectBank.Text = "确定";
            this.SelectBank.UseVisualStyleBackColor = false;
            this.SelectBank.Click += new System.EventHandler(this.SelectBank_Click);
            // 
            // RBIndividualAccount
            // 
            this.RBIndividualAccount.AutoSize = true;
            this.RBIndividualAccount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RBIndividualAccount.Location = new System.Drawing.Point(149, 5);
            this.RBIndividualAccount.Name = "RBIndividualAccount";
            this.RBIndividualAccount.Size = new System.Drawing.Size(74, 21);
            this.RBIndividualAccount.TabIndex = 68;
            this.RBIndividualAccount.Text = "个人账户";
            this.RBIndividualAccount.UseVisualStyleBackColor = true;
            this.RBIndividualAccount.CheckedChanged += new System.EventHandler(this.RBIndividualAccount_CheckedChanged);
            // 
            // RBEnterpriseAccount
            // 
            this.RBEnterpriseAccount.AutoSize = true;
            this.RBEnterpriseAccount.Checked = true;
            this.RBEnterpriseAccount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RBEnterpriseAccount.Location = new System.Drawing.Point(69, 5);
            this.RBEnterpriseAccount.Name = "RBEnterpriseAccount";
            this.RBEnterpriseAccount.Size = new System.Drawing.Size(74, 21);
            this.RBEnterpriseAccount.TabIndex = 68;
            this.RBEnterpriseAccount.TabStop = true;
            this.RBEnterpriseAccount.Text = "企业账户";
            this.RBEnterpriseAccount.UseVisualStyleBackColor = true;
            this.RBEnterpriseAccount.CheckedChanged += new System.EventHandler(this.RBEnterpriseAccount_CheckedChanged);
            // 
            // RBDebitCard
            // 
            this.RBDebitCard.AutoSize = true;
            this.RBDebitCard.Checked = true;
            this.RBDebitCard.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RBDebitCard.Location = new System.Drawing.Point(67, 5);
            this.RBDebitCard.Name = "RBDebitCard";
            this.RBDebitCard.Size = new System.Drawing.Size(62, 21);
            this.RBDebitCard.TabIndex = 68;
            this.RBDebitCard.TabStop = true;
            this.RBDebitCard.Text = "借记卡";
            this.RBDebitCard.UseVisualStyleBackColor = true;
            this.RBDebitCard.CheckedChanged += new System.EventHandler(this.RBDebitCard_CheckedChanged);
            // 
            // RBDaiCard
            // 
            this.RBDaiCard.AutoSize = true;
            this.RBDaiCard.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RBDaiCard.Location = new System.Drawing.Point(132, 5);
            this.RBDaiCard.Name = "RBDaiCard";
            this.RBDaiCard.Size = new System.Drawing.Size(62, 21);
            this.RBDaiCard.TabIndex = 68;
            this.RBDaiCard.Text = "贷记卡";
            this.RBDaiCard.UseVisualStyleBackColor = true;
            this.RBDaiCard.CheckedChanged += new System.EventHandler(this.RBDaiCard_CheckedChanged);
            // 
            // labAccountType
            // 
            this.labAccountType.AutoSize = true;
            this.labAccountType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAccountType.Location = new System.Drawing.Point(6, 7);
            this.labAccountType.Name = "labAccountType";
            this.labAccountType.Size = new System.Drawing.Size(68, 17);
            this.labAccountType.TabIndex = 69;
            this.labAccountType.Text = "账户类型：";
            // 
            // labCardType
            // 
            this.labCardType.AutoSize = true;
            this.labCardType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labCardType.Location = new System.Drawing.Point(9, 7);
            this.labCardType.Name = "labCardType";
            this.labCardType.Size = new System.Drawing.Size(56, 17);
            this.labCardType.TabIndex = 69;
            this.labCardType.Text = "卡类型：";
            // 
            // panAccountType
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panAccountType.BorderRenderStyle = tBorderRenderStyle3;
            this.panAccountType.Controls.Add(this.RBEnterpriseAccount);
            this.panAccountType.Controls.Add(this.RBIndividualAccount);
            this.panAccountType.Controls.Add(this.labAccountType);
            this.panAccountType.Location = new System.Drawing.Point(225, 329);
            this.panAccountType.Name = "panAccountType";
            this.panAccountType.Size = new System.Drawing.Size(228, 35);
            this.panAccountType.TabIndex = 70;
            // 
            // panCardType
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panCardType.BorderRenderStyle = tBorderRenderStyle4;
            this.panCardType.Controls.Add(this.RBDaiCard);
            this.panCardType.Controls.Add(this.RBDebitCard);
            this.panCardType.Controls.Add(this.labCardType);
            this.panCardType.Location = new System.Drawing.Point(454, 329);
            this.panCardType.Name = "panCardType";
            this.panCardType.Size = new System.Drawing.Size(218, 35);
            this.panCardType.TabIndex = 70;
            this.panCardType.Visible = false;
            // 
            // picBank
            // 
            this.picBank.Location = new System.Drawing.Point(79, 328);
            this.picBank.MaximumSize = new System.Drawing.Size(140, 32);
            this.picBank.Name = "picBank";
            this.picBank.Size = new System.Drawing.Size(140, 32);
            this.picBank.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBank.TabIndex = 66;
            this.picBank.TabStop = false;
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::WELRITEC.Pay.Properties.Resources.close_01;
            this.picClose.Location = new System.Drawing.Point(663, 2);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 6;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // FrmAddBank
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(690, 451);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAddBank";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAddCombo";
            this.Load += new System.EventHandler(this.FrmAddBank_Load);
            this.pnlTitle.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panEBankList.ResumeLayout(false);
            this.panAccountType.ResumeLayout(false);
            this.panAccountType.PerformLayout();
            this.panCardType.ResumeLayout(false);
            this.panCardType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button SelectBank;
        private Comm.Controls.VCL.PanelEx panEBankList;
        private System.Windows.Forms.FlowLayoutPanel flowLPBankList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picBank;
        private Comm.Controls.VCL.PanelEx panCardType;
        private System.Windows.Forms.RadioButton RBDaiCard;
        private System.Windows.Forms.RadioButton RBDebitCard;
        private System.Windows.Forms.Label labCardType;
        private Comm.Controls.VCL.PanelEx panAccountType;
        private System.Windows.Forms.RadioButton RBEnterpriseAccount;
        private System.Windows.Forms.RadioButton RBIndividualAccount;
        private System.Windows.Forms.Label labAccountType;
    }
}
