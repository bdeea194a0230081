namespace WELRITEC.Membership.AuthenticationMethod
{
    partial class FrmAuthenticationPersonalScan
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAuthenticationPersonalScan));
            this.panel1 = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlQrcode = new System.Windows.Forms.Panel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlSX = new System.Windows.Forms.Panel();
            this.picScaned = new System.Windows.Forms.PictureBox();
            this.lblSX = new System.Windows.Forms.Label();
            this.btnSX = new System.Windows.Forms.Button();
            this.lblSweepApp = new System.Windows.Forms.Label();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.timerSX = new System.Windows.Forms.Timer(this.components);
            this.timerOverTime = new System.Windows.Forms.Timer(this.components);
            this.cbCA = new System.Windows.Forms.CheckBox();
            this.cbQRCode = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlQrcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlSX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScaned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(12, 84, 195);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(316, 36);
            this.panel1.TabIndex = 5;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = WELRITEC.Membership.Properties.Resources.close_01;
            this.picClose.Location = new System.Drawing.Point(284, 6);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 7;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.btnCancel1_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(10, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(104, 17);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "个人扫码确认身份";
            // 
            // pnlQrcode
            // 
            this.pnlQrcode.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pnlQrcode.Controls.Add(this.picLoading);
            this.pnlQrcode.Controls.Add(this.pnlSX);
            this.pnlQrcode.Controls.Add(this.lblSweepApp);
            this.pnlQrcode.Controls.Add(this.picQRCode);
            this.pnlQrcode.Location = new System.Drawing.Point(0, 58);
            this.pnlQrcode.Name = "pnlQrcode";
            this.pnlQrcode.Size = new System.Drawing.Size(316, 209);
            this.pnlQrcode.TabIndex = 92;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(129, 65);
            this.picLoading.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(58, 58);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 98;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlSX
            // 
            this.pnlSX.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlSX.BackgroundImage = WELRITEC.Membership.Properties.Resources.sx2;
            this.pnlSX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlSX.Controls.Add(this.picScaned);
            this.pnlSX.Controls.Add(this.lblSX);
            this.pnlSX.Controls.Add(this.btnSX);
            this.pnlSX.Location = new System.Drawing.Point(68, 3);
            this.pnlSX.Name = "pnlSX";
            this.pnlSX.Size = new System.Drawing.Size(180, 180);
            this.pnlSX.TabIndex = 97;
            this.pnlSX.Visible = false;
            // 
            // picScaned
            // 
            this.picScaned.BackColor = System.Drawing.Color.Transparent;
            this.picScaned.Image = WELRITEC.Membership.Properties.Resources.finishL;
            this.picScaned.Location = new System.Drawing.Point(59, 58);
            this.picScaned.Name = "picScaned";
            this.picScaned.Size = new System.Drawing.Size(62, 65);
            this.picScaned.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picScaned.TabIndex = 131;
            this.picScaned.TabStop = false;
            // 
            // lblSX
            // 
            this.lblSX.BackColor = System.Drawing.Color.Transparent;
            this.lblSX.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSX.ForeColor = System.Drawing.Color.White;
            this.lblSX.Location = new System.Drawing.Point(2, 32);
            this.lblSX.Name = "lblSX";
            this.lblSX.Size = new System.Drawing.Size(176, 50);
            this.lblSX.TabIndex = 129;
            this.lblSX.Text = "二维码已失效";
            this.lblSX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSX
            // 
            this.btnSX.BackColor = System.Drawing.Color.FromArgb(228, 57, 60);
            this.btnSX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSX.FlatAppearance.BorderSize = 0;
            this.btnSX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSX.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSX.ForeColor = System.Drawing.Color.White;
            this.btnSX.Location = new System.Drawing.Point(55, 85);
            this.btnSX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSX.Name = "btnSX";
            this.btnSX.Size = new System.Drawing.Size(70, 32);
            this.btnSX.TabIndex = 130;
            this.btnSX.Text = "刷新";
            this.btnSX.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSX.UseVisualStyleBackColor = false;
            this.btnSX.Click += new System.EventHandler(this.btnSX_Click);
            // 
            // lblSweepApp
            // 
            this.lblSweepApp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSweepApp.AutoEllipsis = true;
            this.lblSweepApp.BackColor = System.Drawing.Color.Transparent;
            this.lblSweepApp.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSweepApp.ForeColor = System.Drawing.Color.Black;
            this.lblSweepApp.Location = new System.Drawing.Point(17, 183);
            this.lblSweepApp.Name = "lblSweepApp";
            this.lblSweepApp.Size = new System.Drawing.Size(282, 20);
            this.lblSweepApp.TabIndex = 96;
            this.lblSweepApp.Text = "App扫码";
            this.lblSweepApp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picQRCode
            // 
            this.picQRCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picQRCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picQRCode.Location = new System.Drawing.Point(68, 3);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(180, 180);
            this.picQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picQRCode.TabIndex = 94;
            this.picQRCode.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 299);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(316, 1);
            this.panel2.TabIndex = 93;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightGray;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(315, 36);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 263);
            this.panel3.TabIndex = 91;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightGray;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 36);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 263);
            this.panel4.TabIndex = 91;
            // 
            // timerSX
            // 
            this.timerSX.Interval = 180000;
            this.timerSX.Tick += new System.EventHandler(this.timerSX_Tick);
            // 
            // timerOverTime
            // 
            this.timerOverTime.Interval = 180000;
            this.timerOverTime.Tick += new System.EventHandler(this.timerOverTime_Tick);
            // 
            // cbCA
            // 
            this.cbCA.Location = new System.Drawing.Point(0, 0);
            this.cbCA.Name = "cbCA";
            this.cbCA.Size = new System.Drawing.Size(104, 24);
            this.cbCA.TabIndex = 94;
            // 
            // cbQRCode
            // 
            this.cbQRCode.Location = new System.Drawing.Point(0, 0);
            this.cbQRCode.Name = "cbQRCode";
            this.cbQRCode.Size = new System.Drawing.Size(104, 24);
            this.cbQRCode.TabIndex = 95;
            // 
            // FrmAuthenticationPersonalScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(316, 300);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlQrcode);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cbCA);
            this.Controls.Add(this.cbQRCode);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmAuthenticationPersonalScan";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "身份认证";
            this.Load += new System.EventHandler(this.FrmSelectAuthenticationMethod_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlQrcode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlSX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picScaned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlQrcode;
        private System.Windows.Forms.Panel pnlSX;
        private System.Windows.Forms.PictureBox picScaned;
        private System.Windows.Forms.Label lblSX;
        private System.Windows.Forms.Button btnSX;
        private System.Windows.Forms.Label lblSweepApp;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Timer timerSX;
        private System.Windows.Forms.Timer timerOverTime;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.CheckBox cbCA;
        private System.Windows.Forms.CheckBox cbQRCode;
    }
}
