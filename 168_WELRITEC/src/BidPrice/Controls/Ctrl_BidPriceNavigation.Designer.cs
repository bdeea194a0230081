namespace WELRITEC.BidPrice.Controls {
	partial class Ctrl_BidPriceNavigation {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.pnl_Show = new System.Windows.Forms.Panel();
			this.lbl_TitleName = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pnl_Show.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnl_Show
			// 
			this.pnl_Show.Controls.Add(this.pictureBox1);
			this.pnl_Show.Controls.Add(this.lbl_TitleName);
			this.pnl_Show.Location = new System.Drawing.Point(4, 4);
			this.pnl_Show.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnl_Show.Name = "pnl_Show";
			this.pnl_Show.Size = new System.Drawing.Size(168, 42);
			this.pnl_Show.TabIndex = 0;
			this.pnl_Show.Click += new System.EventHandler(this.Ctrl_Click);
			// 
			// lbl_TitleName
			// 
			this.lbl_TitleName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lbl_TitleName.Location = new System.Drawing.Point(30, 4);
			this.lbl_TitleName.Name = "lbl_TitleName";
			this.lbl_TitleName.Size = new System.Drawing.Size(135, 34);
			this.lbl_TitleName.TabIndex = 0;
			this.lbl_TitleName.Text = "表A.1表A.1供货范表供货范表A.1供货范围围清单(计入投）";
			this.lbl_TitleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl_TitleName.Click += new System.EventHandler(this.Ctrl_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::WELRITEC.BidPrice.Properties.Resources.NewNavigationIcon;
			this.pictureBox1.Location = new System.Drawing.Point(8, 14);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// Ctrl_BidPriceNavigation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnl_Show);
			this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "Ctrl_BidPriceNavigation";
			this.Size = new System.Drawing.Size(176, 50);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Ctrl_BidPriceNavigation_Paint);
			this.pnl_Show.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		public System.Windows.Forms.Panel pnl_Show;
		private System.Windows.Forms.Label lbl_TitleName;
		private System.Windows.Forms.PictureBox pictureBox1;
	}
}
