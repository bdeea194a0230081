namespace Comm.Controls.UserControls
{
    partial class UCPageNavi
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
            this.lblNextPage = new System.Windows.Forms.Label();
            this.lblPrev = new System.Windows.Forms.Label();
            this.lblPageInfoTotal = new System.Windows.Forms.Label();
            this.lblCurrPage = new System.Windows.Forms.Label();
            this.lblPageInfoDivide = new System.Windows.Forms.Label();
            this.lblItemCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNextPage
            // 
            this.lblNextPage.AutoSize = true;
            this.lblNextPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblNextPage.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblNextPage.Location = new System.Drawing.Point(171, 8);
            this.lblNextPage.Name = "lblNextPage";
            this.lblNextPage.Size = new System.Drawing.Size(53, 17);
            this.lblNextPage.TabIndex = 0;
            this.lblNextPage.Text = "下一页>";
            // 
            // lblPrev
            // 
            this.lblPrev.AutoSize = true;
            this.lblPrev.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPrev.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblPrev.Location = new System.Drawing.Point(102, 8);
            this.lblPrev.Name = "lblPrev";
            this.lblPrev.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.lblPrev.Size = new System.Drawing.Size(69, 17);
            this.lblPrev.TabIndex = 1;
            this.lblPrev.Text = "<上一页";
            // 
            // lblPageInfoTotal
            // 
            this.lblPageInfoTotal.AutoSize = true;
            this.lblPageInfoTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPageInfoTotal.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblPageInfoTotal.Location = new System.Drawing.Point(89, 8);
            this.lblPageInfoTotal.Name = "lblPageInfoTotal";
            this.lblPageInfoTotal.Size = new System.Drawing.Size(13, 17);
            this.lblPageInfoTotal.TabIndex = 2;
            this.lblPageInfoTotal.Text = "-";
            this.lblPageInfoTotal.Click += new System.EventHandler(this.lblPageInfoTotal_Click);
            // 
            // lblCurrPage
            // 
            this.lblCurrPage.AutoSize = true;
            this.lblCurrPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCurrPage.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblCurrPage.Location = new System.Drawing.Point(47, 8);
            this.lblCurrPage.Name = "lblCurrPage";
            this.lblCurrPage.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.lblCurrPage.Size = new System.Drawing.Size(29, 17);
            this.lblCurrPage.TabIndex = 3;
            this.lblCurrPage.Text = "-";
            // 
            // lblPageInfoDivide
            // 
            this.lblPageInfoDivide.AutoSize = true;
            this.lblPageInfoDivide.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPageInfoDivide.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblPageInfoDivide.Location = new System.Drawing.Point(76, 8);
            this.lblPageInfoDivide.Name = "lblPageInfoDivide";
            this.lblPageInfoDivide.Size = new System.Drawing.Size(13, 17);
            this.lblPageInfoDivide.TabIndex = 4;
            this.lblPageInfoDivide.Text = "/";
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSize = true;
            this.lblItemCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblItemCount.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblItemCount.Location = new System.Drawing.Point(2, 8);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(45, 17);
            this.lblItemCount.TabIndex = 5;
            this.lblItemCount.Text = "total 0";
            // 
            // UCPageNavi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblItemCount);
            this.Controls.Add(this.lblCurrPage);
            this.Controls.Add(this.lblPageInfoDivide);
            this.Controls.Add(this.lblPageInfoTotal);
            this.Controls.Add(this.lblPrev);
            this.Controls.Add(this.lblNextPage);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCPageNavi";
            this.Padding = new System.Windows.Forms.Padding(0, 8, 8, 0);
            this.Size = new System.Drawing.Size(232, 36);
            this.Load += new System.EventHandler(this.UCPageNavi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblNextPage;
        private System.Windows.Forms.Label lblPrev;
        private System.Windows.Forms.Label lblPageInfoTotal;
        private System.Windows.Forms.Label lblCurrPage;
        private System.Windows.Forms.Label lblPageInfoDivide;
        private System.Windows.Forms.Label lblItemCount;
    }
}
