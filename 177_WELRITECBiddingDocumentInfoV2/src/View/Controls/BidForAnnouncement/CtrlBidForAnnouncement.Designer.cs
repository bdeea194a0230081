namespace WELRITEC.BiddingDocumentInfoV2.View.Controls.BidForAnnouncement
{
    partial class CtrlBidForAnnouncement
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlButomAddOrBuy = new Comm.Controls.VCL.PanelEx();
            this.pnlBomton = new Comm.Controls.VCL.PanelEx();
            this.pnlAddToCart = new Comm.Controls.VCL.PanelEx();
            this.lblAddToCart = new System.Windows.Forms.Label();
            this.pnlPay = new Comm.Controls.VCL.PanelEx();
            this.lblPay = new System.Windows.Forms.Label();
            this.pnlCheckBox = new Comm.Controls.VCL.PanelEx();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlShow = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.pnlButomAddOrBuy.SuspendLayout();
            this.pnlBomton.SuspendLayout();
            this.pnlAddToCart.SuspendLayout();
            this.pnlPay.SuspendLayout();
            this.pnlCheckBox.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlShow.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButomAddOrBuy
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlButomAddOrBuy.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlButomAddOrBuy.Controls.Add(this.pnlBomton);
            this.pnlButomAddOrBuy.Controls.Add(this.pnlCheckBox);
            this.pnlButomAddOrBuy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButomAddOrBuy.Location = new System.Drawing.Point(0, 387);
            this.pnlButomAddOrBuy.Name = "pnlButomAddOrBuy";
            this.pnlButomAddOrBuy.Size = new System.Drawing.Size(338, 40);
            this.pnlButomAddOrBuy.TabIndex = 2;
            this.pnlButomAddOrBuy.Visible = false;
            // 
            // pnlBomton
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlBomton.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlBomton.Controls.Add(this.pnlAddToCart);
            this.pnlBomton.Controls.Add(this.pnlPay);
            this.pnlBomton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBomton.Location = new System.Drawing.Point(58, 0);
            this.pnlBomton.Name = "pnlBomton";
            this.pnlBomton.Size = new System.Drawing.Size(280, 40);
            this.pnlBomton.TabIndex = 6;
            this.pnlBomton.SizeChanged += new System.EventHandler(this.pnlBomton_SizeChanged);
            // 
            // pnlAddToCart
            // 
            this.pnlAddToCart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlAddToCart.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlAddToCart.Controls.Add(this.lblAddToCart);
            this.pnlAddToCart.Enabled = false;
            this.pnlAddToCart.Location = new System.Drawing.Point(4, 5);
            this.pnlAddToCart.Name = "pnlAddToCart";
            this.pnlAddToCart.Size = new System.Drawing.Size(124, 30);
            this.pnlAddToCart.TabIndex = 2;
            this.pnlAddToCart.Click += new System.EventHandler(this.lblAddToCart_Click);
            // 
            // lblAddToCart
            // 
            this.lblAddToCart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddToCart.Enabled = false;
            this.lblAddToCart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddToCart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblAddToCart.Location = new System.Drawing.Point(29, 6);
            this.lblAddToCart.Name = "lblAddToCart";
            this.lblAddToCart.Size = new System.Drawing.Size(68, 18);
            this.lblAddToCart.TabIndex = 1;
            this.lblAddToCart.Text = "加入购物车";
            this.lblAddToCart.Click += new System.EventHandler(this.lblAddToCart_Click);
            // 
            // pnlPay
            // 
            this.pnlPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlPay.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlPay.Controls.Add(this.lblPay);
            this.pnlPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlPay.Enabled = false;
            this.pnlPay.Location = new System.Drawing.Point(136, 5);
            this.pnlPay.Name = "pnlPay";
            this.pnlPay.Size = new System.Drawing.Size(124, 30);
            this.pnlPay.TabIndex = 3;
            this.pnlPay.Click += new System.EventHandler(this.lblPay_Click);
            // 
            // lblPay
            // 
            this.lblPay.Enabled = false;
            this.lblPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPay.ForeColor = System.Drawing.Color.White;
            this.lblPay.Location = new System.Drawing.Point(39, 6);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(62, 18);
            this.lblPay.TabIndex = 1;
            this.lblPay.Text = "去支付";
            this.lblPay.Click += new System.EventHandler(this.lblPay_Click);
            // 
            // pnlCheckBox
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlCheckBox.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlCheckBox.Controls.Add(this.cbSelectAll);
            this.pnlCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCheckBox.Location = new System.Drawing.Point(0, 0);
            this.pnlCheckBox.Name = "pnlCheckBox";
            this.pnlCheckBox.Size = new System.Drawing.Size(58, 40);
            this.pnlCheckBox.TabIndex = 5;
            this.pnlCheckBox.Visible = false;
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Location = new System.Drawing.Point(7, 10);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(58, 21);
            this.cbSelectAll.TabIndex = 4;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.Click += new System.EventHandler(this.cbSelectAll_Click);
            // 
            // pnlMain
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlMain.Controls.Add(this.tableLayoutPanel1);
            this.pnlMain.Controls.Add(this.pnlButomAddOrBuy);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(338, 427);
            this.pnlMain.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlShow, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPrompt, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(338, 387);
            this.tableLayoutPanel1.TabIndex = 109;
            // 
            // pnlShow
            // 
            this.pnlShow.AutoScroll = true;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlShow.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlShow.Controls.Add(this.pnlFormLoading);
            this.pnlShow.Controls.Add(this.pnlNoData);
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShow.Location = new System.Drawing.Point(3, 3);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Size = new System.Drawing.Size(332, 381);
            this.pnlShow.TabIndex = 109;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.pictureBox1);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(64, 153);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 109;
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
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(11, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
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
            // pnlNoData
            // 
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(68, 130);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 100);
            this.pnlNoData.TabIndex = 108;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Location = new System.Drawing.Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new System.Drawing.Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoEllipsis = true;
            this.lblNoData.Location = new System.Drawing.Point(72, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(71, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有数据!";
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrompt.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrompt.ForeColor = System.Drawing.Color.Red;
            this.lblPrompt.Location = new System.Drawing.Point(3, 387);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(332, 1);
            this.lblPrompt.TabIndex = 110;
            this.lblPrompt.Text = "提示";
            // 
            // CtrlBidForAnnouncement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBidForAnnouncement";
            this.Size = new System.Drawing.Size(338, 427);
            this.Load += new System.EventHandler(this.CtrlBiddingDocumentItem_Load);
            this.pnlButomAddOrBuy.ResumeLayout(false);
            this.pnlBomton.ResumeLayout(false);
            this.pnlAddToCart.ResumeLayout(false);
            this.pnlPay.ResumeLayout(false);
            this.pnlCheckBox.ResumeLayout(false);
            this.pnlCheckBox.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlShow.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlButomAddOrBuy;
        private Comm.Controls.VCL.PanelEx pnlBomton;
        private Comm.Controls.VCL.PanelEx pnlAddToCart;
        private System.Windows.Forms.Label lblAddToCart;
        private Comm.Controls.VCL.PanelEx pnlPay;
        private System.Windows.Forms.Label lblPay;
        private Comm.Controls.VCL.PanelEx pnlCheckBox;
        private System.Windows.Forms.CheckBox cbSelectAll;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Comm.Controls.VCL.PanelEx pnlShow;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoadingText;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox picNoData;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.Label lblPrompt;
    }
}
