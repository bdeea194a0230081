namespace WELRITEC.FillBidFile.Controls
{
    partial class UCHorizontalAttachmentList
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
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.flpAttList = new System.Windows.Forms.FlowLayoutPanel();
            this.picAdd = new System.Windows.Forms.PictureBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Silver;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.flpAttList);
            this.panelEx1.Controls.Add(this.picAdd);
            this.panelEx1.Controls.Add(this.picLoading);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(74, 53);
            this.panelEx1.TabIndex = 1;
            // 
            // flpAttList
            // 
            this.flpAttList.BackColor = System.Drawing.Color.White;
            this.flpAttList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAttList.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.flpAttList.Location = new System.Drawing.Point(48, 1);
            this.flpAttList.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.flpAttList.Name = "flpAttList";
            this.flpAttList.Size = new System.Drawing.Size(25, 51);
            this.flpAttList.TabIndex = 0;
            // 
            // picAdd
            // 
            this.picAdd.BackColor = System.Drawing.Color.FromArgb(238, 240, 246);
            this.picAdd.BackgroundImage = global::WELRITEC.FillBidFile.Properties.Resources.wAttachmentAdd;
            this.picAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.picAdd.Location = new System.Drawing.Point(1, 1);
            this.picAdd.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.picAdd.Name = "picAdd";
            this.picAdd.Size = new System.Drawing.Size(47, 51);
            this.picAdd.TabIndex = 0;
            this.picAdd.TabStop = false;
            // 
            // picLoading
            // 
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = global::WELRITEC.FillBidFile.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(83, 2);
            this.picLoading.Margin = new System.Windows.Forms.Padding(4);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(35, 32);
            this.picLoading.TabIndex = 100;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // UCHorizontalAttachmentList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "UCHorizontalAttachmentList";
            this.Size = new System.Drawing.Size(74, 53);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx panelEx1;
        public System.Windows.Forms.FlowLayoutPanel flpAttList;
        private System.Windows.Forms.PictureBox picAdd;
        private System.Windows.Forms.PictureBox picLoading;
    }
}
