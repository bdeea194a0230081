namespace WELRITEC.BiddingInfoV2
{
    partial class ctrlBulletinItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlBulletinItem));
            this.picSource = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBulletinName = new System.Windows.Forms.Label();
            this.lblSignUpEndTime = new System.Windows.Forms.Label();
            this.lblBidOpeningTime = new System.Windows.Forms.Label();
            this.lblShowDetail = new Comm.Controls.VCL.LabelRound();
            ((System.ComponentModel.ISupportInitialize)(this.picSource)).BeginInit();
            this.SuspendLayout();
            // 
            // picSource
            // 
            this.picSource.Dock = System.Windows.Forms.DockStyle.Left;
            this.picSource.Location = new System.Drawing.Point(20, 0);
            this.picSource.Name = "picSource";
            this.picSource.Padding = new System.Windows.Forms.Padding(0, 15, 0, 15);
            this.picSource.Size = new System.Drawing.Size(24, 54);
            this.picSource.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSource.TabIndex = 1;
            this.picSource.TabStop = false;
            this.picSource.MouseEnter += new System.EventHandler(this.lblBulletinName_MouseEnter);
            this.picSource.MouseLeave += new System.EventHandler(this.lblBulletinName_MouseLeave);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("SimSun", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(20, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1355, 4);
            this.label1.TabIndex = 2;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label1.MouseEnter += new System.EventHandler(this.lblBulletinName_MouseEnter);
            this.label1.MouseLeave += new System.EventHandler(this.lblBulletinName_MouseLeave);
            // 
            // lblBulletinName
            // 
            this.lblBulletinName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBulletinName.AutoEllipsis = true;
            this.lblBulletinName.BackColor = System.Drawing.Color.Transparent;
            this.lblBulletinName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBulletinName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBulletinName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblBulletinName.Location = new System.Drawing.Point(46, 14);
            this.lblBulletinName.Name = "lblBulletinName";
            this.lblBulletinName.Size = new System.Drawing.Size(797, 23);
            this.lblBulletinName.TabIndex = 3;
            this.lblBulletinName.Text = "招标公告";
            this.lblBulletinName.Click += new System.EventHandler(this.lblBulletinName_Click);
            this.lblBulletinName.MouseEnter += new System.EventHandler(this.lblBulletinName_MouseEnter);
            this.lblBulletinName.MouseLeave += new System.EventHandler(this.lblBulletinName_MouseLeave);
            // 
            // lblSignUpEndTime
            // 
            this.lblSignUpEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSignUpEndTime.AutoEllipsis = true;
            this.lblSignUpEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lblSignUpEndTime.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSignUpEndTime.ForeColor = System.Drawing.Color.Gray;
            this.lblSignUpEndTime.Location = new System.Drawing.Point(895, 19);
            this.lblSignUpEndTime.Name = "lblSignUpEndTime";
            this.lblSignUpEndTime.Size = new System.Drawing.Size(188, 18);
            this.lblSignUpEndTime.TabIndex = 3;
            this.lblSignUpEndTime.Text = "报名截止时间 2018-02-12 10:00";
            this.lblSignUpEndTime.MouseEnter += new System.EventHandler(this.lblBulletinName_MouseEnter);
            this.lblSignUpEndTime.MouseLeave += new System.EventHandler(this.lblBulletinName_MouseLeave);
            // 
            // lblBidOpeningTime
            // 
            this.lblBidOpeningTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBidOpeningTime.AutoEllipsis = true;
            this.lblBidOpeningTime.BackColor = System.Drawing.Color.Transparent;
            this.lblBidOpeningTime.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBidOpeningTime.ForeColor = System.Drawing.Color.Gray;
            this.lblBidOpeningTime.Location = new System.Drawing.Point(1103, 19);
            this.lblBidOpeningTime.Name = "lblBidOpeningTime";
            this.lblBidOpeningTime.Size = new System.Drawing.Size(163, 18);
            this.lblBidOpeningTime.TabIndex = 3;
            this.lblBidOpeningTime.Text = "开标时间 2018-06-09 10:00";
            this.lblBidOpeningTime.MouseEnter += new System.EventHandler(this.lblBulletinName_MouseEnter);
            this.lblBidOpeningTime.MouseLeave += new System.EventHandler(this.lblBulletinName_MouseLeave);
            // 
            // lblShowDetail
            // 
            this.lblShowDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShowDetail.BackColor = System.Drawing.Color.Transparent;
            this.lblShowDetail.BorderColor = System.Drawing.Color.DodgerBlue;
            this.lblShowDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowDetail.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblShowDetail.Location = new System.Drawing.Point(1294, 14);
            this.lblShowDetail.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblShowDetail.Name = "lblShowDetail";
            this.lblShowDetail.Radius = 3;
            this.lblShowDetail.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblShowDetail.Size = new System.Drawing.Size(73, 24);
            this.lblShowDetail.TabIndex = 4;
            this.lblShowDetail.Text = "查看详情";
            this.lblShowDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblShowDetail.Click += new System.EventHandler(this.lblShowDetail_Click);
            this.lblShowDetail.MouseEnter += new System.EventHandler(this.lblBulletinName_MouseEnter);
            this.lblShowDetail.MouseLeave += new System.EventHandler(this.lblBulletinName_MouseLeave);
            // 
            // ctrlBulletinItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblShowDetail);
            this.Controls.Add(this.lblBidOpeningTime);
            this.Controls.Add(this.lblSignUpEndTime);
            this.Controls.Add(this.lblBulletinName);
            this.Controls.Add(this.picSource);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ctrlBulletinItem";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.Size = new System.Drawing.Size(1395, 58);
            this.MouseEnter += new System.EventHandler(this.lblBulletinName_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.lblBulletinName_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.picSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBulletinName;
        private System.Windows.Forms.Label lblSignUpEndTime;
        private System.Windows.Forms.Label lblBidOpeningTime;
        private Comm.Controls.VCL.LabelRound lblShowDetail;
    }
}
