namespace WELRITEC.PDFAndSign
{
    partial class CtrlSignShowPdf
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlSignShowPdf));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBackground = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlShowMain = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.lblSignature = new Comm.Controls.VCL.LabelRound();
            this.lblCASign = new Comm.Controls.VCL.LabelRound();
            this.lblSubmit = new Comm.Controls.VCL.LabelRound();
            this.pnlBackground.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlShowMain.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBackground.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackground.Controls.Add(this.pnlMain);
            this.pnlBackground.Controls.Add(this.pnlTitle);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1000, 612);
            this.pnlBackground.TabIndex = 3;
            // 
            // pnlMain
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Controls.Add(this.pnlFormLoading);
            this.pnlMain.Controls.Add(this.pnlShowMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1000, 572);
            this.pnlMain.TabIndex = 106;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Controls.Add(this.pictureBox3);
            this.pnlFormLoading.Controls.Add(this.lblLoading);
            this.pnlFormLoading.Location = new System.Drawing.Point(605, 179);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 109;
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
            this.pictureBox3.Image = global::WELRITEC.PDFAndSign.Properties.Resources.loading;
            this.pictureBox3.Location = new System.Drawing.Point(11, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoEllipsis = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(49, 15);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(153, 20);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "加载数据中...";
            // 
            // pnlShowMain
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlShowMain.Controls.Add(this.pnlLoading);
            this.pnlShowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowMain.Location = new System.Drawing.Point(0, 0);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Size = new System.Drawing.Size(1000, 572);
            this.pnlShowMain.TabIndex = 111;
            // 
            // pnlLoading
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.label1);
            this.pnlLoading.Location = new System.Drawing.Point(425, 274);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(200, 100);
            this.pnlLoading.TabIndex = 110;
            this.pnlLoading.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.White;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(14, 36);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.TabIndex = 78;
            this.picLoading.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "文件下载中，请稍后...";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTitle.Controls.Add(this.lblSignature);
            this.pnlTitle.Controls.Add(this.lblCASign);
            this.pnlTitle.Controls.Add(this.lblSubmit);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTitle.Size = new System.Drawing.Size(1000, 40);
            this.pnlTitle.TabIndex = 4;
            // 
            // lblSignature
            // 
            this.lblSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblSignature.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSignature.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSignature.ForeColor = System.Drawing.Color.White;
            this.lblSignature.Image = global::WELRITEC.PDFAndSign.Properties.Resources.scan;
            this.lblSignature.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSignature.Location = new System.Drawing.Point(784, 5);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblSignature.Size = new System.Drawing.Size(100, 30);
            this.lblSignature.TabIndex = 13;
            this.lblSignature.Text = "扫码签章  ";
            this.lblSignature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSignature.VisibleChanged += new System.EventHandler(this.lblSignature_VisibleChanged);
            this.lblSignature.Click += new System.EventHandler(this.lblSignature_Click);
            // 
            // lblCASign
            // 
            this.lblCASign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCASign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.lblCASign.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblCASign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCASign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCASign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblCASign.Image = global::WELRITEC.PDFAndSign.Properties.Resources.uCA;
            this.lblCASign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCASign.Location = new System.Drawing.Point(666, 5);
            this.lblCASign.Name = "lblCASign";
            this.lblCASign.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblCASign.Size = new System.Drawing.Size(110, 30);
            this.lblCASign.TabIndex = 13;
            this.lblCASign.Text = "硬件CA盖章  ";
            this.lblCASign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCASign.Visible = false;
            this.lblCASign.Click += new System.EventHandler(this.lblCASign_Click);
            // 
            // lblSubmit
            // 
            this.lblSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSubmit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSubmit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubmit.ForeColor = System.Drawing.Color.White;
            this.lblSubmit.Location = new System.Drawing.Point(892, 5);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblSubmit.Size = new System.Drawing.Size(100, 30);
            this.lblSubmit.TabIndex = 0;
            this.lblSubmit.Text = "提交";
            this.lblSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubmit.VisibleChanged += new System.EventHandler(this.lblSubmit_VisibleChanged);
            this.lblSubmit.Click += new System.EventHandler(this.lblSubmit_Click);
            // 
            // CtrlSignShowPdf
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Name = "CtrlSignShowPdf";
            this.Size = new System.Drawing.Size(1000, 612);
            this.Load += new System.EventHandler(this.CtrlSignShowPdf_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlShowMain.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlBackground;
        private Comm.Controls.VCL.PanelEx pnlTitle;
        private Comm.Controls.VCL.LabelRound lblCASign;
        private Comm.Controls.VCL.LabelRound lblSubmit;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLoading;
        private Comm.Controls.VCL.PanelEx pnlLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.LabelRound lblSignature;
        private Comm.Controls.VCL.PanelEx pnlShowMain;
    }
}
