namespace WELRITEC.Bid.Struct.View
{
    partial class AttachmentUserControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            this.titlelb.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.titlelb.Location = new System.Drawing.Point(0, 63);
            this.titlelb.Name = "titlelb";
            this.titlelb.Size = new System.Drawing.Size(88, 34);
            this.titlelb.TabIndex = 1;
            this.titlelb.Text = "sklsafklsaf";
            this.titlelb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // attachpic
            // 
            this.attachpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.attachpic.Dock = System.Windows.Forms.DockStyle.Top;
            this.attachpic.Location = new System.Drawing.Point(0, 0);
            this.attachpic.Name = "attachpic";
            this.attachpic.Size = new System.Drawing.Size(88, 60);
            this.attachpic.TabIndex = 0;
            this.attachpic.TabStop = false;
            // 
            // AttachmentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.titlelb);
            this.Controls.Add(this.attachpic);
            this.Name = "AttachmentUserControl";
            this.Size = new System.Drawing.Size(88, 97);
            ((System.ComponentModel.ISupportInitialize)(this.attachpic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label titlelb;
        public System.Windows.Forms.PictureBox attachpic;
    }
}
