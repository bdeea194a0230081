namespace WELRITEC.GeneralFileMaker
{
    partial class FmUploadConfirm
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.wbPreviewHtml = new System.Windows.Forms.WebBrowser();
            this.panelEx1.SuspendLayout();
            this.pnlTail.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.wbPreviewHtml);
            this.panelEx1.Controls.Add(this.pnlTail);
            this.panelEx1.Size = new System.Drawing.Size(798, 504);
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTail.Controls.Add(this.btnCancel);
            this.pnlTail.Controls.Add(this.btnSure);
            this.pnlTail.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.ForeColor = System.Drawing.Color.Black;
            this.pnlTail.Location = new System.Drawing.Point(0, 466);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTail.Size = new System.Drawing.Size(798, 38);
            this.pnlTail.TabIndex = 102;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnCancel.Location = new System.Drawing.Point(715, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSure
            // 
            this.btnSure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSure.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSure.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnSure.Location = new System.Drawing.Point(634, 5);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(75, 27);
            this.btnSure.TabIndex = 0;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // wbPreviewHtml
            // 
            this.wbPreviewHtml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbPreviewHtml.Location = new System.Drawing.Point(0, 0);
            this.wbPreviewHtml.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbPreviewHtml.Name = "wbPreviewHtml";
            this.wbPreviewHtml.Size = new System.Drawing.Size(798, 466);
            this.wbPreviewHtml.TabIndex = 103;
            // 
            // FmUploadConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 536);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "FmUploadConfirm";
            this.Text = "检查文件是否正确";
            this.Load += new System.EventHandler(this.FmUploadConfirm_Load);
            this.panelEx1.ResumeLayout(false);
            this.pnlTail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.WebBrowser wbPreviewHtml;
        public Comm.Controls.VCL.PanelEx pnlTail;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSure;
    }
}
