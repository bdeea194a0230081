namespace WELRITEC.Pay
{
    partial class CtrlPicture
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

        private void InitializeComponent()
        {
            this.lblPicName = new System.Windows.Forms.Label();
            this.picDel = new System.Windows.Forms.PictureBox();
            this.panelPic = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).BeginInit();
            this.panelPic.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPicName
            // 
            this.lblPicName.AutoEllipsis = true;
            this.lblPicName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPicName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPicName.Location = new System.Drawing.Point(0, 71);
            this.lblPicName.Name = "lblPicName";
            this.lblPicName.Size = new System.Drawing.Size(92, 21);
            this.lblPicName.TabIndex = 1;
            this.lblPicName.Text = "文件名称";
            this.lblPicName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picDel
            // 
            this.picDel.BackColor = System.Drawing.Color.Transparent;
            this.picDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDel.Image = global::WELRITEC.Pay.Properties.Resources.remove;
            this.picDel.Location = new System.Drawing.Point(51, 1);
            this.picDel.Name = "picDel";
            this.picDel.Size = new System.Drawing.Size(12, 12);
            this.picDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDel.TabIndex = 2;
            this.picDel.TabStop = false;
            // 
            // panelPic
            // 
            this.panelPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelPic.Controls.Add(this.picDel);
            this.panelPic.Location = new System.Drawing.Point(15, 3);
            this.panelPic.Name = "panelPic";
            this.panelPic.Size = new System.Drawing.Size(64, 65);
            this.panelPic.TabIndex = 3;
            // 
            // CtrlPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelPic);
            this.Controls.Add(this.lblPicName);
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximumSize = new System.Drawing.Size(92, 92);
            this.Name = "CtrlPicture";
            this.Size = new System.Drawing.Size(92, 92);
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).EndInit();
            this.panelPic.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblPicName;
        public System.Windows.Forms.PictureBox picDel;
        private System.Windows.Forms.Panel panelPic;
    }
}
