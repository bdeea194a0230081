namespace WELRITEC.Pay
{
    partial class CtrlAttachmentDown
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
            this.lblAnnexName = new System.Windows.Forms.Label();
            this.lblShow = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAnnexName
            // 
            this.lblAnnexName.AutoEllipsis = true;
            this.lblAnnexName.AutoSize = true;
            this.lblAnnexName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAnnexName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAnnexName.Location = new System.Drawing.Point(26, 2);
            this.lblAnnexName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnnexName.MaximumSize = new System.Drawing.Size(200, 20);
            this.lblAnnexName.Name = "lblAnnexName";
            this.lblAnnexName.Size = new System.Drawing.Size(93, 20);
            this.lblAnnexName.TabIndex = 6;
            this.lblAnnexName.Text = "附件名称.doc";
            this.lblAnnexName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAnnexName.Click += new System.EventHandler(this.pictureBoxIcon_Click);
            this.lblAnnexName.MouseEnter += new System.EventHandler(this.lblAnnexName_MouseEnter);
            // 
            // lblShow
            // 
            this.lblShow.AutoSize = true;
            this.lblShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShow.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShow.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblShow.Location = new System.Drawing.Point(222, 2);
            this.lblShow.Margin = new System.Windows.Forms.Padding(0);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(37, 20);
            this.lblShow.TabIndex = 7;
            this.lblShow.Text = "查看";
            this.lblShow.Click += new System.EventHandler(this.lblDownLoad_Click);
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxIcon.Location = new System.Drawing.Point(8, 4);
            this.pictureBoxIcon.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxIcon.TabIndex = 5;
            this.pictureBoxIcon.TabStop = false;
            this.pictureBoxIcon.Click += new System.EventHandler(this.pictureBoxIcon_Click);
            // 
            // CtrlAttachmentDown
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblShow);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.lblAnnexName);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(350, 28);
            this.Name = "CtrlAttachmentDown";
            this.Size = new System.Drawing.Size(263, 25);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Label lblAnnexName;
        private System.Windows.Forms.Label lblShow;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
