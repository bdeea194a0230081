namespace WELRITEC.BiddingAndProcurementProject.Views.Controls.BiddingProjectNavi
{
    partial class CtrlMyProjectList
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
            ((System.ComponentModel.ISupportInitialize)(this.tlvList)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlvList
            // 
            this.tlvList.GridLineStyle.HasLeftLine = false;
            this.tlvList.GridLineStyle.HasRightLine = false;
            this.tlvList.GridLineStyle.HasTopLine = false;
            this.tlvList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            // 
            // pnlTop
            // 
            this.pnlTop.Visible = false;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Visible = false;
            // 
            // CtrlMyProjectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlMyProjectList";
            this.ShowModuleRefresh = true;
            ((System.ComponentModel.ISupportInitialize)(this.tlvList)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
