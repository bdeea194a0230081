namespace WELRITEC.BidFileDecrypt
{
    partial class FrmBidFileDecrypt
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelContent = new System.Windows.Forms.Panel();
            this.pnlTip = new Comm.Controls.VCL.PanelRound();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDownLoad = new System.Windows.Forms.Button();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbSpeed = new System.Windows.Forms.Label();
            this.lbDownLoadSize = new System.Windows.Forms.Label();
            this.lbDownLoading = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lbBidFileSize = new System.Windows.Forms.Label();
            this.lbBidTime = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.panelTitle = new Comm.Controls.VCL.PanelEx();
            this.lbDeliveryerMan = new System.Windows.Forms.Label();
            this.lbPackName = new System.Windows.Forms.Label();
            this.lbTenderName = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            this.pnlTip.SuspendLayout();
            this.panelProgress.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Controls.Add(this.pnlTip);
            this.panelContent.Controls.Add(this.btnDownLoad);
            this.panelContent.Controls.Add(this.panelProgress);
            this.panelContent.Controls.Add(this.lbBidFileSize);
            this.panelContent.Controls.Add(this.lbBidTime);
            this.panelContent.Controls.Add(this.pictureBox);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(1, 160);
            this.panelContent.Margin = new System.Windows.Forms.Padding(0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(798, 438);
            this.panelContent.TabIndex = 1;
            // 
            // pnlTip
            // 
            this.pnlTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTip.BorderColor = System.Drawing.Color.Gold;
            this.pnlTip.BorderLineWidth = 1;
            this.pnlTip.Controls.Add(this.label1);
            this.pnlTip.Location = new System.Drawing.Point(14, 10);
            this.pnlTip.Margin = new System.Windows.Forms.Padding(14);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pnlTip.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.pnlTip.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlTip.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlTip.Size = new System.Drawing.Size(771, 63);
            this.pnlTip.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Orange;
            this.label1.Location = new System.Drawing.Point(0, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(14);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.label1.Size = new System.Drawing.Size(771, 58);
            this.label1.TabIndex = 7;
            this.label1.Text = "本操作将从远程服务器上下载已加密的投标文件至您的电脑上进行模拟开标。请用投递该投标文件时使用的数字证书进行解密。该操作不会导致远程服务器上的投标文件被解密，对已投递的文件没有任何影响，请放心操作！";
            // 
            // btnDownLoad
            // 
            this.btnDownLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDownLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnDownLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownLoad.FlatAppearance.BorderSize = 0;
            this.btnDownLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownLoad.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDownLoad.ForeColor = System.Drawing.Color.White;
            this.btnDownLoad.Location = new System.Drawing.Point(143, 358);
            this.btnDownLoad.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.btnDownLoad.Name = "btnDownLoad";
            this.btnDownLoad.Size = new System.Drawing.Size(118, 30);
            this.btnDownLoad.TabIndex = 3;
            this.btnDownLoad.Text = "开始模拟";
            this.btnDownLoad.UseVisualStyleBackColor = false;
            this.btnDownLoad.Click += new System.EventHandler(this.btnDownLoad_Click);
            // 
            // panelProgress
            // 
            this.panelProgress.BackColor = System.Drawing.Color.Transparent;
            this.panelProgress.Controls.Add(this.panel1);
            this.panelProgress.Controls.Add(this.lbDownLoadSize);
            this.panelProgress.Controls.Add(this.lbDownLoading);
            this.panelProgress.Controls.Add(this.progressBar);
            this.panelProgress.Location = new System.Drawing.Point(331, 280);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(375, 125);
            this.panelProgress.TabIndex = 6;
            this.panelProgress.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbSpeed);
            this.panel1.Location = new System.Drawing.Point(196, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(158, 26);
            this.panel1.TabIndex = 7;
            // 
            // lbSpeed
            // 
            this.lbSpeed.AutoSize = true;
            this.lbSpeed.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbSpeed.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbSpeed.Location = new System.Drawing.Point(107, 0);
            this.lbSpeed.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lbSpeed.Name = "lbSpeed";
            this.lbSpeed.Size = new System.Drawing.Size(51, 20);
            this.lbSpeed.TabIndex = 6;
            this.lbSpeed.Text = "速率：";
            // 
            // lbDownLoadSize
            // 
            this.lbDownLoadSize.AutoSize = true;
            this.lbDownLoadSize.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbDownLoadSize.Location = new System.Drawing.Point(14, 79);
            this.lbDownLoadSize.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lbDownLoadSize.Name = "lbDownLoadSize";
            this.lbDownLoadSize.Size = new System.Drawing.Size(79, 20);
            this.lbDownLoadSize.TabIndex = 6;
            this.lbDownLoadSize.Text = "文件大小：";
            this.lbDownLoadSize.Visible = false;
            // 
            // lbDownLoading
            // 
            this.lbDownLoading.AutoSize = true;
            this.lbDownLoading.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbDownLoading.Location = new System.Drawing.Point(14, 21);
            this.lbDownLoading.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.lbDownLoading.Name = "lbDownLoading";
            this.lbDownLoading.Size = new System.Drawing.Size(102, 20);
            this.lbDownLoading.TabIndex = 6;
            this.lbDownLoading.Text = "正在下载文件...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 56);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(338, 10);
            this.progressBar.TabIndex = 5;
            // 
            // lbBidFileSize
            // 
            this.lbBidFileSize.AutoSize = true;
            this.lbBidFileSize.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbBidFileSize.Location = new System.Drawing.Point(643, 87);
            this.lbBidFileSize.Name = "lbBidFileSize";
            this.lbBidFileSize.Size = new System.Drawing.Size(142, 21);
            this.lbBidFileSize.TabIndex = 2;
            this.lbBidFileSize.Text = "文件大小：2000M";
            this.lbBidFileSize.Visible = false;
            // 
            // lbBidTime
            // 
            this.lbBidTime.AutoSize = true;
            this.lbBidTime.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbBidTime.Location = new System.Drawing.Point(284, 200);
            this.lbBidTime.Name = "lbBidTime";
            this.lbBidTime.Size = new System.Drawing.Size(254, 21);
            this.lbBidTime.TabIndex = 1;
            this.lbBidTime.Text = "您与2017.3.2 09：1:23投递了标书";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.Image = global::WELRITEC.BidFileDecrypt.Properties.Resources.check;
            this.pictureBox.Location = new System.Drawing.Point(129, 147);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(135, 145);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(2)))), ((int)(((byte)(37)))), ((int)(((byte)(124)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelTitle.BorderRenderStyle = tBorderRenderStyle1;
            this.panelTitle.Controls.Add(this.lbDeliveryerMan);
            this.panelTitle.Controls.Add(this.lbPackName);
            this.panelTitle.Controls.Add(this.lbTenderName);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelTitle.Location = new System.Drawing.Point(1, 30);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(798, 130);
            this.panelTitle.TabIndex = 2;
            // 
            // lbDeliveryerMan
            // 
            this.lbDeliveryerMan.AutoEllipsis = true;
            this.lbDeliveryerMan.BackColor = System.Drawing.Color.Transparent;
            this.lbDeliveryerMan.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.lbDeliveryerMan.ForeColor = System.Drawing.Color.White;
            this.lbDeliveryerMan.Location = new System.Drawing.Point(14, 91);
            this.lbDeliveryerMan.Name = "lbDeliveryerMan";
            this.lbDeliveryerMan.Size = new System.Drawing.Size(771, 19);
            this.lbDeliveryerMan.TabIndex = 2;
            this.lbDeliveryerMan.Text = "lbDeliveryerMan";
            // 
            // lbPackName
            // 
            this.lbPackName.AutoEllipsis = true;
            this.lbPackName.BackColor = System.Drawing.Color.Transparent;
            this.lbPackName.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.lbPackName.ForeColor = System.Drawing.Color.White;
            this.lbPackName.Location = new System.Drawing.Point(14, 55);
            this.lbPackName.Name = "lbPackName";
            this.lbPackName.Size = new System.Drawing.Size(771, 19);
            this.lbPackName.TabIndex = 1;
            this.lbPackName.Text = "lbPackName";
            // 
            // lbTenderName
            // 
            this.lbTenderName.AutoEllipsis = true;
            this.lbTenderName.BackColor = System.Drawing.Color.Transparent;
            this.lbTenderName.Font = new System.Drawing.Font("Microsoft YaHei", 11.5F);
            this.lbTenderName.ForeColor = System.Drawing.Color.White;
            this.lbTenderName.Location = new System.Drawing.Point(14, 15);
            this.lbTenderName.Name = "lbTenderName";
            this.lbTenderName.Size = new System.Drawing.Size(771, 21);
            this.lbTenderName.TabIndex = 0;
            this.lbTenderName.Text = "lbTenderName";
            // 
            // FrmBidFileDecrypt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelTitle);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBidFileDecrypt";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "模拟开标";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBidFileDecrypt_FormClosing);
            this.Load += new System.EventHandler(this.FrmBidFileDecrypt_Load);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.pnlTip.ResumeLayout(false);
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label lbBidFileSize;
        private System.Windows.Forms.Label lbBidTime;
        private System.Windows.Forms.Button btnDownLoad;
        private Comm.Controls.VCL.PanelEx panelTitle;
        private System.Windows.Forms.Label lbDeliveryerMan;
        private System.Windows.Forms.Label lbPackName;
        private System.Windows.Forms.Label lbTenderName;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.Label lbSpeed;
        private System.Windows.Forms.Label lbDownLoadSize;
        private System.Windows.Forms.Label lbDownLoading;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelRound pnlTip;
        private System.Windows.Forms.Panel panel1;
    }
}
