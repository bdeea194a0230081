namespace WELRITEC.VirtualAccount.Controls
{
    partial class CtrlAttachment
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAnnexName = new System.Windows.Forms.LinkLabel();
            this.lblDownload = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAnnexName
            // 
            this.lblAnnexName.AutoEllipsis = true;
            this.lblAnnexName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAnnexName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAnnexName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblAnnexName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAnnexName.ForeColor = System.Drawing.Color.Gray;
            this.lblAnnexName.LinkColor = System.Drawing.Color.Gray;
            this.lblAnnexName.Location = new System.Drawing.Point(16, 0);
            this.lblAnnexName.Margin = new System.Windows.Forms.Padding(0);
            this.lblAnnexName.Name = "lblAnnexName";
            this.lblAnnexName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAnnexName.Size = new System.Drawing.Size(76, 17);
            this.lblAnnexName.TabIndex = 0;
            this.lblAnnexName.TabStop = true;
            this.lblAnnexName.Text = "请下载附件";
            this.lblAnnexName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAnnexName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAnnexName_LinkClicked);
            this.lblAnnexName.Click += new System.EventHandler(this.pictureBoxIcon_Click);
            this.lblAnnexName.MouseEnter += new System.EventHandler(this.lblAnnexName_MouseEnter);
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDownload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDownload.ForeColor = System.Drawing.Color.Blue;
            this.lblDownload.Location = new System.Drawing.Point(92, 0);
            this.lblDownload.Margin = new System.Windows.Forms.Padding(0);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lblDownload.Size = new System.Drawing.Size(38, 17);
            this.lblDownload.TabIndex = 0;
            this.lblDownload.Text = "下载";
            this.lblDownload.Click += new System.EventHandler(this.lblDownLoad_Click);
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxIcon.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxIcon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(16, 17);
            this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxIcon.TabIndex = 5;
            this.pictureBoxIcon.TabStop = false;
            this.pictureBoxIcon.Click += new System.EventHandler(this.pictureBoxIcon_Click);
            // 
            // CtrlAttachment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblDownload);
            this.Controls.Add(this.lblAnnexName);
            this.Controls.Add(this.pictureBoxIcon);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(260, 20);
            this.Name = "CtrlAttachment";
            this.Size = new System.Drawing.Size(130, 17);
            this.Load += new System.EventHandler(this.CtrlAttachment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.LinkLabel lblAnnexName;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
