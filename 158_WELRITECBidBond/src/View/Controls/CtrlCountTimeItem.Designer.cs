namespace WELRITEC.BidBond.View.Controls
{
    partial class CtrlCountTimeItem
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
            this.lblMinute = new System.Windows.Forms.Label();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.lblHour = new System.Windows.Forms.Label();
            this.lblHours = new System.Windows.Forms.Label();
            this.lblDay = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMinute.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblMinute.Location = new System.Drawing.Point(99, 2);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(23, 20);
            this.lblMinute.TabIndex = 11;
            this.lblMinute.Text = "分";
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMinutes.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblMinutes.Location = new System.Drawing.Point(78, 2);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(25, 20);
            this.lblMinutes.TabIndex = 10;
            this.lblMinutes.Text = "00";
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHour.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblHour.Location = new System.Drawing.Point(60, 2);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(23, 20);
            this.lblHour.TabIndex = 9;
            this.lblHour.Text = "时";
            // 
            // lblHours
            // 
            this.lblHours.AutoSize = true;
            this.lblHours.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHours.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblHours.Location = new System.Drawing.Point(40, 2);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(25, 20);
            this.lblHours.TabIndex = 8;
            this.lblHours.Text = "00";
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDay.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblDay.Location = new System.Drawing.Point(23, 2);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(23, 20);
            this.lblDay.TabIndex = 7;
            this.lblDay.Text = "天";
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDays.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblDays.Location = new System.Drawing.Point(3, 2);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(25, 20);
            this.lblDays.TabIndex = 6;
            this.lblDays.Text = "00";
            // 
            // CtrlCountTimeItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.lblMinutes);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.lblHours);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.lblDays);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlCountTimeItem";
            this.Size = new System.Drawing.Size(124, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.Label lblDays;
    }
}
