namespace WELRITEC.DeliveryBidFile
{
    partial class FrmSweepCodeLayerWithdrawal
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelConfirm = new System.Windows.Forms.Panel();
            this.pnlSX = new System.Windows.Forms.Panel();
            this.picScaned = new System.Windows.Forms.PictureBox();
            this.lblSX = new System.Windows.Forms.Label();
            this.btnSX = new System.Windows.Forms.Button();
            this.lblLoading = new System.Windows.Forms.Label();
            this.lblSweepApp = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timerSX = new System.Windows.Forms.Timer(this.components);
            this.timerOverTime = new System.Windows.Forms.Timer(this.components);
            this.panelConfirm.SuspendLayout();
            this.pnlSX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScaned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelConfirm
            // 
            this.panelConfirm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelConfirm.BackColor = System.Drawing.Color.White;
            this.panelConfirm.Controls.Add(this.pnlSX);
            this.panelConfirm.Controls.Add(this.lblLoading);
            this.panelConfirm.Controls.Add(this.lblSweepApp);
            this.panelConfirm.Controls.Add(this.btnCancel);
            this.panelConfirm.Controls.Add(this.picQRCode);
            this.panelConfirm.Controls.Add(this.panel1);
            this.panelConfirm.Location = new System.Drawing.Point(226, 12);
            this.panelConfirm.Name = "panelConfirm";
            this.panelConfirm.Size = new System.Drawing.Size(319, 321);
            this.panelConfirm.TabIndex = 78;
            // 
            // pnlSX
            // 
            this.pnlSX.BackgroundImage = global::WELRITEC.DeliveryBidFile.Properties.Resources.sx2;
            this.pnlSX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSX.Controls.Add(this.picScaned);
            this.pnlSX.Controls.Add(this.lblSX);
            this.pnlSX.Controls.Add(this.btnSX);
            this.pnlSX.Location = new System.Drawing.Point(86, 77);
            this.pnlSX.Name = "pnlSX";
            this.pnlSX.Size = new System.Drawing.Size(150, 150);
            this.pnlSX.TabIndex = 93;
            this.pnlSX.Visible = false;
            // 
            // picScaned
            // 
            this.picScaned.BackColor = System.Drawing.Color.Transparent;
            this.picScaned.Image = global::WELRITEC.DeliveryBidFile.Properties.Resources.finishL;
            this.picScaned.Location = new System.Drawing.Point(44, 43);
            this.picScaned.Name = "picScaned";
            this.picScaned.Size = new System.Drawing.Size(62, 65);
            this.picScaned.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picScaned.TabIndex = 131;
            this.picScaned.TabStop = false;
            // 
            // lblSX
            // 
            this.lblSX.BackColor = System.Drawing.Color.Transparent;
            this.lblSX.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSX.ForeColor = System.Drawing.Color.White;
            this.lblSX.Location = new System.Drawing.Point(4, 23);
            this.lblSX.Name = "lblSX";
            this.lblSX.Size = new System.Drawing.Size(142, 50);
            this.lblSX.TabIndex = 129;
            this.lblSX.Text = "二维码已失效";
            this.lblSX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSX
            // 
            this.btnSX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.btnSX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSX.FlatAppearance.BorderSize = 0;
            this.btnSX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSX.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSX.ForeColor = System.Drawing.Color.White;
            this.btnSX.Location = new System.Drawing.Point(40, 78);
            this.btnSX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSX.Name = "btnSX";
            this.btnSX.Size = new System.Drawing.Size(70, 29);
            this.btnSX.TabIndex = 130;
            this.btnSX.Text = "刷新";
            this.btnSX.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSX.UseVisualStyleBackColor = false;
            this.btnSX.Click += new System.EventHandler(this.btnSX_Click);
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoEllipsis = true;
            this.lblLoading.BackColor = System.Drawing.Color.White;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = System.Drawing.Color.Black;
            this.lblLoading.Location = new System.Drawing.Point(9, 267);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(206, 42);
            this.lblLoading.TabIndex = 86;
            this.lblLoading.Text = "正在获取扫码状态...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSweepApp
            // 
            this.lblSweepApp.AutoEllipsis = true;
            this.lblSweepApp.BackColor = System.Drawing.Color.White;
            this.lblSweepApp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSweepApp.ForeColor = System.Drawing.Color.Black;
            this.lblSweepApp.Location = new System.Drawing.Point(40, 231);
            this.lblSweepApp.Name = "lblSweepApp";
            this.lblSweepApp.Size = new System.Drawing.Size(245, 20);
            this.lblSweepApp.TabIndex = 86;
            this.lblSweepApp.Text = "扫码加密";
            this.lblSweepApp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnCancel.Location = new System.Drawing.Point(221, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 30);
            this.btnCancel.TabIndex = 89;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // picQRCode
            // 
            this.picQRCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picQRCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picQRCode.Location = new System.Drawing.Point(86, 77);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(150, 150);
            this.picQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picQRCode.TabIndex = 75;
            this.picQRCode.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(84)))), ((int)(((byte)(195)))));
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(319, 36);
            this.panel1.TabIndex = 1;
            // 
            // picClose
            // 
            this.picClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Location = new System.Drawing.Point(288, 9);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 4;
            this.picClose.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(10, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(56, 17);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "扫码加密";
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
            // FrmSweepCodeLayerWithdrawal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(760, 518);
            this.Controls.Add(this.panelConfirm);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSweepCodeLayerWithdrawal";
            this.Text = "FrmLayer";
            this.TransparencyKey = System.Drawing.Color.LightGray;
            this.Load += new System.EventHandler(this.FrmSweepCodeLayerWithdrawal_Load);
            this.panelConfirm.ResumeLayout(false);
            this.pnlSX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picScaned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panelConfirm;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblSweepApp;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Panel pnlSX;
        private System.Windows.Forms.Label lblSX;
        private System.Windows.Forms.Button btnSX;
        private System.Windows.Forms.Timer timerSX;
        private System.Windows.Forms.Timer timerOverTime;
        private System.Windows.Forms.PictureBox picScaned;
    }
}
