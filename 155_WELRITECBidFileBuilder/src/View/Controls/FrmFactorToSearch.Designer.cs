namespace WELRITEC.BidFileBuilder.View.Controls
{
    partial class FrmFactorToSearch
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlFactorToSearch1 = new WELRITEC.BidFileBuilder.View.Controls.CtrlFactorToSearch();
            this.SuspendLayout();
            // 
            // ctrlFactorToSearch1
            // 
            this.ctrlFactorToSearch1.BackColor = System.Drawing.Color.White;
            this.ctrlFactorToSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFactorToSearch1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlFactorToSearch1.Location = new System.Drawing.Point(1, 30);
            this.ctrlFactorToSearch1.Name = "ctrlFactorToSearch1";
            this.ctrlFactorToSearch1.Size = new System.Drawing.Size(283, 432);
            this.ctrlFactorToSearch1.TabIndex = 0;
            // 
            // FrmFactorToSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(285, 464);
            this.Controls.Add(this.ctrlFactorToSearch1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.IconSize = new System.Drawing.Size(0, 0);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFactorToSearch";
            this.Radius = 1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "指标";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFactorToSearch_FormClosing);
            this.ResumeLayout(false);

        }
        private CtrlFactorToSearch ctrlFactorToSearch1;

        #endregion
    }
}
