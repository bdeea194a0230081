namespace PDF.Garvadex
{
    partial class GarvadexPdfControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarvadexPdfControl));
            _axHWPostil = new AxHWPOSTILLib.AxHWPostil();
            ((System.ComponentModel.ISupportInitialize)(this._axHWPostil)).BeginInit();
            this.SuspendLayout();
            // 
            // _axHWPostil
            // 
            this._axHWPostil.Dock = System.Windows.Forms.DockStyle.Fill;
            this._axHWPostil.Enabled = true;
            this._axHWPostil.Location = new System.Drawing.Point(0, 0);
            this._axHWPostil.Name = "_axHWPostil";
            this._axHWPostil.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_axHWPostil.OcxState")));
            this._axHWPostil.Size = new System.Drawing.Size(465, 349);
            this._axHWPostil.TabIndex = 0;
            this._axHWPostil.NotifyAfterAction += new AxHWPOSTILLib._DHWPostilEvents_NotifyAfterActionEventHandler(this._axHWPostil_NotifyAfterAction);
            // 
            // GarvadexPdfControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._axHWPostil);
            this.Name = "GarvadexPdfControl";
            this.Size = new System.Drawing.Size(465, 349);
            this.SizeChanged += new System.EventHandler(this.GarvadexPdfControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this._axHWPostil)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private AxHWPOSTILLib.AxHWPostil _axHWPostil;
    }
}
