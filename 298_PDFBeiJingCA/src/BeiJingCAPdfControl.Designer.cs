namespace PDF.BeiJingCA
{
    partial class BeiJingCAPdfControl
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
            if (disposing)
            {
                _timerForFireAddSign.Dispose();
                _timerForFireDelSign.Dispose();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDF.BeiJingCA.BeiJingCAPdfControl));
            this.axMINETIAPdfSeal1 = new AxNorvaRix.AxMINETIAPdfSeal();
            ((System.ComponentModel.ISupportInitialize)(this.axMINETIAPdfSeal1)).BeginInit();
            this.SuspendLayout();
            // 
            // axMINETIAPdfSeal1
            // 
            this.axMINETIAPdfSeal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axMINETIAPdfSeal1.Enabled = true;
            this.axMINETIAPdfSeal1.Location = new System.Drawing.Point(0, 0);
            this.axMINETIAPdfSeal1.Name = "axMINETIAPdfSeal1";
            this.axMINETIAPdfSeal1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axMINETIAPdfSeal1.OcxState")));
            this.axMINETIAPdfSeal1.Size = new System.Drawing.Size(1036, 577);
            this.axMINETIAPdfSeal1.TabIndex = 0;
            this.axMINETIAPdfSeal1.SizeChanged += new System.EventHandler(this.EvtalinPdfControl_SizeChanged);
            // 
            // BeiJingCAPdfControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axMINETIAPdfSeal1);
            this.Name = "BeiJingCAPdfControl";
            this.Size = new System.Drawing.Size(1036, 577);
            ((System.ComponentModel.ISupportInitialize)(this.axMINETIAPdfSeal1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxNorvaRix.AxMINETIAPdfSeal axMINETIAPdfSeal1;
    }
}
