namespace WELRITEC.BlankPageLibrary.View
{
    partial class FrmFileBlankPageTips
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileBlankPageTips));
            this.pnlPicWithoutPic = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pbFileUpLoad = new System.Windows.Forms.ProgressBar();
            this.labBfb = new System.Windows.Forms.Label();
            this.lblTipWithoutPic = new System.Windows.Forms.Label();
            this.pnlPicWithoutPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPicWithoutPic
            // 
            this.pnlPicWithoutPic.BackColor = System.Drawing.Color.DimGray;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlPicWithoutPic.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlPicWithoutPic.Controls.Add(this.picLoading);
            this.pnlPicWithoutPic.Controls.Add(this.pbFileUpLoad);
            this.pnlPicWithoutPic.Controls.Add(this.labBfb);
            this.pnlPicWithoutPic.Controls.Add(this.lblTipWithoutPic);
            this.pnlPicWithoutPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicWithoutPic.Location = new System.Drawing.Point(0, 0);
            this.pnlPicWithoutPic.Name = "pnlPicWithoutPic";
            this.pnlPicWithoutPic.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPicWithoutPic.Size = new System.Drawing.Size(428, 64);
            this.pnlPicWithoutPic.TabIndex = 8;
            // 
            // picLoading
            // 
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(12, 14);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 29);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLoading.TabIndex = 19;
            this.picLoading.TabStop = false;
            // 
            // pbFileUpLoad
            // 
            this.pbFileUpLoad.Location = new System.Drawing.Point(1, 57);
            this.pbFileUpLoad.Name = "pbFileUpLoad";
            this.pbFileUpLoad.Size = new System.Drawing.Size(426, 6);
            this.pbFileUpLoad.TabIndex = 1;
            // 
            // labBfb
            // 
            this.labBfb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labBfb.AutoEllipsis = true;
            this.labBfb.BackColor = System.Drawing.Color.Transparent;
            this.labBfb.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labBfb.ForeColor = System.Drawing.Color.White;
            this.labBfb.Location = new System.Drawing.Point(301, 1);
            this.labBfb.Name = "labBfb";
            this.labBfb.Size = new System.Drawing.Size(123, 53);
            this.labBfb.TabIndex = 0;
            this.labBfb.Text = "当前进度：0%";
            this.labBfb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labBfb.Visible = false;
            // 
            // lblTipWithoutPic
            // 
            this.lblTipWithoutPic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTipWithoutPic.AutoEllipsis = true;
            this.lblTipWithoutPic.BackColor = System.Drawing.Color.Transparent;
            this.lblTipWithoutPic.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTipWithoutPic.ForeColor = System.Drawing.Color.White;
            this.lblTipWithoutPic.Location = new System.Drawing.Point(56, 1);
            this.lblTipWithoutPic.Name = "lblTipWithoutPic";
            this.lblTipWithoutPic.Size = new System.Drawing.Size(239, 53);
            this.lblTipWithoutPic.TabIndex = 0;
            this.lblTipWithoutPic.Text = "正在检查文件中的空白页...";
            this.lblTipWithoutPic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmFileBlankPageTips
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 64);
            this.Controls.Add(this.pnlPicWithoutPic);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmFileBlankPageTips";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmEncryptionTips";
            this.Load += new System.EventHandler(this.FrmEncryptionTips_Load);
            this.pnlPicWithoutPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlPicWithoutPic;
        private System.Windows.Forms.ProgressBar pbFileUpLoad;
        private System.Windows.Forms.Label labBfb;
        private System.Windows.Forms.Label lblTipWithoutPic;
        private System.Windows.Forms.PictureBox picLoading;
    }
}
