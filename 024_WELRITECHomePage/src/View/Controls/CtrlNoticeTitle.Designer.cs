namespace WELRITEC.HomePage.View.Controls
{
    partial class CtrlNoticeTitle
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
            this.lblNoticeCount = new System.Windows.Forms.Label();
            this.lblNoticeName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNoticeCount
            // 
            this.lblNoticeCount.AutoSize = true;
            this.lblNoticeCount.Location = new System.Drawing.Point(83, 7);
            this.lblNoticeCount.Name = "lblNoticeCount";
            this.lblNoticeCount.Size = new System.Drawing.Size(20, 22);
            this.lblNoticeCount.TabIndex = 3;
            this.lblNoticeCount.Text = "3";
            // 
            // lblNoticeName
            // 
            this.lblNoticeName.AutoSize = true;
            this.lblNoticeName.Location = new System.Drawing.Point(3, 7);
            this.lblNoticeName.Name = "lblNoticeName";
            this.lblNoticeName.Size = new System.Drawing.Size(74, 22);
            this.lblNoticeName.TabIndex = 2;
            this.lblNoticeName.Text = "招标公告";
            // 
            // CtrlNoticeTitle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblNoticeCount);
            this.Controls.Add(this.lblNoticeName);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(111, 143, 252);
            this.Name = "CtrlNoticeTitle";
            this.Size = new System.Drawing.Size(110, 31);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblNoticeCount;
        private System.Windows.Forms.Label lblNoticeName;
    }
}
