namespace WELRITEC.BidBond.View.Controls
{
    partial class CtrlCertItem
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
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.btnOper = new System.Windows.Forms.Button();
            this.picCert = new System.Windows.Forms.PictureBox();
            this.lblCertName = new System.Windows.Forms.Label();
            this.btnWatch = new System.Windows.Forms.Button();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.picClose);
            this.pnlMain.Controls.Add(this.btnOper);
            this.pnlMain.Controls.Add(this.picCert);
            this.pnlMain.Controls.Add(this.lblCertName);
            this.pnlMain.Controls.Add(this.btnWatch);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 1);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(184, 60);
            this.pnlMain.TabIndex = 0;
            // 
            // btnOper
            // 
            this.btnOper.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOper.FlatAppearance.BorderSize = 0;
            this.btnOper.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOper.ForeColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.btnOper.Location = new System.Drawing.Point(96, 32);
            this.btnOper.Name = "btnOper";
            this.btnOper.Size = new System.Drawing.Size(40, 23);
            this.btnOper.TabIndex = 3;
            this.btnOper.Text = "另存为";
            this.btnOper.UseVisualStyleBackColor = true;
            this.btnOper.Click += new System.EventHandler(this.btnOper_Click);
            // 
            // picCert
            // 
            this.picCert.Location = new System.Drawing.Point(6, 10);
            this.picCert.Name = "picCert";
            this.picCert.Size = new System.Drawing.Size(43, 41);
            this.picCert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCert.TabIndex = 2;
            this.picCert.TabStop = false;
            // 
            // lblCertName
            // 
            this.lblCertName.AutoEllipsis = true;
            this.lblCertName.Location = new System.Drawing.Point(57, 10);
            this.lblCertName.Name = "lblCertName";
            this.lblCertName.Size = new System.Drawing.Size(109, 19);
            this.lblCertName.TabIndex = 0;
            this.lblCertName.Text = "保证金凭证扫描件";
            // 
            // btnWatch
            // 
            this.btnWatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWatch.FlatAppearance.BorderSize = 0;
            this.btnWatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWatch.ForeColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.btnWatch.Location = new System.Drawing.Point(55, 32);
            this.btnWatch.Name = "btnWatch";
            this.btnWatch.Size = new System.Drawing.Size(40, 23);
            this.btnWatch.TabIndex = 1;
            this.btnWatch.Text = "查看";
            this.btnWatch.UseVisualStyleBackColor = true;
            this.btnWatch.Click += new System.EventHandler(this.btnWatch_Click);
            // 
            // picClose
            // 
            this.picClose.Image = global::WELRITEC.BidBond.Properties.Resources.Close;
            this.picClose.Location = new System.Drawing.Point(168, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(16, 16);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picClose.TabIndex = 4;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // CtrlCertItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlCertItem";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(186, 62);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.Button btnOper;
        private System.Windows.Forms.PictureBox picCert;
        private System.Windows.Forms.Label lblCertName;
        private System.Windows.Forms.Button btnWatch;
        private System.Windows.Forms.PictureBox picClose;
    }
}
