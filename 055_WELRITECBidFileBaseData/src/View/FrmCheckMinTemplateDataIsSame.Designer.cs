namespace WELRITEC.BidFileBaseData.View
{
    partial class FrmCheckMinTemplateDataIsSame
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

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCheckMinTemplateDataIsSame));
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
            this.pnlPicWithoutPic.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPicWithoutPic.Location = new System.Drawing.Point(0, 0);
            this.pnlPicWithoutPic.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlPicWithoutPic.Name = "pnlPicWithoutPic";
            this.pnlPicWithoutPic.Size = new System.Drawing.Size(315, 68);
            this.pnlPicWithoutPic.TabIndex = 9;
            // 
            // picLoading
            // 
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(6, 8);
            this.picLoading.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(48, 48);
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
            this.lblTipWithoutPic.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTipWithoutPic.ForeColor = System.Drawing.Color.White;
            this.lblTipWithoutPic.Location = new System.Drawing.Point(59, 25);
            this.lblTipWithoutPic.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTipWithoutPic.Name = "lblTipWithoutPic";
            this.lblTipWithoutPic.Size = new System.Drawing.Size(246, 21);
            this.lblTipWithoutPic.TabIndex = 0;
            this.lblTipWithoutPic.Text = "正在校验数据";
            // 
            // FrmCheckMinTemplateDataIsSame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 68);
            this.Controls.Add(this.pnlPicWithoutPic);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmCheckMinTemplateDataIsSame";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmCheckMinTemplateDataIsSame";
            this.Load += new System.EventHandler(this.FrmCheckMinTemplateDataIsSame_Load);
            this.pnlPicWithoutPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx pnlPicWithoutPic;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblTipWithoutPic;
    }
}
