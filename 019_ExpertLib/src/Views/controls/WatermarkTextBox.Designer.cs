namespace ExpertLib.Views.controls
{
    partial class WatermarkTextBox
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WatermarkTextBox
            // 
            this.Name = "WatermarkTextBox";
            this.Size = new System.Drawing.Size(433, 203);
            this.ResumeLayout(false);
        }
    }
}
