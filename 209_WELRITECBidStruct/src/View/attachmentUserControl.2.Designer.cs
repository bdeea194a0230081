namespace WELRITEC.Bid.Struct.View
{
    partial class attachmentUserControl
    {
        private System.Windows.Forms.Label titlelb;
        public System.Windows.Forms.PictureBox attachpic;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.titlelb = new System.Windows.Forms.Label();
            this.attachpic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.attachpic)).BeginInit();
            this.SuspendLayout();
            // 
            // titlelb
            // 
            this.titlelb.AutoEllipsis = true;
            this.titlelb.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.titlelb.Font = new System.Drawing.Font("SimSun", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.titlelb.Location = new System.Drawing.Point(0, 64);
            this.titlelb.Name = "titlelb";
            this.titlelb.Size = new System.Drawing.Size(88, 26);
            this.titlelb.TabIndex = 1;
            this.titlelb.Text = "sklsafklsaf";
            this.titlelb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // attachpic
            // 
            this.attachpic.BackgroundImage = global::WELRITEC.Bid.Struct.Properties.Resources._647707_word_64;
            this.attachpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.attachpic.Dock = System.Windows.Forms.DockStyle.Top;
            this.attachpic.Location = new System.Drawing.Point(0, 0);
            this.attachpic.Name = "attachpic";
            this.attachpic.Size = new System.Drawing.Size(88, 60);
            this.attachpic.TabIndex = 0;
            this.attachpic.TabStop = false;
            // 
            // attachmentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.titlelb);
            this.Controls.Add(this.attachpic);
            this.Name = "attachmentUserControl";
            this.Size = new System.Drawing.Size(88, 90);
            ((System.ComponentModel.ISupportInitialize)(this.attachpic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
