namespace WELRITEC.BidBond.View
{
    partial class FrmMain
    {
        private Comm.Controls.VCL.PanelEx tlpBidBondList;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRefresh;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblLoadingText;
        private Comm.Controls.VCL.PanelEx pnlFormNoData;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblWXTS;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging;
        private System.Windows.Forms.PictureBox picMessage;
        private System.Windows.Forms.Panel pnlCopy;
        private Comm.Controls.VCL.LabelRound lblCopy;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.PictureBox picCloseTip;
        private System.Windows.Forms.Label lblTipMessage;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx pnlTip;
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.tlpBidBondList = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlCopy = new System.Windows.Forms.Panel();
            this.lblCopy = new Comm.Controls.VCL.LabelRound();
            this.panel15 = new System.Windows.Forms.Panel();
            this.picCloseTip = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTipMessage = new System.Windows.Forms.Label();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.picMessage = new System.Windows.Forms.PictureBox();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlFormNoData = new Comm.Controls.VCL.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblWXTS = new System.Windows.Forms.Label();
            this.pnlTip = new Comm.Controls.VCL.PanelEx();
            this.pnlMain.SuspendLayout();
            this.pnlCopy.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMessage)).BeginInit();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlFormNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlTip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBidBondList
            // 
            this.tlpBidBondList.AutoScroll = true;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.tlpBidBondList.BorderRenderStyle = tBorderRenderStyle1;
            this.tlpBidBondList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBidBondList.Location = new System.Drawing.Point(0, 33);
            this.tlpBidBondList.Name = "tlpBidBondList";
            this.tlpBidBondList.Size = new System.Drawing.Size(1064, 662);
            this.tlpBidBondList.TabIndex = 0;
            // 
            // pnlMain
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Controls.Add(this.tlpBidBondList);
            this.pnlMain.Controls.Add(this.pnlTip);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1064, 695);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            // 
            // pnlCopy
            // 
            this.pnlCopy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(239)))));
            this.pnlCopy.Controls.Add(this.lblCopy);
            this.pnlCopy.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCopy.Location = new System.Drawing.Point(991, 1);
            this.pnlCopy.Name = "pnlCopy";
            this.pnlCopy.Size = new System.Drawing.Size(36, 31);
            this.pnlCopy.TabIndex = 60;
            // 
            // lblCopy
            // 
            this.lblCopy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblCopy.AutoSize = true;
            this.lblCopy.BorderColor = System.Drawing.Color.SkyBlue;
            this.lblCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCopy.Location = new System.Drawing.Point(2, 6);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Top;
            this.lblCopy.Size = new System.Drawing.Size(32, 17);
            this.lblCopy.TabIndex = 60;
            this.lblCopy.Text = "复制";
            this.lblCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCopy.Click += new System.EventHandler(this.lblCopy_Click_1);
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(239)))));
            this.panel15.Controls.Add(this.picCloseTip);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel15.Location = new System.Drawing.Point(1027, 1);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(36, 31);
            this.panel15.TabIndex = 58;
            // 
            // picCloseTip
            // 
            this.picCloseTip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.picCloseTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(239)))));
            this.picCloseTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseTip.Image = global::WELRITEC.BidBond.Properties.Resources.reject1;
            this.picCloseTip.Location = new System.Drawing.Point(6, 2);
            this.picCloseTip.Name = "picCloseTip";
            this.picCloseTip.Size = new System.Drawing.Size(25, 25);
            this.picCloseTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCloseTip.TabIndex = 1;
            this.picCloseTip.TabStop = false;
            this.picCloseTip.Click += new System.EventHandler(this.picCloseTip_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTipMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(990, 31);
            this.panel1.TabIndex = 1;
            // 
            // lblTipMessage
            // 
            this.lblTipMessage.AutoEllipsis = true;
            this.lblTipMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(239)))));
            this.lblTipMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTipMessage.ForeColor = System.Drawing.Color.Red;
            this.lblTipMessage.Location = new System.Drawing.Point(0, 0);
            this.lblTipMessage.Margin = new System.Windows.Forms.Padding(0);
            this.lblTipMessage.Name = "lblTipMessage";
            this.lblTipMessage.Size = new System.Drawing.Size(992, 29);
            this.lblTipMessage.TabIndex = 0;
            this.lblTipMessage.Click += new System.EventHandler(this.lblTipMessage_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(226)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTop.Controls.Add(this.lblWXTS);
            this.pnlTop.Controls.Add(this.picMessage);
            this.pnlTop.Controls.Add(this.ctrlPaging);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.lblRefresh);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1064, 40);
            this.pnlTop.TabIndex = 1;
            // 
            // picMessage
            // 
            this.picMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMessage.Image = global::WELRITEC.BidBond.Properties.Resources.help;
            this.picMessage.Location = new System.Drawing.Point(155, 13);
            this.picMessage.Name = "picMessage";
            this.picMessage.Size = new System.Drawing.Size(16, 16);
            this.picMessage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMessage.TabIndex = 6;
            this.picMessage.TabStop = false;
            this.picMessage.Visible = false;
            this.picMessage.Click += new System.EventHandler(this.picMessage_Click);
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(796, 8);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(256, 25);
            this.ctrlPaging.TabIndex = 2;
            this.ctrlPaging.Visible = false;
            this.ctrlPaging.SizeChanged += new System.EventHandler(this.ctrlPaging_SizeChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "投标保证金";
            this.label1.SizeChanged += new System.EventHandler(this.label1_SizeChanged);
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblRefresh.Image = global::WELRITEC.BidBond.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(97, 12);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(52, 17);
            this.lblRefresh.TabIndex = 0;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.picLoading);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(430, 343);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Top;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 99;
            this.pnlFormLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = System.Drawing.Color.Transparent;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.White;
            this.lblRetry.Location = new System.Drawing.Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = global::WELRITEC.BidBond.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(11, 9);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLoading.TabIndex = 24;
            this.picLoading.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // pnlFormNoData
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlFormNoData.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlFormNoData.Controls.Add(this.pictureBox1);
            this.pnlFormNoData.Controls.Add(this.label2);
            this.pnlFormNoData.Location = new System.Drawing.Point(432, 309);
            this.pnlFormNoData.Name = "pnlFormNoData";
            this.pnlFormNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlFormNoData.TabIndex = 104;
            this.pnlFormNoData.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.BidBond.Properties.Resources.nodata;
            this.pictureBox1.Location = new System.Drawing.Point(66, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(68, 68);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(72, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "没有数据!";
            // 
            // pnlTip
            // 
            this.pnlTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(239)))));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(226)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTip.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTip.Controls.Add(this.panel1);
            this.pnlTip.Controls.Add(this.pnlCopy);
            this.pnlTip.Controls.Add(this.panel15);
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTip.Location = new System.Drawing.Point(0, 0);
            this.pnlTip.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTip.Size = new System.Drawing.Size(1064, 33);
            this.pnlTip.TabIndex = 2;
            this.pnlTip.Visible = false;
            // 
            // lblWXTS
            // 
            this.lblWXTS.AutoSize = true;
            this.lblWXTS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWXTS.ForeColor = System.Drawing.Color.Red;
            this.lblWXTS.Location = new System.Drawing.Point(192, 12);
            this.lblWXTS.Name = "lblWXTS";
            this.lblWXTS.Size = new System.Drawing.Size(404, 17);
            this.lblWXTS.TabIndex = 7;
            this.lblWXTS.Text = "温馨提示：保证金缴费方式可从保证金现金或保证金保险中二选其一支付。";
            this.lblWXTS.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1064, 735);
            this.Controls.Add(this.pnlFormNoData);
            this.Controls.Add(this.pnlFormLoading);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.pnlMain.ResumeLayout(false);
            this.pnlCopy.ResumeLayout(false);
            this.pnlCopy.PerformLayout();
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMessage)).EndInit();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlFormNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlTip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
