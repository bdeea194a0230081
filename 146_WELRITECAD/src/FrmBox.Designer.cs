namespace WELRITEC.AD
{
    partial class FrmBox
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.cbNotShowAgain = new System.Windows.Forms.CheckBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // cbNotShowAgain
            // 
            this.cbNotShowAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbNotShowAgain.AutoSize = true;
            this.cbNotShowAgain.BackColor = System.Drawing.Color.Transparent;
            this.cbNotShowAgain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbNotShowAgain.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbNotShowAgain.ForeColor = System.Drawing.Color.Black;
            this.cbNotShowAgain.Location = new System.Drawing.Point(4, 429);
            this.cbNotShowAgain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbNotShowAgain.MaximumSize = new System.Drawing.Size(84, 24);
            this.cbNotShowAgain.MinimumSize = new System.Drawing.Size(84, 24);
            this.cbNotShowAgain.Name = "cbNotShowAgain";
            this.cbNotShowAgain.Size = new System.Drawing.Size(84, 24);
            this.cbNotShowAgain.TabIndex = 1;
            this.cbNotShowAgain.Text = "不再显示";
            this.cbNotShowAgain.UseVisualStyleBackColor = false;
            this.cbNotShowAgain.CheckedChanged += new System.EventHandler(this.cbNotShowAgain_CheckedChanged);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::WELRITEC.AD.Properties.Resources.closeblack;
            this.picClose.Location = new System.Drawing.Point(639, 1);
            this.picClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picClose.MaximumSize = new System.Drawing.Size(25, 26);
            this.picClose.MinimumSize = new System.Drawing.Size(25, 26);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 26);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picClose.TabIndex = 0;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // FrmBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 454);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.cbNotShowAgain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmBox";
            this.Padding = new System.Windows.Forms.Padding(0, 45, 0, 25);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.CheckBox cbNotShowAgain;
    }
}
