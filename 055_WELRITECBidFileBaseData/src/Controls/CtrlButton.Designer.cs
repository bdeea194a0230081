namespace WELRITEC.BidFileBaseData.Controls
{
    partial class CtrlButton
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.pnlbtn = new Comm.Controls.VCL.PanelEx();
            this.labButtonText = new System.Windows.Forms.Label();
            this.labFg = new System.Windows.Forms.Label();
            this.labPulldown = new System.Windows.Forms.Label();
            this.pnlbtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlbtn
            // 
            this.pnlbtn.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlbtn.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlbtn.Controls.Add(this.labButtonText);
            this.pnlbtn.Controls.Add(this.labFg);
            this.pnlbtn.Controls.Add(this.labPulldown);
            this.pnlbtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlbtn.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.pnlbtn.Location = new System.Drawing.Point(0, 0);
            this.pnlbtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlbtn.Name = "pnlbtn";
            this.pnlbtn.Padding = new System.Windows.Forms.Padding(1);
            this.pnlbtn.Size = new System.Drawing.Size(125, 30);
            this.pnlbtn.TabIndex = 0;
            // 
            // labButtonText
            // 
            this.labButtonText.BackColor = System.Drawing.Color.Transparent;
            this.labButtonText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labButtonText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labButtonText.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labButtonText.Location = new System.Drawing.Point(1, 1);
            this.labButtonText.Name = "labButtonText";
            this.labButtonText.Size = new System.Drawing.Size(100, 28);
            this.labButtonText.TabIndex = 0;
            this.labButtonText.Text = "按钮";
            this.labButtonText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labButtonText.Click += new System.EventHandler(this.labButtonText_Click);
            this.labButtonText.MouseEnter += new System.EventHandler(this.labButtonText_MouseEnter);
            this.labButtonText.MouseLeave += new System.EventHandler(this.labButtonText_MouseLeave);
            // 
            // labFg
            // 
            this.labFg.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.labFg.Dock = System.Windows.Forms.DockStyle.Right;
            this.labFg.Location = new System.Drawing.Point(101, 1);
            this.labFg.Name = "labFg";
            this.labFg.Size = new System.Drawing.Size(1, 28);
            this.labFg.TabIndex = 2;
            this.labFg.Visible = false;
            // 
            // labPulldown
            // 
            this.labPulldown.BackColor = System.Drawing.Color.Transparent;
            this.labPulldown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labPulldown.Dock = System.Windows.Forms.DockStyle.Right;
            this.labPulldown.Image = global::WELRITEC.BidFileBaseData.Properties.Resources.down_blue;
            this.labPulldown.Location = new System.Drawing.Point(102, 1);
            this.labPulldown.Name = "labPulldown";
            this.labPulldown.Size = new System.Drawing.Size(22, 28);
            this.labPulldown.TabIndex = 1;
            this.labPulldown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labPulldown.Visible = false;
            this.labPulldown.Click += new System.EventHandler(this.labPulldown_Click);
            this.labPulldown.MouseEnter += new System.EventHandler(this.labPulldown_MouseEnter);
            this.labPulldown.MouseLeave += new System.EventHandler(this.labPulldown_MouseLeave);
            // 
            // CtrlButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlbtn);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlButton";
            this.Size = new System.Drawing.Size(125, 30);
            this.pnlbtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx pnlbtn;
        private System.Windows.Forms.Label labButtonText;
        private System.Windows.Forms.Label labPulldown;
        private System.Windows.Forms.Label labFg;
    }
}
