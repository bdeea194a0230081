namespace WELRITEC.BatchPacksBidOpeningV4.View.Decrypt
{
    partial class CtrlDecryptGroupItem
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
            this.labGroupName = new System.Windows.Forms.Label();
            this.labHead = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labGroupName
            // 
            this.labGroupName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labGroupName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labGroupName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.labGroupName.Location = new System.Drawing.Point(3, 6);
            this.labGroupName.Name = "labGroupName";
            this.labGroupName.Size = new System.Drawing.Size(192, 19);
            this.labGroupName.TabIndex = 0;
            this.labGroupName.Text = "CA KEY 解密";
            this.labGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labGroupName.Click += new System.EventHandler(this.panelEx1_Click);
            // 
            // labHead
            // 
            this.labHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.labHead.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.labHead.Location = new System.Drawing.Point(0, 28);
            this.labHead.Name = "labHead";
            this.labHead.Size = new System.Drawing.Size(196, 2);
            this.labHead.TabIndex = 1;
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.labHead);
            this.panelEx1.Controls.Add(this.labGroupName);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(196, 30);
            this.panelEx1.TabIndex = 2;
            this.panelEx1.Click += new System.EventHandler(this.panelEx1_Click);
            // 
            // CtrlDecryptGroupItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlDecryptGroupItem";
            this.Size = new System.Drawing.Size(196, 30);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labGroupName;
        private System.Windows.Forms.Label labHead;
        private Comm.Controls.VCL.PanelEx panelEx1;
    }
}
