namespace WELRITEC.ProjectManage.Views.ProjectApproval.MasterForm
{
    partial class FrmPrjApprovalWithWebkit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmPrjApprovalWithWebkit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "FrmPrjApprovalWithWebkit";
            this.Text = "FrmPrjApprovalWithWebkit";
            this.Load += new System.EventHandler(this.FrmPrjApprovalWithWebkit_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
