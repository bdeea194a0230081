namespace WELRITEC.NonTenderQuotedPrice.View
{
    partial class FrmSubmitPrice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSubmitPrice));
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlPDF = new Comm.Controls.VCL.PanelEx();
            this._ctrlFileUpAndDowm = new WELRITEC.NonTenderQuotedPrice.View.Controls.CtrlFileUpAndDowm();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblSignature = new Comm.Controls.VCL.LabelRound();
            this.lblCASign = new Comm.Controls.VCL.LabelRound();
            this.lblPriceEndTime = new Comm.Controls.VCL.LabelRound();
            this.panCountDown = new System.Windows.Forms.Panel();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.lblSubmitPrice = new Comm.Controls.VCL.LabelRound();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.labAskQuse = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelEx1.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlPDF.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx1.Controls.Add(this.pnlFormLoading);
            this.panelEx1.Controls.Add(this.pnlPDF);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1064, 700);
            this.panelEx1.TabIndex = 2;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.pictureBox1);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(429, 325);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 107;
            this.pnlFormLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = System.Drawing.Color.Transparent;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.White;
            this.lblRetry.Location = new System.Drawing.Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(11, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "正在提交报价信息...";
            // 
            // pnlPDF
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlPDF.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlPDF.Controls.Add(this._ctrlFileUpAndDowm);
            this.pnlPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPDF.Location = new System.Drawing.Point(0, 70);
            this.pnlPDF.Name = "pnlPDF";
            this.pnlPDF.Size = new System.Drawing.Size(1062, 628);
            this.pnlPDF.TabIndex = 35;
            // 
            // _ctrlFileUpAndDowm
            // 
            this._ctrlFileUpAndDowm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(246)))), ((int)(((byte)(225)))));
            this._ctrlFileUpAndDowm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._ctrlFileUpAndDowm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._ctrlFileUpAndDowm.Location = new System.Drawing.Point(272, 255);
            this._ctrlFileUpAndDowm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._ctrlFileUpAndDowm.Name = "_ctrlFileUpAndDowm";
            this._ctrlFileUpAndDowm.Size = new System.Drawing.Size(519, 119);
            this._ctrlFileUpAndDowm.TabIndex = 0;
            this._ctrlFileUpAndDowm.Visible = false;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.panel1);
            this.panelEx3.Controls.Add(this.lblPriceEndTime);
            this.panelEx3.Controls.Add(this.panCountDown);
            this.panelEx3.Controls.Add(this.labelRound1);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 30);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1062, 40);
            this.panelEx3.TabIndex = 4;
            // 
            // lblSignature
            // 
            this.lblSignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblSignature.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSignature.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSignature.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSignature.ForeColor = System.Drawing.Color.White;
            this.lblSignature.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.scan;
            this.lblSignature.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSignature.Location = new System.Drawing.Point(234, 1);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSignature.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblSignature.Size = new System.Drawing.Size(105, 30);
            this.lblSignature.TabIndex = 14;
            this.lblSignature.Text = "扫码签章  ";
            this.lblSignature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSignature.Click += new System.EventHandler(this.lblSignature_Click);
            // 
            // lblCASign
            // 
            this.lblCASign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.lblCASign.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblCASign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCASign.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCASign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCASign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblCASign.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.uCA;
            this.lblCASign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCASign.Location = new System.Drawing.Point(121, 1);
            this.lblCASign.Name = "lblCASign";
            this.lblCASign.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblCASign.Size = new System.Drawing.Size(105, 30);
            this.lblCASign.TabIndex = 15;
            this.lblCASign.Text = "硬件CA签章  ";
            this.lblCASign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCASign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // lblPriceEndTime
            // 
            this.lblPriceEndTime.AutoSize = true;
            this.lblPriceEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lblPriceEndTime.BorderColor = System.Drawing.Color.Transparent;
            this.lblPriceEndTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPriceEndTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblPriceEndTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPriceEndTime.Location = new System.Drawing.Point(272, 13);
            this.lblPriceEndTime.Name = "lblPriceEndTime";
            this.lblPriceEndTime.Radius = 3;
            this.lblPriceEndTime.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblPriceEndTime.Size = new System.Drawing.Size(0, 17);
            this.lblPriceEndTime.TabIndex = 11;
            this.lblPriceEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panCountDown
            // 
            this.panCountDown.Location = new System.Drawing.Point(99, 8);
            this.panCountDown.Name = "panCountDown";
            this.panCountDown.Padding = new System.Windows.Forms.Padding(1);
            this.panCountDown.Size = new System.Drawing.Size(168, 26);
            this.panCountDown.TabIndex = 10;
            // 
            // labelRound1
            // 
            this.labelRound1.AutoSize = true;
            this.labelRound1.BackColor = System.Drawing.Color.Transparent;
            this.labelRound1.BorderColor = System.Drawing.Color.Transparent;
            this.labelRound1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelRound1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRound1.Location = new System.Drawing.Point(13, 13);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.Radius = 3;
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound1.Size = new System.Drawing.Size(92, 17);
            this.labelRound1.TabIndex = 8;
            this.labelRound1.Text = "报价截止剩余：";
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubmitPrice
            // 
            this.lblSubmitPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSubmitPrice.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSubmitPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSubmitPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSubmitPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubmitPrice.Location = new System.Drawing.Point(347, 1);
            this.lblSubmitPrice.Name = "lblSubmitPrice";
            this.lblSubmitPrice.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblSubmitPrice.Size = new System.Drawing.Size(105, 30);
            this.lblSubmitPrice.TabIndex = 7;
            this.lblSubmitPrice.Text = "提交";
            this.lblSubmitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubmitPrice.Click += new System.EventHandler(this.lblSubmitPrice_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.Controls.Add(this.picClose);
            this.panelEx2.Controls.Add(this.labAskQuse);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1062, 30);
            this.panelEx2.TabIndex = 3;
            this.panelEx2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = ((System.Drawing.Image)(resources.GetObject("picClose.Image")));
            this.picClose.Location = new System.Drawing.Point(1031, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 6;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // labAskQuse
            // 
            this.labAskQuse.AutoSize = true;
            this.labAskQuse.BackColor = System.Drawing.Color.Transparent;
            this.labAskQuse.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAskQuse.ForeColor = System.Drawing.Color.White;
            this.labAskQuse.Location = new System.Drawing.Point(12, 6);
            this.labAskQuse.Name = "labAskQuse";
            this.labAskQuse.Size = new System.Drawing.Size(113, 19);
            this.labAskQuse.TabIndex = 2;
            this.labAskQuse.Text = "签章并提交报价单";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lblCASign);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lblSignature);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lblSubmitPrice);
            this.panel1.Location = new System.Drawing.Point(600, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(453, 32);
            this.panel1.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(226, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(8, 30);
            this.panel2.TabIndex = 16;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(339, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(8, 30);
            this.panel3.TabIndex = 17;
            // 
            // FrmSubmitPrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1064, 700);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSubmitPrice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAskQuestions";
            this.Load += new System.EventHandler(this.FrmSubmitPrice_Load);
            this.panelEx1.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlPDF.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label labAskQuse;
        private Comm.Controls.VCL.LabelRound lblSubmitPrice;
        private Comm.Controls.VCL.PanelEx pnlPDF;
        private Comm.Controls.VCL.LabelRound labelRound1;
        private System.Windows.Forms.Panel panCountDown;
        private WELRITEC.NonTenderQuotedPrice.View.Controls.CtrlFileUpAndDowm _ctrlFileUpAndDowm;
        private Comm.Controls.VCL.LabelRound lblPriceEndTime;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoadingText;
        private Comm.Controls.VCL.LabelRound lblSignature;
        private Comm.Controls.VCL.LabelRound lblCASign;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
