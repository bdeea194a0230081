namespace WELRITEC.BidFileMaker.Controls
{
    partial class CtrBidFile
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
            this.lbFileName = new System.Windows.Forms.Label();
            this.pbFile = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbFile)).BeginInit();
            this.SuspendLayout();
            // 
            // lbFileName
            // 
            this.lbFileName.AllowDrop = true;
            this.lbFileName.AutoEllipsis = true;
            this.lbFileName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbFileName.Location = new System.Drawing.Point(8, 70);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(111, 42);
            this.lbFileName.TabIndex = 1;
            this.lbFileName.Text = "文件名称文件名称文件名称";
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbFileName.Click += new System.EventHandler(this.lbFileName_Click);
            // 
            // pbFile
            // 
            this.pbFile.BackColor = System.Drawing.Color.Transparent;
            this.pbFile.Location = new System.Drawing.Point(27, 0);
            this.pbFile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pbFile.Name = "pbFile";
            this.pbFile.Size = new System.Drawing.Size(69, 69);
            this.pbFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbFile.TabIndex = 0;
            this.pbFile.TabStop = false;
            // 
            // CtrBidFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pbFile);
            this.Controls.Add(this.lbFileName);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "CtrBidFile";
            this.Size = new System.Drawing.Size(122, 122);
            this.Load += new System.EventHandler(this.FileControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbFile;
        private System.Windows.Forms.Label lbFileName;
    }
}
