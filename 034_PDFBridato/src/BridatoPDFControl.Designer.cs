namespace PDF.Bridato
{
    partial class BridatoPDFControl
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
            this.axWebPDFCtrl = new AxWebPDFLib.AxWebPDFCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.axWebPDFCtrl)).BeginInit();
            this.SuspendLayout();

            //
            //axWebPDFCtrl
            //

            this.axWebPDFCtrl.Enabled = true;
            this.axWebPDFCtrl.Location = new System.Drawing.Point(172, 69);
            this.axWebPDFCtrl.Name = "axWebPDFCtrl";
            this.axWebPDFCtrl.Size = new System.Drawing.Size(284, 321);
            this.axWebPDFCtrl.TabIndex = 1;

            this.Controls.Add(this.axWebPDFCtrl);
            this.Name = "BridatoPDFControl";
            this.Size = new System.Drawing.Size(747, 587);

            ((System.ComponentModel.ISupportInitialize)(this.axWebPDFCtrl)).EndInit();
            
            this.ResumeLayout(false);
        }
        #endregion
    }
}
