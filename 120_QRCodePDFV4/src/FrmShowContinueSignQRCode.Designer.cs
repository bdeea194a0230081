namespace QRCodePDF.V4
{
    partial class FrmShowContinueSignQRCode
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowContinueSignQRCode));
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timerOfGetQRCodeIsSweep = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlScaned = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblScaned = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSweepApp = new System.Windows.Forms.Label();
            this.picScaned = new System.Windows.Forms.PictureBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlSX = new System.Windows.Forms.Panel();
            this.lblSX = new System.Windows.Forms.Label();
            this.btnSX = new System.Windows.Forms.Button();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.timerSX = new System.Windows.Forms.Timer(this.components);
            this.timerOfGetSignCertInfo = new System.Windows.Forms.Timer(this.components);
            this.timerGetSignCertOvertime = new System.Windows.Forms.Timer(this.components);
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlScaned.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScaned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlSX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.White;
            this.pnlTitle.Controls.Add(this.panel6);
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(430, 60);
            this.pnlTitle.TabIndex = 87;
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Gainsboro;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 59);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(430, 1);
            this.panel6.TabIndex = 136;
            // 
            // picClose
            // 
            this.picClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::QRCodePDF.V4.Properties.Resources.closeGray;
            this.picClose.Location = new System.Drawing.Point(395, 21);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(16, 16);
            this.picClose.TabIndex = 4;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.lblTitle.Location = new System.Drawing.Point(46, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(341, 32);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "扫码签章";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerOfGetQRCodeIsSweep
            // 
            this.timerOfGetQRCodeIsSweep.Interval = 5000;
            this.timerOfGetQRCodeIsSweep.Tick += new System.EventHandler(this.timerOfGetQRCodeIsSweep_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlScaned);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblSweepApp);
            this.panel1.Controls.Add(this.picScaned);
            this.panel1.Controls.Add(this.picLoading);
            this.panel1.Controls.Add(this.pnlSX);
            this.panel1.Controls.Add(this.picQRCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel1.Location = new System.Drawing.Point(0, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(430, 380);
            this.panel1.TabIndex = 90;
            // 
            // pnlScaned
            // 
            this.pnlScaned.Controls.Add(this.label5);
            this.pnlScaned.Controls.Add(this.lblScaned);
            this.pnlScaned.Location = new System.Drawing.Point(60, 282);
            this.pnlScaned.Name = "pnlScaned";
            this.pnlScaned.Size = new System.Drawing.Size(310, 94);
            this.pnlScaned.TabIndex = 135;
            this.pnlScaned.Visible = false;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoEllipsis = true;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(33, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(247, 19);
            this.label5.TabIndex = 100;
            this.label5.Text = "请在手机上根据提示，继续完成操作！";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScaned
            // 
            this.lblScaned.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblScaned.AutoEllipsis = true;
            this.lblScaned.AutoSize = true;
            this.lblScaned.BackColor = System.Drawing.Color.Transparent;
            this.lblScaned.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblScaned.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.lblScaned.Location = new System.Drawing.Point(116, 18);
            this.lblScaned.Name = "lblScaned";
            this.lblScaned.Size = new System.Drawing.Size(90, 22);
            this.lblScaned.TabIndex = 100;
            this.lblScaned.Text = "扫码成功！";
            this.lblScaned.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoEllipsis = true;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(101, 300);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 20);
            this.label3.TabIndex = 134;
            this.label3.Text = "打开";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoEllipsis = true;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(241, 300);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 132;
            this.label4.Text = "扫描二维码";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSweepApp
            // 
            this.lblSweepApp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSweepApp.AutoEllipsis = true;
            this.lblSweepApp.AutoSize = true;
            this.lblSweepApp.BackColor = System.Drawing.Color.Transparent;
            this.lblSweepApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSweepApp.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSweepApp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblSweepApp.Location = new System.Drawing.Point(135, 300);
            this.lblSweepApp.Name = "lblSweepApp";
            this.lblSweepApp.Size = new System.Drawing.Size(93, 20);
            this.lblSweepApp.TabIndex = 133;
            this.lblSweepApp.Text = "示例签章App";
            this.lblSweepApp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSweepApp.Click += new System.EventHandler(this.lblSweepApp_Click);
            // 
            // picScaned
            // 
            this.picScaned.BackColor = System.Drawing.Color.Transparent;
            this.picScaned.Image = global::QRCodePDF.V4.Properties.Resources.成功;
            this.picScaned.Location = new System.Drawing.Point(97, 44);
            this.picScaned.Name = "picScaned";
            this.picScaned.Size = new System.Drawing.Size(230, 230);
            this.picScaned.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picScaned.TabIndex = 130;
            this.picScaned.TabStop = false;
            this.picScaned.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(191, 144);
            this.picLoading.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(47, 47);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 131;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlSX
            // 
            this.pnlSX.BackgroundImage = global::QRCodePDF.V4.Properties.Resources.sx2;
            this.pnlSX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSX.Controls.Add(this.lblSX);
            this.pnlSX.Controls.Add(this.btnSX);
            this.pnlSX.Location = new System.Drawing.Point(97, 43);
            this.pnlSX.Name = "pnlSX";
            this.pnlSX.Size = new System.Drawing.Size(230, 230);
            this.pnlSX.TabIndex = 92;
            this.pnlSX.Visible = false;
            // 
            // lblSX
            // 
            this.lblSX.AutoEllipsis = true;
            this.lblSX.BackColor = System.Drawing.Color.Transparent;
            this.lblSX.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSX.ForeColor = System.Drawing.Color.White;
            this.lblSX.Location = new System.Drawing.Point(10, 32);
            this.lblSX.Name = "lblSX";
            this.lblSX.Size = new System.Drawing.Size(205, 79);
            this.lblSX.TabIndex = 129;
            this.lblSX.Text = "二维码已过期";
            this.lblSX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSX
            // 
            this.btnSX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.btnSX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSX.FlatAppearance.BorderSize = 0;
            this.btnSX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSX.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSX.ForeColor = System.Drawing.Color.White;
            this.btnSX.Location = new System.Drawing.Point(74, 103);
            this.btnSX.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btnSX.Name = "btnSX";
            this.btnSX.Size = new System.Drawing.Size(82, 37);
            this.btnSX.TabIndex = 130;
            this.btnSX.Text = "刷新";
            this.btnSX.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSX.UseVisualStyleBackColor = false;
            this.btnSX.Click += new System.EventHandler(this.btnSX_Click);
            this.btnSX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSX_MouseDown);
            // 
            // picQRCode
            // 
            this.picQRCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picQRCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picQRCode.Location = new System.Drawing.Point(99, 46);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(230, 230);
            this.picQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picQRCode.TabIndex = 90;
            this.picQRCode.TabStop = false;
            // 
            // timerSX
            // 
            this.timerSX.Interval = 180000;
            this.timerSX.Tick += new System.EventHandler(this.timerSX_Tick);
            // 
            // timerOfGetSignCertInfo
            // 
            this.timerOfGetSignCertInfo.Interval = 4000;
            this.timerOfGetSignCertInfo.Tick += new System.EventHandler(this.timerOfGetSignCert_Tick);
            // 
            // timerGetSignCertOvertime
            // 
            this.timerGetSignCertOvertime.Interval = 180000;
            this.timerGetSignCertOvertime.Tick += new System.EventHandler(this.timerGetSignCertOvertime_Tick);
            // 
            // FrmShowContinueSignQRCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(430, 440);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmShowContinueSignQRCode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmShowQRCode";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmShowQRCode_FormClosed);
            this.Load += new System.EventHandler(this.FrmShowQRCode_Load);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlScaned.ResumeLayout(false);
            this.pnlScaned.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScaned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlSX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTitle;

        private System.Windows.Forms.Timer timerOfGetQRCodeIsSweep;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.Timer timerSX;
        private System.Windows.Forms.Panel pnlSX;
        private System.Windows.Forms.Label lblSX;
        private System.Windows.Forms.Button btnSX;

        private System.Windows.Forms.PictureBox picScaned;

        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Timer timerOfGetSignCertInfo;
        private System.Windows.Forms.Timer timerGetSignCertOvertime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSweepApp;
        private System.Windows.Forms.Panel pnlScaned;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblScaned;
        private System.Windows.Forms.Panel panel6;

    }
}
