namespace WELRITEC.InventInfo.View.Controls
{
    partial class CtrlInventName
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
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.lblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(255, 102, 0);
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(243, 2);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.Visible = false;
            this.pnlTop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseClick);
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.AutoEllipsis = true;
            this.lblName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(11, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(220, 19);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "电池组设备项目第一标段邀请";
            this.lblName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseClick);
            // 
            // CtrlBiddingName
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Name = "CtrlBiddingName";
            this.Size = new System.Drawing.Size(243, 40);
            this.SizeChanged += new System.EventHandler(this.CtrlBiddingName_SizeChanged);
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx pnlTop;
        private System.Windows.Forms.Label lblName;
    }
}
