namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    partial class CtrlMonitorDepartment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlMonitorDepartment));
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.txtMonitorDepName = new System.Windows.Forms.TextBox();
            this.lblTenderName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.picLoadingMonitorDepName = new System.Windows.Forms.PictureBox();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingMonitorDepName)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 0.5F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx2.Controls.Add(this.txtMonitorDepName);
            this.panelEx2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx2.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx2.Location = new System.Drawing.Point(150, 29);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(476, 32);
            this.panelEx2.TabIndex = 115;
            // 
            // txtMonitorDepName
            // 
            this.txtMonitorDepName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMonitorDepName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMonitorDepName.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMonitorDepName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtMonitorDepName.Location = new System.Drawing.Point(3, 7);
            this.txtMonitorDepName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtMonitorDepName.MaxLength = 100;
            this.txtMonitorDepName.Name = "txtMonitorDepName";
            this.txtMonitorDepName.Size = new System.Drawing.Size(469, 18);
            this.txtMonitorDepName.TabIndex = 0;
            // 
            // lblTenderName
            // 
            this.lblTenderName.AutoSize = true;
            this.lblTenderName.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblTenderName.Location = new System.Drawing.Point(82, 35);
            this.lblTenderName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.Size = new System.Drawing.Size(61, 19);
            this.lblTenderName.TabIndex = 116;
            this.lblTenderName.Text = "监督部门";
            this.lblTenderName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(69, 37);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 19);
            this.label1.TabIndex = 120;
            this.label1.Text = "*";
            // 
            // picLoadingMonitorDepName
            // 
            this.picLoadingMonitorDepName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoadingMonitorDepName.BackColor = System.Drawing.Color.Transparent;
            this.picLoadingMonitorDepName.Image = ((System.Drawing.Image)(resources.GetObject("picLoadingMonitorDepName.Image")));
            this.picLoadingMonitorDepName.Location = new System.Drawing.Point(310, 207);
            this.picLoadingMonitorDepName.Name = "picLoadingMonitorDepName";
            this.picLoadingMonitorDepName.Size = new System.Drawing.Size(32, 32);
            this.picLoadingMonitorDepName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoadingMonitorDepName.TabIndex = 146;
            this.picLoadingMonitorDepName.TabStop = false;
            this.picLoadingMonitorDepName.Visible = false;
            // 
            // CtrlMonitorDepartment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picLoadingMonitorDepName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.lblTenderName);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlMonitorDepartment";
            this.Size = new System.Drawing.Size(653, 447);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingMonitorDepName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.TextBox txtMonitorDepName;
        private System.Windows.Forms.Label lblTenderName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picLoadingMonitorDepName;
    }
}
