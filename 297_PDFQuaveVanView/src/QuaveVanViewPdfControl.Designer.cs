namespace PDF.QuaveVanView
{
    partial class QuaveVanViewPdfControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AxBicengPdfLib.AxCPdfWnd axCPdfWnd1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuaveVanViewPdfControl));
            this.axCPdfWnd1 = new AxBicengPdfLib.AxCPdfWnd();
            ((System.ComponentModel.ISupportInitialize)(this.axCPdfWnd1)).BeginInit();
            this.SuspendLayout();
            // 
            // axCPdfWnd1
            // 
            this.axCPdfWnd1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axCPdfWnd1.Enabled = true;
            this.axCPdfWnd1.Location = new System.Drawing.Point(0, 0);
            this.axCPdfWnd1.Name = "axCPdfWnd1";
            this.axCPdfWnd1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCPdfWnd1.OcxState")));
            this.axCPdfWnd1.Size = new System.Drawing.Size(964, 564);
            this.axCPdfWnd1.TabIndex = 0;
            // 
            // QuaveVanViewPdfControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.axCPdfWnd1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "QuaveVanViewPdfControl";
            this.Size = new System.Drawing.Size(964, 564);
            this.SizeChanged += new System.EventHandler(this.QuaveVanPdfControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.axCPdfWnd1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
