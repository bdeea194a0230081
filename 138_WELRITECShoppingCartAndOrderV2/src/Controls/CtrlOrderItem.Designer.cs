namespace WELRITEC.ShoppingCartAndOrderV2.Controls
{
    partial class CtrlOrderItem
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
            Comm.Controls.VCL.TBorderRenderStyle TBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle TBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle TBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle TBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle TBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblShowDetail = new System.Windows.Forms.Label();
            this.lblCancelOrder = new System.Windows.Forms.Label();
            this.lblAlreadyPay = new System.Windows.Forms.Label();
            this.lblOrderNoAndCreateTime = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlPayOver = new Comm.Controls.VCL.PanelRound();
            this.lblStatus = new Comm.Controls.VCL.LabelRound();
            this.pnlCancelOver = new Comm.Controls.VCL.PanelRound();
            this.lblCancelOver = new Comm.Controls.VCL.LabelRound();
            this.pnlPayNot = new Comm.Controls.VCL.PanelRound();
            this.lblPayNot = new Comm.Controls.VCL.LabelRound();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblAmount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblIsShowGoods = new System.Windows.Forms.Label();
            this.picAlreadyLoading = new System.Windows.Forms.PictureBox();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlTop.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlPayOver.SuspendLayout();
            this.pnlCancelOver.SuspendLayout();
            this.pnlPayNot.SuspendLayout();
            this.panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlreadyLoading)).BeginInit();
            this.pnlLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.pnlTop.Controls.Add(this.panelEx1);
            this.pnlTop.Controls.Add(this.panelEx4);
            this.pnlTop.Controls.Add(this.picAlreadyLoading);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(700, 40);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.SizeChanged += new System.EventHandler(this.pnlTop_SizeChanged);
            // 
            // panelEx1
            // 
            TBorderRenderStyle1.LineWidth = 1F;
            TBorderRenderStyle1.ShowBottomLine = false;
            TBorderRenderStyle1.ShowLeftLine = false;
            TBorderRenderStyle1.ShowRightLine = false;
            TBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = TBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.lblOrderNoAndCreateTime);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(519, 40);
            this.panelEx1.TabIndex = 55;
            // 
            // panelEx3
            // 
            this.panelEx3.AutoSize = true;
            TBorderRenderStyle2.LineWidth = 1F;
            TBorderRenderStyle2.ShowBottomLine = false;
            TBorderRenderStyle2.ShowLeftLine = false;
            TBorderRenderStyle2.ShowRightLine = false;
            TBorderRenderStyle2.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = TBorderRenderStyle2;
            this.panelEx3.Controls.Add(this.lblShowDetail);
            this.panelEx3.Controls.Add(this.lblCancelOrder);
            this.panelEx3.Controls.Add(this.lblAlreadyPay);
            this.panelEx3.Location = new System.Drawing.Point(305, 3);
            this.panelEx3.MinimumSize = new System.Drawing.Size(200, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(206, 37);
            this.panelEx3.TabIndex = 0;
            // 
            // lblShowDetail
            // 
            this.lblShowDetail.BackColor = System.Drawing.Color.Transparent;
            this.lblShowDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowDetail.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblShowDetail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowDetail.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblShowDetail.Location = new System.Drawing.Point(130, 0);
            this.lblShowDetail.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblShowDetail.Name = "lblShowDetail";
            this.lblShowDetail.Size = new System.Drawing.Size(65, 37);
            this.lblShowDetail.TabIndex = 0;
            this.lblShowDetail.Text = "查看详情";
            this.lblShowDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblShowDetail.Click += new System.EventHandler(this.lblShowDetail_Click);
            // 
            // lblCancelOrder
            // 
            this.lblCancelOrder.BackColor = System.Drawing.Color.Transparent;
            this.lblCancelOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancelOrder.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCancelOrder.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCancelOrder.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblCancelOrder.Location = new System.Drawing.Point(65, 0);
            this.lblCancelOrder.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblCancelOrder.Name = "lblCancelOrder";
            this.lblCancelOrder.Size = new System.Drawing.Size(65, 37);
            this.lblCancelOrder.TabIndex = 52;
            this.lblCancelOrder.Text = "取消订单";
            this.lblCancelOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancelOrder.Visible = false;
            this.lblCancelOrder.Click += new System.EventHandler(this.lblCancelOrder_Click);
            // 
            // lblAlreadyPay
            // 
            this.lblAlreadyPay.BackColor = System.Drawing.Color.Transparent;
            this.lblAlreadyPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAlreadyPay.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAlreadyPay.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAlreadyPay.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblAlreadyPay.Location = new System.Drawing.Point(0, 0);
            this.lblAlreadyPay.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblAlreadyPay.Name = "lblAlreadyPay";
            this.lblAlreadyPay.Size = new System.Drawing.Size(65, 37);
            this.lblAlreadyPay.TabIndex = 53;
            this.lblAlreadyPay.Text = "我已付款";
            this.lblAlreadyPay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAlreadyPay.Visible = false;
            this.lblAlreadyPay.Click += new System.EventHandler(this.lblAlreadyPay_Click);
            // 
            // lblOrderNoAndCreateTime
            // 
            this.lblOrderNoAndCreateTime.AutoEllipsis = true;
            this.lblOrderNoAndCreateTime.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderNoAndCreateTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOrderNoAndCreateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(48)))));
            this.lblOrderNoAndCreateTime.Location = new System.Drawing.Point(74, 10);
            this.lblOrderNoAndCreateTime.Name = "lblOrderNoAndCreateTime";
            this.lblOrderNoAndCreateTime.Size = new System.Drawing.Size(159, 20);
            this.lblOrderNoAndCreateTime.TabIndex = 0;
            this.lblOrderNoAndCreateTime.Text = "订单号（订单生成时间）";
            this.lblOrderNoAndCreateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOrderNoAndCreateTime.SizeChanged += new System.EventHandler(this.lblOrderNoAndCreateTime_SizeChanged);
            // 
            // panelEx2
            // 
            TBorderRenderStyle3.LineWidth = 1F;
            TBorderRenderStyle3.ShowBottomLine = false;
            TBorderRenderStyle3.ShowLeftLine = false;
            TBorderRenderStyle3.ShowRightLine = false;
            TBorderRenderStyle3.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = TBorderRenderStyle3;
            this.panelEx2.Controls.Add(this.pnlPayOver);
            this.panelEx2.Controls.Add(this.pnlCancelOver);
            this.panelEx2.Controls.Add(this.pnlPayNot);
            this.panelEx2.Location = new System.Drawing.Point(239, 2);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(61, 36);
            this.panelEx2.TabIndex = 0;
            // 
            // pnlPayOver
            // 
            this.pnlPayOver.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.pnlPayOver.BorderLineWidth = 1;
            this.pnlPayOver.Controls.Add(this.lblStatus);
            this.pnlPayOver.Location = new System.Drawing.Point(0, 9);
            this.pnlPayOver.Name = "pnlPayOver";
            this.pnlPayOver.Radius = 8;
            this.pnlPayOver.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.pnlPayOver.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Ratio;
            this.pnlPayOver.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlPayOver.Size = new System.Drawing.Size(60, 18);
            this.pnlPayOver.TabIndex = 0;
            this.pnlPayOver.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.lblStatus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(8, 1);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Ratio;
            this.lblStatus.Size = new System.Drawing.Size(44, 17);
            this.lblStatus.TabIndex = 53;
            this.lblStatus.Text = "已支付";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCancelOver
            // 
            this.pnlCancelOver.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnlCancelOver.BorderLineWidth = 1;
            this.pnlCancelOver.Controls.Add(this.lblCancelOver);
            this.pnlCancelOver.Location = new System.Drawing.Point(0, 9);
            this.pnlCancelOver.Name = "pnlCancelOver";
            this.pnlCancelOver.Radius = 8;
            this.pnlCancelOver.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnlCancelOver.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Ratio;
            this.pnlCancelOver.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlCancelOver.Size = new System.Drawing.Size(60, 18);
            this.pnlCancelOver.TabIndex = 0;
            this.pnlCancelOver.Visible = false;
            // 
            // lblCancelOver
            // 
            this.lblCancelOver.AutoSize = true;
            this.lblCancelOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblCancelOver.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblCancelOver.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCancelOver.ForeColor = System.Drawing.Color.White;
            this.lblCancelOver.Location = new System.Drawing.Point(8, 1);
            this.lblCancelOver.Name = "lblCancelOver";
            this.lblCancelOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Ratio;
            this.lblCancelOver.Size = new System.Drawing.Size(44, 17);
            this.lblCancelOver.TabIndex = 53;
            this.lblCancelOver.Text = "已取消";
            this.lblCancelOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPayNot
            // 
            this.pnlPayNot.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.pnlPayNot.BorderLineWidth = 1;
            this.pnlPayNot.Controls.Add(this.lblPayNot);
            this.pnlPayNot.Location = new System.Drawing.Point(0, 9);
            this.pnlPayNot.Name = "pnlPayNot";
            this.pnlPayNot.Radius = 8;
            this.pnlPayNot.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.pnlPayNot.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Ratio;
            this.pnlPayNot.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlPayNot.Size = new System.Drawing.Size(60, 18);
            this.pnlPayNot.TabIndex = 0;
            this.pnlPayNot.Visible = false;
            // 
            // lblPayNot
            // 
            this.lblPayNot.AutoSize = true;
            this.lblPayNot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblPayNot.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblPayNot.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayNot.ForeColor = System.Drawing.Color.White;
            this.lblPayNot.Location = new System.Drawing.Point(8, 1);
            this.lblPayNot.Name = "lblPayNot";
            this.lblPayNot.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Ratio;
            this.lblPayNot.Size = new System.Drawing.Size(44, 17);
            this.lblPayNot.TabIndex = 53;
            this.lblPayNot.Text = "未支付";
            this.lblPayNot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(48)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "订单号：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx4
            // 
            this.panelEx4.AutoSize = true;
            TBorderRenderStyle4.LineWidth = 1F;
            TBorderRenderStyle4.ShowBottomLine = false;
            TBorderRenderStyle4.ShowLeftLine = false;
            TBorderRenderStyle4.ShowRightLine = false;
            TBorderRenderStyle4.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = TBorderRenderStyle4;
            this.panelEx4.Controls.Add(this.lblAmount);
            this.panelEx4.Controls.Add(this.label5);
            this.panelEx4.Controls.Add(this.lblIsShowGoods);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx4.Location = new System.Drawing.Point(519, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(181, 40);
            this.panelEx4.TabIndex = 0;
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmount.AutoEllipsis = true;
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAmount.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblAmount.Location = new System.Drawing.Point(52, 10);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(109, 19);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.Text = "￥9999.200元";
            this.lblAmount.SizeChanged += new System.EventHandler(this.lblAmount_SizeChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(48)))));
            this.label5.Location = new System.Drawing.Point(-1, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "总金额：";
            // 
            // lblIsShowGoods
            // 
            this.lblIsShowGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIsShowGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIsShowGoods.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIsShowGoods.Image = global::WELRITEC.ShoppingCartAndOrderV2.Properties.Resources.down;
            this.lblIsShowGoods.Location = new System.Drawing.Point(162, 10);
            this.lblIsShowGoods.Name = "lblIsShowGoods";
            this.lblIsShowGoods.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblIsShowGoods.Size = new System.Drawing.Size(16, 20);
            this.lblIsShowGoods.TabIndex = 51;
            this.lblIsShowGoods.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIsShowGoods.Click += new System.EventHandler(this.lblIsShowGoods_Click);
            // 
            // picAlreadyLoading
            // 
            this.picAlreadyLoading.Image = global::WELRITEC.ShoppingCartAndOrderV2.Properties.Resources.loading;
            this.picAlreadyLoading.Location = new System.Drawing.Point(0, 0);
            this.picAlreadyLoading.Name = "picAlreadyLoading";
            this.picAlreadyLoading.Size = new System.Drawing.Size(30, 30);
            this.picAlreadyLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAlreadyLoading.TabIndex = 54;
            this.picAlreadyLoading.TabStop = false;
            this.picAlreadyLoading.Visible = false;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlLoading.BackColor = System.Drawing.Color.DimGray;
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(148, 50);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(380, 100);
            this.pnlLoading.TabIndex = 163;
            this.pnlLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(3, 41);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(374, 20);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "正在取消订单...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            TBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            TBorderRenderStyle5.LineWidth = 1F;
            TBorderRenderStyle5.ShowBottomLine = false;
            TBorderRenderStyle5.ShowLeftLine = false;
            TBorderRenderStyle5.ShowRightLine = false;
            TBorderRenderStyle5.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = TBorderRenderStyle5;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pnlMain.Size = new System.Drawing.Size(700, 129);
            this.pnlMain.TabIndex = 164;
            // 
            // CtrlOrderItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlOrderItem";
            this.Size = new System.Drawing.Size(700, 169);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlPayOver.ResumeLayout(false);
            this.pnlPayOver.PerformLayout();
            this.pnlCancelOver.ResumeLayout(false);
            this.pnlCancelOver.PerformLayout();
            this.pnlPayNot.ResumeLayout(false);
            this.pnlPayNot.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAlreadyLoading)).EndInit();
            this.pnlLoading.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblOrderNoAndCreateTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblShowDetail;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblIsShowGoods;
        private System.Windows.Forms.Label lblCancelOrder;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Label lblLoading;
        private Comm.Controls.VCL.LabelRound lblStatus;
        private Comm.Controls.VCL.PanelRound pnlPayOver;
        private Comm.Controls.VCL.PanelRound pnlCancelOver;
        private Comm.Controls.VCL.LabelRound lblCancelOver;
        private Comm.Controls.VCL.PanelRound pnlPayNot;
        private Comm.Controls.VCL.LabelRound lblPayNot;
        public Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.Label lblAlreadyPay;
        private System.Windows.Forms.PictureBox picAlreadyLoading;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx4;
    }
}
