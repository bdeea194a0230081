namespace WELRITEC.SecondBidPrice.View
{
    partial class FrmMain
    {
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelMain = new Comm.Controls.VCL.PanelEx();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelMain.BorderRenderStyle = tBorderRenderStyle1;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1025, 553);
            this.panelMain.TabIndex = 0;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1025, 553);
            this.Controls.Add(this.panelMain);
            this.Name = "FrmMain";
            this.Text = "二次报价列表";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);

        }

        private Comm.Controls.VCL.PanelEx panelMain;
    }
}
