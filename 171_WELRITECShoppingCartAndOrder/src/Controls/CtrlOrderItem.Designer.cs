namespace WELRITEC.ShoppingCartAndOrder.Controls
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblCancelOrder = new System.Windows.Forms.Label();
            this.lblShowDetail = new System.Windows.Forms.Label();
            this.lblAlreadyPay = new System.Windows.Forms.Label();
            this.lblOrderNoAndCreateTime = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlCancelOver = new Comm.Controls.VCL.PanelRound();
            this.lblCancelOver = new Comm.Controls.VCL.LabelRound();
            this.pnlPayOver = new Comm.Controls.VCL.PanelRound();
            this.lblStatus = new Comm.Controls.VCL.LabelRound();
            this.pnlPayNot = new Comm.Controls.VCL.PanelRound();
            this.lblPayNot = new Comm.Controls.VCL.LabelRound();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblAmount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblIsShowGoods = new System.Windows.Forms.Label();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlCancelOver.SuspendLayout();
            this.pnlPayOver.SuspendLayout();
            this.pnlPayNot.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.pnlTop.Controls.Add(this.panelEx1);
            this.pnlTop.Controls.Add(this.panelEx4);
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
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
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
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx3.Controls.Add(this.lblCancelOrder);
            this.panelEx3.Controls.Add(this.lblShowDetail);
            this.panelEx3.Controls.Add(this.lblAlreadyPay);
            this.panelEx3.Location = new System.Drawing.Point(305, 3);
            this.panelEx3.MinimumSize = new System.Drawing.Size(200, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(206, 37);
            this.panelEx3.TabIndex = 0;
            // 
            // lblCancelOrder
            // 
            this.lblCancelOrder.BackColor = System.Drawing.Color.Transparent;
            this.lblCancelOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancelOrder.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCancelOrder.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCancelOrder.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblCancelOrder.Location = new System.Drawing.Point(130, 0);
            this.lblCancelOrder.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblCancelOrder.Name = "lblCancelOrder";
            this.lblCancelOrder.Size = new System.Drawing.Size(65, 37);
            this.lblCancelOrder.TabIndex = 52;
            this.lblCancelOrder.Text = "取消订单";
            this.lblCancelOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancelOrder.Visible = false;
            this.lblCancelOrder.Click += new System.EventHandler(this.lblCancelOrder_Click);
            // 
            // lblShowDetail
            // 
            this.lblShowDetail.BackColor = System.Drawing.Color.Transparent;
            this.lblShowDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowDetail.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblShowDetail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowDetail.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblShowDetail.Location = new System.Drawing.Point(65, 0);
            this.lblShowDetail.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblShowDetail.Name = "lblShowDetail";
            this.lblShowDetail.Size = new System.Drawing.Size(65, 37);
            this.lblShowDetail.TabIndex = 0;
            this.lblShowDetail.Text = "查看详情";
            this.lblShowDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblShowDetail.Click += new System.EventHandler(this.lblShowDetail_Click);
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
            this.lblOrderNoAndCreateTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrderNoAndCreateTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOrderNoAndCreateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(48)))));
            this.lblOrderNoAndCreateTime.Location = new System.Drawing.Point(74, 10);
            this.lblOrderNoAndCreateTime.Name = "lblOrderNoAndCreateTime";
            this.lblOrderNoAndCreateTime.Size = new System.Drawing.Size(159, 20);
            this.lblOrderNoAndCreateTime.TabIndex = 0;
            this.lblOrderNoAndCreateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblOrderNoAndCreateTime, "点击复制");
            this.lblOrderNoAndCreateTime.SizeChanged += new System.EventHandler(this.lblOrderNoAndCreateTime_SizeChanged);
            this.lblOrderNoAndCreateTime.Click += new System.EventHandler(this.lblOrderNoAndCreateTime_Click);
            // 
            // panelEx2
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx2.Controls.Add(this.pnlCancelOver);
            this.panelEx2.Controls.Add(this.pnlPayOver);
            this.panelEx2.Controls.Add(this.pnlPayNot);
            this.panelEx2.Location = new System.Drawing.Point(228, 2);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 9, 0, 9);
            this.panelEx2.Size = new System.Drawing.Size(75, 36);
            this.panelEx2.TabIndex = 0;
            // 
            // pnlCancelOver
            // 
            this.pnlCancelOver.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnlCancelOver.BorderLineWidth = 1;
            this.pnlCancelOver.Controls.Add(this.lblCancelOver);
            this.pnlCancelOver.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCancelOver.Location = new System.Drawing.Point(-105, 9);
            this.pnlCancelOver.Name = "pnlCancelOver";
            this.pnlCancelOver.Radius = 8;
            this.pnlCancelOver.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnlCancelOver.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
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
            this.lblCancelOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCancelOver.Size = new System.Drawing.Size(44, 17);
            this.lblCancelOver.TabIndex = 53;
            this.lblCancelOver.Text = "已取消";
            this.lblCancelOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPayOver
            // 
            this.pnlPayOver.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.pnlPayOver.BorderLineWidth = 1;
            this.pnlPayOver.Controls.Add(this.lblStatus);
            this.pnlPayOver.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPayOver.Location = new System.Drawing.Point(-45, 9);
            this.pnlPayOver.Name = "pnlPayOver";
            this.pnlPayOver.Radius = 8;
            this.pnlPayOver.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.pnlPayOver.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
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
            this.lblStatus.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblStatus.Size = new System.Drawing.Size(44, 17);
            this.lblStatus.TabIndex = 53;
            this.lblStatus.Text = "已支付";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPayNot
            // 
            this.pnlPayNot.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.pnlPayNot.BorderLineWidth = 1;
            this.pnlPayNot.Controls.Add(this.lblPayNot);
            this.pnlPayNot.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPayNot.Location = new System.Drawing.Point(15, 9);
            this.pnlPayNot.Name = "pnlPayNot";
            this.pnlPayNot.Radius = 8;
            this.pnlPayNot.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.pnlPayNot.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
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
            this.lblPayNot.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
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
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle4;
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
            this.lblIsShowGoods.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.down;
            this.lblIsShowGoods.Location = new System.Drawing.Point(162, 10);
            this.lblIsShowGoods.Name = "lblIsShowGoods";
            this.lblIsShowGoods.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblIsShowGoods.Size = new System.Drawing.Size(16, 20);
            this.lblIsShowGoods.TabIndex = 51;
            this.lblIsShowGoods.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIsShowGoods.Click += new System.EventHandler(this.lblIsShowGoods_Click);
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
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle5;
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
            this.pnlCancelOver.ResumeLayout(false);
            this.pnlCancelOver.PerformLayout();
            this.pnlPayOver.ResumeLayout(false);
            this.pnlPayOver.PerformLayout();
            this.pnlPayNot.ResumeLayout(false);
            this.pnlPayNot.PerformLayout();
            this.panelEx4.ResumeLayout(false);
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
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
