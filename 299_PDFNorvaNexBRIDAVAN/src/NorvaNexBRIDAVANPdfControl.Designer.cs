using System.Windows.Forms;

namespace PDF.NorvaNex.BRIDAVAN
{
    partial class NorvaNexBRIDAVANPdfControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorvaNexBRIDAVANPdfControl));
            this.axHWPostil1 = new AxHWPOSTILLib.AxHWPostil();
            ((System.ComponentModel.ISupportInitialize)(this.axHWPostil1)).BeginInit();
            this.SuspendLayout();
            // 
            // axHWPostil1
            // 
            this.axHWPostil1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axHWPostil1.Enabled = true;
            this.axHWPostil1.Location = new System.Drawing.Point(0, 0);
            this.axHWPostil1.Name = "axHWPostil1";
            this.axHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axHWPostil1.OcxState")));
            this.axHWPostil1.Size = new System.Drawing.Size(480, 284);
            this.axHWPostil1.TabIndex = 0;
            this.axHWPostil1.NotifyAfterAction += new AxHWPOSTILLib._DHWPostilEvents_NotifyAfterActionEventHandler(this.axHWPostil1_NotifyAfterAction);
            // 
            // NorvaNexBRIDAVANPdfControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axHWPostil1);
            this.Name = "NorvaNexBRIDAVANPdfControl";
            this.Size = new System.Drawing.Size(480, 284);
            ((System.ComponentModel.ISupportInitialize)(this.axHWPostil1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxHWPOSTILLib.AxHWPostil axHWPostil1;
    }
}
