namespace WELRITEC.BidMakerController.BidFileBuilder.View
{
    partial class FrmCheckPageCountAndSignatures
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCheckPageCountAndSignatures));
            this.pnlPicWithoutPic = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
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
            this.pnlPicWithoutPic.Controls.Add(this.lblTipWithoutPic);
            this.pnlPicWithoutPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicWithoutPic.Location = new System.Drawing.Point(0, 0);
            this.pnlPicWithoutPic.Name = "pnlPicWithoutPic";
            this.pnlPicWithoutPic.Size = new System.Drawing.Size(428, 64);
            this.pnlPicWithoutPic.TabIndex = 7;
            // 
            // picLoading
            // 
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(7, 7);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(50, 50);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLoading.TabIndex = 18;
            this.picLoading.TabStop = false;
            // 
            // lblTipWithoutPic
            // 
            this.lblTipWithoutPic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTipWithoutPic.AutoEllipsis = true;
            this.lblTipWithoutPic.BackColor = System.Drawing.Color.Transparent;
            this.lblTipWithoutPic.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTipWithoutPic.ForeColor = System.Drawing.Color.White;
            this.lblTipWithoutPic.Location = new System.Drawing.Point(68, 22);
            this.lblTipWithoutPic.Name = "lblTipWithoutPic";
            this.lblTipWithoutPic.Size = new System.Drawing.Size(349, 19);
            this.lblTipWithoutPic.TabIndex = 0;
            this.lblTipWithoutPic.Text = "正在检查导入文档...";
            // 
            // FrmCheckPageCountAndSignatures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 64);
            this.Controls.Add(this.pnlPicWithoutPic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCheckPageCountAndSignatures";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmCheckPageCountAndSignatures";
            this.Load += new System.EventHandler(this.FrmCheckPageCountAndSignatures_Load);
            this.pnlPicWithoutPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlPicWithoutPic;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblTipWithoutPic;
    }
}
