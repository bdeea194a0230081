namespace WELRITEC.FormBase.Controls.TabEx
{
    partial class CtrlTabTitleContainerV2<T>
    {
        private Comm.Controls.VCL.PanelEx pnlMain;

        private System.ComponentModel.IContainer components = null;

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
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            borderRenderStyle.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            borderRenderStyle.LineWidth = 1F;
            borderRenderStyle.ShowLeftLine = false;
            borderRenderStyle.ShowRightLine = false;
            borderRenderStyle.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = borderRenderStyle;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(175, 36);
            this.pnlMain.TabIndex = 0;
            // 
            // CtrlTabTitleContainerV2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlTabTitleContainer";
            this.Size = new System.Drawing.Size(175, 36);
            this.ResumeLayout(false);
        }
    }
}
