namespace PDF.JalvaLin
{
    partial class JalvaLinPdfControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalvaLinPdfControl));
            this.axNPdfPreview1 = new AxNPdfPreviewLib.AxNPdfPreview();
            ((System.ComponentModel.ISupportInitialize)(this.axNPdfPreview1)).BeginInit();
            this.SuspendLayout();
            // 
            // axNPdfPreview1
            // 
            this.axNPdfPreview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axNPdfPreview1.Enabled = true;
            this.axNPdfPreview1.Location = new System.Drawing.Point(0, 0);
            this.axNPdfPreview1.Name = "axNPdfPreview1";
            this.axNPdfPreview1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axNPdfPreview1.OcxState")));
            this.axNPdfPreview1.Size = new System.Drawing.Size(893, 516);
            this.axNPdfPreview1.TabIndex = 0;
            this.axNPdfPreview1.AfterSignPDF += new AxNPdfPreviewLib._DNPdfPreviewEvents_AfterSignPDFEventHandler(this.axNPdfPreview1_AfterSignPDF);
            this.axNPdfPreview1.AfterDelSignature += new System.EventHandler(this.axNPdfPreview1_AfterDelSignature);
            // 
            // JalvaLinPdfControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axNPdfPreview1);
            this.Name = "JalvaLinPdfControl";
            this.Size = new System.Drawing.Size(893, 516);
            ((System.ComponentModel.ISupportInitialize)(this.axNPdfPreview1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxNPdfPreviewLib.AxNPdfPreview axNPdfPreview1;
    }
}
