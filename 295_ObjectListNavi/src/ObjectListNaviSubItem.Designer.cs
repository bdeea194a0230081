namespace ObjectListNavi
{
    partial class ObjectListNaviSubItem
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lblSub = new System.Windows.Forms.Label();
            this.picTip = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSub
            // 
            this.lblSub.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSub.BackColor = System.Drawing.Color.Transparent;
            this.lblSub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSub.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSub.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lblSub.Location = new System.Drawing.Point(0, 22);
            this.lblSub.Margin = new System.Windows.Forms.Padding(0);
            this.lblSub.Name = "lblSub";
            this.lblSub.Size = new System.Drawing.Size(182, 16);
            this.lblSub.TabIndex = 2;
            this.lblSub.Text = "招标";
            this.lblSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSub.Paint += new System.Windows.Forms.PaintEventHandler(this.label1_Paint);
            // 
            // picTip
            // 
            this.picTip.Image = global::ObjectListNavi.Properties.Resources.greydot;
            this.picTip.Location = new System.Drawing.Point(28, 21);
            this.picTip.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.picTip.Name = "picTip";
            this.picTip.Size = new System.Drawing.Size(16, 18);
            this.picTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTip.TabIndex = 3;
            this.picTip.TabStop = false;
            // 
            // ObjectListNaviSubItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picTip);
            this.Controls.Add(this.lblSub);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ObjectListNaviSubItem";
            this.Size = new System.Drawing.Size(182, 39);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ObjectListNaviSubItem_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picTip;
        public System.Windows.Forms.Label lblSub;
    }
}
