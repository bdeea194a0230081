namespace WELRITEC.BiddingAndProcurementProject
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
            this.ctrlNavi = new WELRITEC.BiddingAndProcurementProject.Views.Controls.NonTenderProjectNavi.CtrlNavi();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ctrlNavi
            // 
            this.ctrlNavi.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNavi.Name = "ctrlNavi";
            this.ctrlNavi.Width = 200;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(450, 320);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Visible = false;
            this.pnlContent.Controls.Add(this.lblLoading);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.ctrlNavi);
            this.Name = "FrmMain";
            this.Text = "招采项目";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);
        }

        private WELRITEC.BiddingAndProcurementProject.Views.Controls.NonTenderProjectNavi.CtrlNavi ctrlNavi;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblLoading;
    }
}
