/*
 * Shows a remaining time as two-digit days, hours and minutes next to fixed unit labels; seconds
 * are not shown. Init writes the labels through FormController.Instance.ControlInvoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.FormBase.Controller;
namespace WELRITEC.RemoteBidOpening.Views.Controls
{
    public class CtrlCountTimeItem : UserControl
    {
        private Label lblMinute;
        private Label lblMinutes;
        private Label lblHour;
        private Label lblHours;
        private Label lblDay;
        private Label lblDays;
        private System.ComponentModel.IContainer components = null;

        public CtrlCountTimeItem()
        {
            InitializeComponent();
        }


        public void Init(TimeSpan ts)
        {
            // A zero TimeSpan is ignored, so the labels keep their previous values or the
            // designer's "00".
            if (ts != default(TimeSpan))
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    SetTime(ts);
                });

            }
        }

        private void SetTime(TimeSpan ts)
        {
            // Each part is padded to two digits, and a negative part shows "00". Example: 1 day 5
            // hours 7 minutes shows "01", "05", "07"; 120 days shows "120".
            lblDays.Text = ts.Days < 0 ? "00" : ts.Days.ToString().PadLeft(2, '0');
            lblHours.Text = ts.Hours < 0 ? "00" : ts.Hours.ToString().PadLeft(2, '0');
            lblMinutes.Text = ts.Minutes < 0 ? "00" : ts.Minutes.ToString().PadLeft(2, '0');
        }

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
            this.lblMinute = new Label();
            this.lblMinutes = new Label();
            this.lblHour = new Label();
            this.lblHours = new Label();
            this.lblDay = new Label();
            this.lblDays = new Label();
            this.SuspendLayout();
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMinute.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblMinute.Location = new Point(99, 0);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new Size(20, 17);
            this.lblMinute.TabIndex = 11;
            this.lblMinute.Text = "分";
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMinutes.ForeColor = Color.FromArgb(255, 102, 0);
            this.lblMinutes.Location = new Point(78, 0);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new Size(22, 17);
            this.lblMinutes.TabIndex = 10;
            this.lblMinutes.Text = "00";
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblHour.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblHour.Location = new Point(60, 0);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new Size(20, 17);
            this.lblHour.TabIndex = 9;
            this.lblHour.Text = "时";
            // 
            // lblHours
            // 
            this.lblHours.AutoSize = true;
            this.lblHours.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblHours.ForeColor = Color.FromArgb(255, 102, 0);
            this.lblHours.Location = new Point(40, 0);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new Size(22, 17);
            this.lblHours.TabIndex = 8;
            this.lblHours.Text = "00";
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblDay.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblDay.Location = new Point(23, 0);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new Size(20, 17);
            this.lblDay.TabIndex = 7;
            this.lblDay.Text = "天";
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblDays.ForeColor = Color.FromArgb(255, 102, 0);
            this.lblDays.Location = new Point(3, 0);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new Size(22, 17);
            this.lblDays.TabIndex = 6;
            this.lblDays.Text = "00";
            // 
            // CtrlCountTimeItem
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.lblMinutes);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.lblHours);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.lblDays);
            this.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "CtrlCountTimeItem";
            this.Size = new Size(124, 17);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
