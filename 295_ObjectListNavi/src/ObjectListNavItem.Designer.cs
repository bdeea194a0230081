namespace ObjectListNavi
{
    partial class ObjectListNavItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tip.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBackGround = new System.Windows.Forms.Panel();
            this.picFuction = new System.Windows.Forms.PictureBox();
            this.lblShowText = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.picToggle = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.pnlBackGround.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFuction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToggle)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.picToggle);
            this.pnlMain.Controls.Add(this.pnlBackGround);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlBackGround
            // 
            this.pnlBackGround.Controls.Add(this.label1);
            this.pnlBackGround.Controls.Add(this.lblNum);
            this.pnlBackGround.Controls.Add(this.lblShowText);
            this.pnlBackGround.Controls.Add(this.picFuction);
            this.pnlBackGround.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGround.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackGround.Name = "pnlBackGround";
            // 
            // picFuction
            // 
            this.picFuction.BackColor = System.Drawing.Color.Transparent;
            this.picFuction.Location = new System.Drawing.Point(11, 12);
            this.picFuction.Name = "picFuction";
            this.picFuction.Size = new System.Drawing.Size(16, 16);
            this.picFuction.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFuction.TabStop = false;
            // 
            // lblShowText
            // 
            this.lblShowText.BackColor = System.Drawing.Color.Transparent;
            this.lblShowText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowText.Location = new System.Drawing.Point(37, 0);
            this.lblShowText.Name = "lblShowText";
            this.lblShowText.Size = new System.Drawing.Size(90, 41);
            this.lblShowText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNum
            // 
            this.lblNum.BackColor = System.Drawing.Color.Transparent;
            this.lblNum.Location = new System.Drawing.Point(127, 0);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(20, 41);
            this.lblNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(27, 4);
            this.label1.Name = "label1";
            this.label1.Visible = false;
            // 
            // picToggle
            // 
            this.picToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picToggle.BackColor = System.Drawing.Color.Transparent;
            this.picToggle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picToggle.Image = global::ObjectListNavi.Properties.Resources.up;
            this.picToggle.Location = new System.Drawing.Point(156, 13);
            this.picToggle.Name = "picToggle";
            this.picToggle.Size = new System.Drawing.Size(16, 16);
            this.picToggle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picToggle.TabStop = false;
            this.picToggle.Visible = false;
            // 
            // ObjectListNavItem
            // 
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.Size = new System.Drawing.Size(182, 41);
            this.pnlMain.ResumeLayout(false);
            this.pnlBackGround.ResumeLayout(false);
            this.pnlBackGround.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFuction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToggle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        public System.Windows.Forms.Panel pnlBackGround;
        public System.Windows.Forms.PictureBox picFuction;
        public System.Windows.Forms.Label lblShowText;
        public System.Windows.Forms.Label lblNum;
        /// <summary>新数据提示</summary>
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.PictureBox picToggle;
    }
}
