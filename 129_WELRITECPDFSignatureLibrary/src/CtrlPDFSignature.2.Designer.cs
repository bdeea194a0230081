namespace WELRITEC.PDFSignatureLibrary
{
    partial class CtrlPDFSignature
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlContinuousSign = new System.Windows.Forms.Panel();
            this.lblCloseContinuousSign = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlContinuousSign.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPdfTip_pnl
            // 
            this.lblPdfTip_pnl.Location = new System.Drawing.Point(0, 39);
            this.lblPdfTip_pnl.Size = new System.Drawing.Size(457, 152);
            // 
            // pnlContinuousSign
            // 
            this.pnlContinuousSign.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.pnlContinuousSign.Controls.Add(this.lblCloseContinuousSign);
            this.pnlContinuousSign.Controls.Add(this.label5);
            this.pnlContinuousSign.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlContinuousSign.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlContinuousSign.Location = new System.Drawing.Point(0, 0);
            this.pnlContinuousSign.Name = "pnlContinuousSign";
            this.pnlContinuousSign.Size = new System.Drawing.Size(457, 39);
            this.pnlContinuousSign.TabIndex = 85;
            this.pnlContinuousSign.Visible = false;
            // 
            // lblCloseContinuousSign
            // 
            this.lblCloseContinuousSign.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCloseContinuousSign.AutoSize = true;
            this.lblCloseContinuousSign.BackColor = System.Drawing.Color.Transparent;
            this.lblCloseContinuousSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCloseContinuousSign.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCloseContinuousSign.ForeColor = System.Drawing.Color.Orange;
            this.lblCloseContinuousSign.Location = new System.Drawing.Point(350, 9);
            this.lblCloseContinuousSign.Name = "lblCloseContinuousSign";
            this.lblCloseContinuousSign.Size = new System.Drawing.Size(50, 26);
            this.lblCloseContinuousSign.TabIndex = 0;
            this.lblCloseContinuousSign.Text = "退出";
            this.lblCloseContinuousSign.Click += new System.EventHandler(this.lblCloseContinuousSign_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(94, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(231, 23);
            this.label5.TabIndex = 0;
            this.label5.Text = "当前为单页连续扫码签章模式";
            // 
            // CtrlPDFSignature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContinuousSign);
            this.Name = "CtrlPDFSignature";
            this.Size = new System.Drawing.Size(457, 191);
            this.SizeChanged += new System.EventHandler(this.CtrlSignature_SizeChanged);
            this.Controls.SetChildIndex(this.pnlContinuousSign, 0);
            this.Controls.SetChildIndex(this.lblPdfTip_pnl, 0);
            this.pnlContinuousSign.ResumeLayout(false);
            this.pnlContinuousSign.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlContinuousSign;
        private System.Windows.Forms.Label lblCloseContinuousSign;
        private System.Windows.Forms.Label label5;
    }
}
