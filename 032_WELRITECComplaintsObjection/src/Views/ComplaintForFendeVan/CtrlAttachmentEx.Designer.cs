namespace WELRITEC.ComplaintsObjection.Views.ComplaintForFendeVan
{
    partial class CtrlAttachmentEx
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLook = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblDownload = new System.Windows.Forms.Label();
            this.lblAnnexName = new System.Windows.Forms.Label();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLook
            // 
            this.lblLook.AutoSize = true;
            this.lblLook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLook.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLook.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            this.lblLook.Location = new System.Drawing.Point(193, 1);
            this.lblLook.Margin = new System.Windows.Forms.Padding(0);
            this.lblLook.Name = "lblLook";
            this.lblLook.Padding = new System.Windows.Forms.Padding(4, 2, 0, 0);
            this.lblLook.Size = new System.Drawing.Size(36, 19);
            this.lblLook.TabIndex = 6;
            this.lblLook.Text = "查看";
            this.lblLook.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLook.Click += new System.EventHandler(this.lblLook_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.panel1.Controls.Add(this.lblSpeed);
            this.panel1.Controls.Add(this.lblLook);
            this.panel1.Controls.Add(this.lblDownload);
            this.panel1.Controls.Add(this.lblAnnexName);
            this.panel1.Controls.Add(this.pictureBoxIcon);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.MaximumSize = new System.Drawing.Size(250, 22);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.panel1.Size = new System.Drawing.Size(232, 20);
            this.panel1.TabIndex = 9;
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.lblSpeed.Location = new System.Drawing.Point(196, 1);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblSpeed.Size = new System.Drawing.Size(0, 19);
            this.lblSpeed.TabIndex = 26;
            this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSpeed.Visible = false;
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDownload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDownload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            this.lblDownload.Location = new System.Drawing.Point(137, 1);
            this.lblDownload.Margin = new System.Windows.Forms.Padding(0);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblDownload.Size = new System.Drawing.Size(56, 19);
            this.lblDownload.TabIndex = 28;
            this.lblDownload.Text = "重新下载";
            this.lblDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDownload.Visible = false;
            this.lblDownload.Click += new System.EventHandler(this.lblDownload_Click);
            // 
            // lblAnnexName
            // 
            this.lblAnnexName.AutoEllipsis = true;
            this.lblAnnexName.BackColor = System.Drawing.Color.Transparent;
            this.lblAnnexName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAnnexName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAnnexName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.lblAnnexName.Location = new System.Drawing.Point(16, 1);
            this.lblAnnexName.Name = "lblAnnexName";
            this.lblAnnexName.Size = new System.Drawing.Size(121, 19);
            this.lblAnnexName.TabIndex = 27;
            this.lblAnnexName.Text = "请下载附件";
            this.lblAnnexName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxIcon.Location = new System.Drawing.Point(1, 1);
            this.pictureBoxIcon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxIcon.MaximumSize = new System.Drawing.Size(15, 15);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pictureBoxIcon.Size = new System.Drawing.Size(15, 15);
            this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxIcon.TabIndex = 8;
            this.pictureBoxIcon.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.MaximumSize = new System.Drawing.Size(250, 28);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.panel2.Size = new System.Drawing.Size(234, 27);
            this.panel2.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.progressBar);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(1, 21);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(232, 3);
            this.panel3.TabIndex = 11;
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBar.Location = new System.Drawing.Point(1, -1);
            this.progressBar.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(231, 3);
            this.progressBar.TabIndex = 23;
            this.progressBar.Visible = false;
            // 
            // CtrlAttachmentEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.MaximumSize = new System.Drawing.Size(250, 28);
            this.Name = "CtrlAttachmentEx";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(235, 28);
            this.Load += new System.EventHandler(this.CtrlAttachment_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblLook;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblAnnexName;
        private System.Windows.Forms.Label lblDownload;
    }
}
