namespace WELRITEC.Pay
{
    partial class FrmInvoiceInfo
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

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlClose = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblEmpty = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDo = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBankNo = new System.Windows.Forms.Label();
            this.lblTaxNo = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblInvoiceTitle = new System.Windows.Forms.Label();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlClose.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.panelLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClose
            // 
            this.pnlClose.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlClose.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlClose.Controls.Add(this.pnlMain);
            this.pnlClose.Controls.Add(this.panelEx2);
            this.pnlClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClose.Location = new System.Drawing.Point(1, 234);
            this.pnlClose.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(926, 503);
            this.pnlClose.TabIndex = 2;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblEmpty);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlMain.ForeColor = System.Drawing.Color.Silver;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(926, 457);
            this.pnlMain.TabIndex = 1;
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            // 
            // lblEmpty
            // 
            this.lblEmpty.AutoEllipsis = true;
            this.lblEmpty.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEmpty.Location = new System.Drawing.Point(57, 218);
            this.lblEmpty.Name = "lblEmpty";
            this.lblEmpty.Size = new System.Drawing.Size(813, 34);
            this.lblEmpty.TabIndex = 1;
            this.lblEmpty.Text = "我的发票文件";
            this.lblEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.panel2);
            this.panelEx2.Controls.Add(this.btnDo);
            this.panelEx2.Controls.Add(this.btnSaveAs);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 457);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(926, 46);
            this.panelEx2.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(926, 1);
            this.panel2.TabIndex = 2;
            // 
            // btnDo
            // 
            this.btnDo.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.btnDo.Enabled = false;
            this.btnDo.FlatAppearance.BorderSize = 0;
            this.btnDo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDo.ForeColor = System.Drawing.Color.White;
            this.btnDo.Location = new System.Drawing.Point(365, 6);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new System.Drawing.Size(93, 30);
            this.btnDo.TabIndex = 0;
            this.btnDo.Text = "生成发票";
            this.btnDo.UseVisualStyleBackColor = false;
            this.btnDo.Click += new System.EventHandler(this.btnDo_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.btnSaveAs.Enabled = false;
            this.btnSaveAs.FlatAppearance.BorderSize = 0;
            this.btnSaveAs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveAs.ForeColor = System.Drawing.Color.White;
            this.btnSaveAs.Location = new System.Drawing.Point(464, 6);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(93, 30);
            this.btnSaveAs.TabIndex = 0;
            this.btnSaveAs.Text = "导出发票";
            this.btnSaveAs.UseVisualStyleBackColor = false;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(12, 76, 175);
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(926, 30);
            this.pnlTitle.TabIndex = 0;
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::WELRITEC.Pay.Properties.Resources.close_01;
            this.picClose.Location = new System.Drawing.Point(898, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 5;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(926, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "  发票信息";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.lblBankNo);
            this.panelEx1.Controls.Add(this.lblTaxNo);
            this.panelEx1.Controls.Add(this.lblTel);
            this.panelEx1.Controls.Add(this.lblAddress);
            this.panelEx1.Controls.Add(this.lblBankName);
            this.panelEx1.Controls.Add(this.lblType);
            this.panelEx1.Controls.Add(this.lblInvoiceTitle);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(1, 31);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(926, 203);
            this.panelEx1.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(1, 201);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(924, 1);
            this.panel1.TabIndex = 1;
            // 
            // lblBankNo
            // 
            this.lblBankNo.AutoEllipsis = true;
            this.lblBankNo.Location = new System.Drawing.Point(475, 109);
            this.lblBankNo.Name = "lblBankNo";
            this.lblBankNo.Size = new System.Drawing.Size(378, 20);
            this.lblBankNo.TabIndex = 0;
            this.lblBankNo.Text = "机构银行账户";
            // 
            // lblTaxNo
            // 
            this.lblTaxNo.AutoEllipsis = true;
            this.lblTaxNo.Location = new System.Drawing.Point(475, 29);
            this.lblTaxNo.Name = "lblTaxNo";
            this.lblTaxNo.Size = new System.Drawing.Size(378, 20);
            this.lblTaxNo.TabIndex = 0;
            this.lblTaxNo.Text = "税号";
            // 
            // lblTel
            // 
            this.lblTel.AutoEllipsis = true;
            this.lblTel.Location = new System.Drawing.Point(475, 69);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(378, 20);
            this.lblTel.TabIndex = 0;
            this.lblTel.Text = "机构电话";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoEllipsis = true;
            this.lblAddress.Location = new System.Drawing.Point(41, 149);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(813, 20);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "机构注册地址";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoEllipsis = true;
            this.lblBankName.Location = new System.Drawing.Point(41, 109);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(376, 20);
            this.lblBankName.TabIndex = 0;
            this.lblBankName.Text = "机构开户行";
            // 
            // lblType
            // 
            this.lblType.AutoEllipsis = true;
            this.lblType.Location = new System.Drawing.Point(41, 69);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(376, 20);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "发票类型";
            // 
            // lblInvoiceTitle
            // 
            this.lblInvoiceTitle.AutoEllipsis = true;
            this.lblInvoiceTitle.Location = new System.Drawing.Point(41, 29);
            this.lblInvoiceTitle.Name = "lblInvoiceTitle";
            this.lblInvoiceTitle.Size = new System.Drawing.Size(376, 20);
            this.lblInvoiceTitle.TabIndex = 0;
            this.lblInvoiceTitle.Text = "发票抬头";
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(256, 293);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(395, 108);
            this.panelLoading.TabIndex = 91;
            this.panelLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(107, 47);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(168, 14);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "正在发票信息，请稍等...";
            // 
            // FrmInvoiceInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(928, 738);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.pnlClose);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmInvoiceInfo";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmPact";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInvoiceInfo_FormClosing);
            this.Load += new System.EventHandler(this.FrmInvoiceInfo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmPact_Paint);
            this.pnlClose.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private Comm.Controls.VCL.PanelEx pnlClose;
        private System.Windows.Forms.PictureBox picClose;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Button btnDo;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Label lblBankNo;
        private System.Windows.Forms.Label lblTaxNo;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblInvoiceTitle;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblEmpty;
    }
}
