namespace WELRITEC.BidFileBuilder.View.Controls
{
    partial class CtrlRightBtn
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.labLine = new System.Windows.Forms.Label();
            this.labText = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // labLine
            // 
            this.labLine.BackColor = System.Drawing.Color.DarkGray;
            this.labLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labLine.Dock = System.Windows.Forms.DockStyle.Right;
            this.labLine.Location = new System.Drawing.Point(36, 0);
            this.labLine.Name = "labLine";
            this.labLine.Size = new System.Drawing.Size(3, 90);
            this.labLine.TabIndex = 3;
            // 
            // labText
            // 
            this.labText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labText.Location = new System.Drawing.Point(6, 7);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(24, 73);
            this.labText.TabIndex = 4;
            this.labText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labText.Click += new System.EventHandler(this.CtrlRightBtn_Click);
            this.labText.Paint += new System.Windows.Forms.PaintEventHandler(this.labText_Paint);
            this.labText.MouseEnter += new System.EventHandler(this.CtrlRightBtn_MouseEnter);
            this.labText.MouseLeave += new System.EventHandler(this.CtrlRightBtn_MouseLeave);
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.Transparent;
            this.picImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage.Image = global::WELRITEC.BidFileBuilder.Properties.Resources.extraEdit_yes;
            this.picImage.Location = new System.Drawing.Point(6, 7);
            this.picImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(24, 24);
            this.picImage.TabIndex = 2;
            this.picImage.TabStop = false;
            this.picImage.Visible = false;
            this.picImage.Click += new System.EventHandler(this.CtrlRightBtn_Click);
            this.picImage.MouseEnter += new System.EventHandler(this.CtrlRightBtn_MouseEnter);
            this.picImage.MouseLeave += new System.EventHandler(this.CtrlRightBtn_MouseLeave);
            // 
            // CtrlRightBtn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.labText);
            this.Controls.Add(this.labLine);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlRightBtn";
            this.Size = new System.Drawing.Size(39, 90);
            this.Click += new System.EventHandler(this.CtrlRightBtn_Click);
            this.MouseEnter += new System.EventHandler(this.CtrlRightBtn_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CtrlRightBtn_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label labLine;
        private System.Windows.Forms.Label labText;
    }
}
