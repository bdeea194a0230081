namespace PDF.SZCA
{
    partial class SZCAPdfControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SZCAPdfControl));
            this.axSZPdfReader1 = new AxSZPdfReaderLib.AxSZPdfReader();
            ((System.ComponentModel.ISupportInitialize)(this.axSZPdfReader1)).BeginInit();
            this.SuspendLayout();
            // 
            // axSZPdfReader1
            // 
            this.axSZPdfReader1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axSZPdfReader1.Enabled = true;
            this.axSZPdfReader1.Location = new System.Drawing.Point(0, 0);
            this.axSZPdfReader1.Name = "axSZPdfReader1";
            this.axSZPdfReader1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSZPdfReader1.OcxState")));
            this.axSZPdfReader1.Size = new System.Drawing.Size(716, 363);
            this.axSZPdfReader1.TabIndex = 0;
            this.axSZPdfReader1.AfterSign += new AxSZPdfReaderLib._DSZPdfReaderEvents_AfterSignEventHandler(this.axSZPdfReader1_AfterSign);
            this.axSZPdfReader1.AfterDeleteSeal += new AxSZPdfReaderLib._DSZPdfReaderEvents_AfterDeleteSealEventHandler(this.axSZPdfReader1_AfterDeleteSeal);
            // 
            // SZCAPdfControl
            // 
            this.Controls.Add(this.axSZPdfReader1);
            this.Name = "SZCAPdfControl";
            this.Size = new System.Drawing.Size(716, 363);
            ((System.ComponentModel.ISupportInitialize)(this.axSZPdfReader1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxSZPdfReaderLib.AxSZPdfReader axSZPdfReader1;
    }
}
