namespace WELRITEC.FormBase.Controls
{
    partial class CtrlTip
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
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.label1 = new System.Windows.Forms.Label();
            this.panelRound1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRound1
            // 
            this.panelRound1.BackColor = System.Drawing.Color.Transparent;
            this.panelRound1.BorderColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.panelRound1.BorderLineWidth = 1;
            this.panelRound1.Controls.Add(this.label1);
            this.panelRound1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRound1.Location = new System.Drawing.Point(0, 0);
            this.panelRound1.Margin = new System.Windows.Forms.Padding(0);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.Radius = 20;
            this.panelRound1.RoundBackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(200, 40);
            this.panelRound1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(5, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 35);
            this.label1.TabIndex = 0;
            this.label1.Text = "4233223";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlTip
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelRound1);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlTip";
            this.Size = new System.Drawing.Size(200, 40);
            this.panelRound1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.Label label1;
    }
}
