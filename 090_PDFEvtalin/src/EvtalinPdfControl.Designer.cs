namespace PDF.Evtalin
{
    partial class EvtalinPdfControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AxiStylePDF.AxSPApplication axSPApplication1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvtalinPdfControl));
            this.axSPApplication1 = new AxiStylePDF.AxSPApplication();
            ((System.ComponentModel.ISupportInitialize)(this.axSPApplication1)).BeginInit();
            this.SuspendLayout();
            // 
            // axSPApplication1
            // 
            this.axSPApplication1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axSPApplication1.Enabled = true;
            this.axSPApplication1.Location = new System.Drawing.Point(0, 0);
            this.axSPApplication1.Name = "axSPApplication1";
            this.axSPApplication1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSPApplication1.OcxState")));
            this.axSPApplication1.Size = new System.Drawing.Size(679, 523);
            this.axSPApplication1.TabIndex = 0;
            this.axSPApplication1.OnAddSignature += new AxiStylePDF._ISPApplicationEvents_OnAddSignatureEventHandler(this.axSPApplication1_OnAddSignature);
            this.axSPApplication1.OnDelSignature += new AxiStylePDF._ISPApplicationEvents_OnDelSignatureEventHandler(this.axSPApplication1_OnDelSignature);
            // 
            // EvtalinPdfControl
            // 
            this.Controls.Add(this.axSPApplication1);
            this.Name = "EvtalinPdfControl";
            this.Size = new System.Drawing.Size(679, 523);
            this.SizeChanged += new System.EventHandler(this.evtalinPdfControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.axSPApplication1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
