namespace WELRITEC.BiddingFileMaker.Controls
{
	partial class CtrlTemplateItem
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
            this.lblName = new System.Windows.Forms.Label();
            this.pbImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblName.Location = new System.Drawing.Point(6, 79);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(126, 45);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "货物类邀请招标";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseClick);
            this.lblName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseDoubleClick);
            this.lblName.MouseEnter += new System.EventHandler(this.CtrTempItem_MouseEnter);
            this.lblName.MouseLeave += new System.EventHandler(this.CtrTempItem_MouseLeave);
            this.lblName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseUp);
            // 
            // pbImage
            // 
            this.pbImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbImage.Location = new System.Drawing.Point(37, 14);
            this.pbImage.Margin = new System.Windows.Forms.Padding(5);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(64, 64);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImage.TabIndex = 0;
            this.pbImage.TabStop = false;
            this.pbImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseClick);
            this.pbImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseDoubleClick);
            this.pbImage.MouseEnter += new System.EventHandler(this.CtrTempItem_MouseEnter);
            this.pbImage.MouseLeave += new System.EventHandler(this.CtrTempItem_MouseLeave);
            this.pbImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseUp);
            // 
            // CtrlTemplateItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.lblName);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "CtrlTemplateItem";
            this.Size = new System.Drawing.Size(138, 138);
            this.Load += new System.EventHandler(this.CtrTempItem_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseDoubleClick);
            this.MouseEnter += new System.EventHandler(this.CtrTempItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CtrTempItem_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.Label lblName;
	}
}
