namespace WELRITEC.EncryptAndExport.Controls
{
    partial class CtrlFileInfo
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlFileName = new Comm.Controls.VCL.PanelEx();
            this.labEncryptState = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlFileInfo = new Comm.Controls.VCL.PanelEx();
            this.pnlEncrypt = new Comm.Controls.VCL.PanelEx();
            this.lblEncryptTimeTitle = new System.Windows.Forms.Label();
            this.lblEncryptTime = new System.Windows.Forms.Label();
            this.pnlFileInfoDetail = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.labFileSize = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlFileName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlFileInfo.SuspendLayout();
            this.pnlEncrypt.SuspendLayout();
            this.pnlFileInfoDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFileName
            // 
            this.pnlFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            this.pnlFileName.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlFileName.Controls.Add(this.labEncryptState);
            this.pnlFileName.Controls.Add(this.lblFileName);
            this.pnlFileName.Controls.Add(this.pictureBox1);
            this.pnlFileName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFileName.Location = new System.Drawing.Point(0, 0);
            this.pnlFileName.Name = "pnlFileName";
            this.pnlFileName.Size = new System.Drawing.Size(210, 158);
            this.pnlFileName.TabIndex = 0;
            this.pnlFileName.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // labEncryptState
            // 
            this.labEncryptState.AutoEllipsis = true;
            this.labEncryptState.Location = new System.Drawing.Point(3, 125);
            this.labEncryptState.Name = "labEncryptState";
            this.labEncryptState.Size = new System.Drawing.Size(204, 21);
            this.labEncryptState.TabIndex = 2;
            this.labEncryptState.Text = "（已加密）";
            this.labEncryptState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.Location = new System.Drawing.Point(3, 104);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(204, 21);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "商务标";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFileName.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.EncryptAndExport.Properties.Resources.UnEncrypted;
            this.pictureBox1.Location = new System.Drawing.Point(85, 52);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 48);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pnlFileInfo
            // 
            this.pnlFileInfo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlFileInfo.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlFileInfo.Controls.Add(this.pnlEncrypt);
            this.pnlFileInfo.Controls.Add(this.pnlFileInfoDetail);
            this.pnlFileInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFileInfo.Location = new System.Drawing.Point(0, 158);
            this.pnlFileInfo.Name = "pnlFileInfo";
            this.pnlFileInfo.Size = new System.Drawing.Size(210, 50);
            this.pnlFileInfo.TabIndex = 1;
            // 
            // pnlEncrypt
            // 
            tBorderRenderStyle3.LineWidth = 0F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlEncrypt.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlEncrypt.Controls.Add(this.lblEncryptTimeTitle);
            this.pnlEncrypt.Controls.Add(this.lblEncryptTime);
            this.pnlEncrypt.Location = new System.Drawing.Point(1, 25);
            this.pnlEncrypt.Name = "pnlEncrypt";
            this.pnlEncrypt.Size = new System.Drawing.Size(208, 23);
            this.pnlEncrypt.TabIndex = 8;
            this.pnlEncrypt.Visible = false;
            // 
            // lblEncryptTimeTitle
            // 
            this.lblEncryptTimeTitle.AutoSize = true;
            this.lblEncryptTimeTitle.Location = new System.Drawing.Point(3, 3);
            this.lblEncryptTimeTitle.Name = "lblEncryptTimeTitle";
            this.lblEncryptTimeTitle.Size = new System.Drawing.Size(64, 19);
            this.lblEncryptTimeTitle.TabIndex = 5;
            this.lblEncryptTimeTitle.Text = "加密时间:";
            // 
            // lblEncryptTime
            // 
            this.lblEncryptTime.AutoSize = true;
            this.lblEncryptTime.Location = new System.Drawing.Point(64, 3);
            this.lblEncryptTime.Name = "lblEncryptTime";
            this.lblEncryptTime.Size = new System.Drawing.Size(17, 19);
            this.lblEncryptTime.TabIndex = 6;
            this.lblEncryptTime.Text = "2";
            // 
            // pnlFileInfoDetail
            // 
            tBorderRenderStyle4.LineWidth = 0F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlFileInfoDetail.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlFileInfoDetail.Controls.Add(this.label1);
            this.pnlFileInfoDetail.Controls.Add(this.labFileSize);
            this.pnlFileInfoDetail.Controls.Add(this.label4);
            this.pnlFileInfoDetail.Location = new System.Drawing.Point(1, 0);
            this.pnlFileInfoDetail.Name = "pnlFileInfoDetail";
            this.pnlFileInfoDetail.Size = new System.Drawing.Size(208, 23);
            this.pnlFileInfoDetail.TabIndex = 7;
            this.pnlFileInfoDetail.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件大小:";
            // 
            // labFileSize
            // 
            this.labFileSize.AutoSize = true;
            this.labFileSize.Location = new System.Drawing.Point(64, 3);
            this.labFileSize.Name = "labFileSize";
            this.labFileSize.Size = new System.Drawing.Size(17, 19);
            this.labFileSize.TabIndex = 1;
            this.labFileSize.Text = "2";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(145, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 19);
            this.label4.TabIndex = 3;
            this.label4.Text = "12312";
            // 
            // CtrlFileInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFileName);
            this.Controls.Add(this.pnlFileInfo);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlFileInfo";
            this.Size = new System.Drawing.Size(210, 208);
            this.pnlFileName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlFileInfo.ResumeLayout(false);
            this.pnlEncrypt.ResumeLayout(false);
            this.pnlEncrypt.PerformLayout();
            this.pnlFileInfoDetail.ResumeLayout(false);
            this.pnlFileInfoDetail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlFileName;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Comm.Controls.VCL.PanelEx pnlFileInfo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labFileSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblEncryptTime;
        private System.Windows.Forms.Label lblEncryptTimeTitle;
        private Comm.Controls.VCL.PanelEx pnlEncrypt;
        private Comm.Controls.VCL.PanelEx pnlFileInfoDetail;
        private System.Windows.Forms.Label labEncryptState;
    }
}
