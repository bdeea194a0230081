namespace WELRITEC.ShoppingCartAndOrder
{
    partial class FrmMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlWinServiceFee = new Comm.Controls.VCL.PanelEx();
            this.pnlLeftWinFee = new Comm.Controls.VCL.PanelEx();
            this.lblWinServiceFee = new System.Windows.Forms.Label();
            this.pnlPlatformServiceCharge = new Comm.Controls.VCL.PanelEx();
            this.pnlLeftPlatformServiceCharge = new Comm.Controls.VCL.PanelEx();
            this.lblPlatformServiceCharge = new System.Windows.Forms.Label();
            this.pnlBidServiceFee = new Comm.Controls.VCL.PanelEx();
            this.pnlLeftFree = new Comm.Controls.VCL.PanelEx();
            this.lblBidServiceFee = new System.Windows.Forms.Label();
            this.pnlBidDocFee = new Comm.Controls.VCL.PanelEx();
            this.pnlLeftBidFree = new Comm.Controls.VCL.PanelEx();
            this.lblBidDocFee = new System.Windows.Forms.Label();
            this.panleOrder = new Comm.Controls.VCL.PanelEx();
            this.pnlLeftOrder = new Comm.Controls.VCL.PanelEx();
            this.lblOrder = new System.Windows.Forms.Label();
            this.pnlShoppingCar = new Comm.Controls.VCL.PanelEx();
            this.pnlLeftShoppingCart = new Comm.Controls.VCL.PanelEx();
            this.lblShoppingCar = new System.Windows.Forms.Label();
            this.pnlMyShoppingCart = new System.Windows.Forms.Panel();
            this.pnlShopping = new System.Windows.Forms.Panel();
            this.pnlOrder = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.treeRendererCategory = new ObjectListViewEx.TreeRendererEx();
            this.imgListCategory = new System.Windows.Forms.ImageList(this.components);
            this.pnlShowFill = new System.Windows.Forms.Panel();
            this.pnlLeft.SuspendLayout();
            this.pnlWinServiceFee.SuspendLayout();
            this.pnlPlatformServiceCharge.SuspendLayout();
            this.pnlBidServiceFee.SuspendLayout();
            this.pnlBidDocFee.SuspendLayout();
            this.panleOrder.SuspendLayout();
            this.pnlShoppingCar.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlWinServiceFee);
            this.pnlLeft.Controls.Add(this.pnlPlatformServiceCharge);
            this.pnlLeft.Controls.Add(this.pnlBidServiceFee);
            this.pnlLeft.Controls.Add(this.pnlBidDocFee);
            this.pnlLeft.Controls.Add(this.panleOrder);
            this.pnlLeft.Controls.Add(this.pnlShoppingCar);
            this.pnlLeft.Controls.Add(this.pnlMyShoppingCart);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlLeft.Size = new System.Drawing.Size(270, 868);
            this.pnlLeft.TabIndex = 2;
            // 
            // pnlWinServiceFee
            // 
            this.pnlWinServiceFee.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlWinServiceFee.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlWinServiceFee.Controls.Add(this.pnlLeftWinFee);
            this.pnlWinServiceFee.Controls.Add(this.lblWinServiceFee);
            this.pnlWinServiceFee.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWinServiceFee.ForeColor = System.Drawing.Color.Black;
            this.pnlWinServiceFee.Location = new System.Drawing.Point(0, 201);
            this.pnlWinServiceFee.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWinServiceFee.Name = "pnlWinServiceFee";
            this.pnlWinServiceFee.Size = new System.Drawing.Size(269, 40);
            this.pnlWinServiceFee.TabIndex = 175;
            this.pnlWinServiceFee.Visible = false;
            // 
            // pnlLeftWinFee
            // 
            this.pnlLeftWinFee.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlLeftWinFee.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlLeftWinFee.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftWinFee.ForeColor = System.Drawing.Color.Black;
            this.pnlLeftWinFee.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftWinFee.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftWinFee.Name = "pnlLeftWinFee";
            this.pnlLeftWinFee.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlLeftWinFee.Size = new System.Drawing.Size(4, 40);
            this.pnlLeftWinFee.TabIndex = 172;
            this.pnlLeftWinFee.Visible = false;
            // 
            // lblWinServiceFee
            // 
            this.lblWinServiceFee.BackColor = System.Drawing.Color.White;
            this.lblWinServiceFee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWinServiceFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWinServiceFee.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWinServiceFee.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblWinServiceFee.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.BidServiceFee;
            this.lblWinServiceFee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWinServiceFee.Location = new System.Drawing.Point(0, 0);
            this.lblWinServiceFee.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWinServiceFee.Name = "lblWinServiceFee";
            this.lblWinServiceFee.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.lblWinServiceFee.Size = new System.Drawing.Size(269, 40);
            this.lblWinServiceFee.TabIndex = 3;
            this.lblWinServiceFee.Text = "      中标服务费";
            this.lblWinServiceFee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWinServiceFee.Click += new System.EventHandler(this.lblWinServiceFee_Click);
            // 
            // pnlPlatformServiceCharge
            // 
            this.pnlPlatformServiceCharge.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlPlatformServiceCharge.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlPlatformServiceCharge.Controls.Add(this.pnlLeftPlatformServiceCharge);
            this.pnlPlatformServiceCharge.Controls.Add(this.lblPlatformServiceCharge);
            this.pnlPlatformServiceCharge.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPlatformServiceCharge.ForeColor = System.Drawing.Color.Black;
            this.pnlPlatformServiceCharge.Location = new System.Drawing.Point(0, 161);
            this.pnlPlatformServiceCharge.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPlatformServiceCharge.Name = "pnlPlatformServiceCharge";
            this.pnlPlatformServiceCharge.Size = new System.Drawing.Size(269, 40);
            this.pnlPlatformServiceCharge.TabIndex = 174;
            // 
            // pnlLeftPlatformServiceCharge
            // 
            this.pnlLeftPlatformServiceCharge.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlLeftPlatformServiceCharge.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlLeftPlatformServiceCharge.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftPlatformServiceCharge.ForeColor = System.Drawing.Color.Black;
            this.pnlLeftPlatformServiceCharge.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftPlatformServiceCharge.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftPlatformServiceCharge.Name = "pnlLeftPlatformServiceCharge";
            this.pnlLeftPlatformServiceCharge.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlLeftPlatformServiceCharge.Size = new System.Drawing.Size(4, 40);
            this.pnlLeftPlatformServiceCharge.TabIndex = 172;
            this.pnlLeftPlatformServiceCharge.Visible = false;
            // 
            // lblPlatformServiceCharge
            // 
            this.lblPlatformServiceCharge.BackColor = System.Drawing.Color.White;
            this.lblPlatformServiceCharge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPlatformServiceCharge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPlatformServiceCharge.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPlatformServiceCharge.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPlatformServiceCharge.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.BidServiceFee;
            this.lblPlatformServiceCharge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPlatformServiceCharge.Location = new System.Drawing.Point(0, 0);
            this.lblPlatformServiceCharge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPlatformServiceCharge.Name = "lblPlatformServiceCharge";
            this.lblPlatformServiceCharge.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.lblPlatformServiceCharge.Size = new System.Drawing.Size(269, 40);
            this.lblPlatformServiceCharge.TabIndex = 3;
            this.lblPlatformServiceCharge.Text = "      平台服务费";
            this.lblPlatformServiceCharge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPlatformServiceCharge.Click += new System.EventHandler(this.lblPlatformServiceCharge_Click);
            // 
            // pnlBidServiceFee
            // 
            this.pnlBidServiceFee.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlBidServiceFee.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlBidServiceFee.Controls.Add(this.pnlLeftFree);
            this.pnlBidServiceFee.Controls.Add(this.lblBidServiceFee);
            this.pnlBidServiceFee.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidServiceFee.ForeColor = System.Drawing.Color.Black;
            this.pnlBidServiceFee.Location = new System.Drawing.Point(0, 121);
            this.pnlBidServiceFee.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBidServiceFee.Name = "pnlBidServiceFee";
            this.pnlBidServiceFee.Size = new System.Drawing.Size(269, 40);
            this.pnlBidServiceFee.TabIndex = 173;
            // 
            // pnlLeftFree
            // 
            this.pnlLeftFree.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlLeftFree.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlLeftFree.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftFree.ForeColor = System.Drawing.Color.Black;
            this.pnlLeftFree.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftFree.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftFree.Name = "pnlLeftFree";
            this.pnlLeftFree.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlLeftFree.Size = new System.Drawing.Size(4, 40);
            this.pnlLeftFree.TabIndex = 172;
            this.pnlLeftFree.Visible = false;
            // 
            // lblBidServiceFee
            // 
            this.lblBidServiceFee.BackColor = System.Drawing.Color.White;
            this.lblBidServiceFee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBidServiceFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBidServiceFee.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidServiceFee.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBidServiceFee.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.BidServiceFee;
            this.lblBidServiceFee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBidServiceFee.Location = new System.Drawing.Point(0, 0);
            this.lblBidServiceFee.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBidServiceFee.Name = "lblBidServiceFee";
            this.lblBidServiceFee.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.lblBidServiceFee.Size = new System.Drawing.Size(269, 40);
            this.lblBidServiceFee.TabIndex = 3;
            this.lblBidServiceFee.Text = "      投标服务费";
            this.lblBidServiceFee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBidServiceFee.Click += new System.EventHandler(this.lblBidServiceFee_Click);
            // 
            // pnlBidDocFee
            // 
            this.pnlBidDocFee.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlBidDocFee.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlBidDocFee.Controls.Add(this.pnlLeftBidFree);
            this.pnlBidDocFee.Controls.Add(this.lblBidDocFee);
            this.pnlBidDocFee.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidDocFee.ForeColor = System.Drawing.Color.Black;
            this.pnlBidDocFee.Location = new System.Drawing.Point(0, 81);
            this.pnlBidDocFee.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBidDocFee.Name = "pnlBidDocFee";
            this.pnlBidDocFee.Size = new System.Drawing.Size(269, 40);
            this.pnlBidDocFee.TabIndex = 172;
            // 
            // pnlLeftBidFree
            // 
            this.pnlLeftBidFree.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlLeftBidFree.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlLeftBidFree.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftBidFree.ForeColor = System.Drawing.Color.Black;
            this.pnlLeftBidFree.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftBidFree.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftBidFree.Name = "pnlLeftBidFree";
            this.pnlLeftBidFree.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlLeftBidFree.Size = new System.Drawing.Size(4, 40);
            this.pnlLeftBidFree.TabIndex = 172;
            this.pnlLeftBidFree.Visible = false;
            // 
            // lblBidDocFee
            // 
            this.lblBidDocFee.BackColor = System.Drawing.Color.White;
            this.lblBidDocFee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBidDocFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBidDocFee.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidDocFee.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBidDocFee.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.BidDocFee;
            this.lblBidDocFee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBidDocFee.Location = new System.Drawing.Point(0, 0);
            this.lblBidDocFee.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBidDocFee.Name = "lblBidDocFee";
            this.lblBidDocFee.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.lblBidDocFee.Size = new System.Drawing.Size(269, 40);
            this.lblBidDocFee.TabIndex = 3;
            this.lblBidDocFee.Text = "      标书费";
            this.lblBidDocFee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBidDocFee.Click += new System.EventHandler(this.lblBidDocFee_Click);
            // 
            // panleOrder
            // 
            this.panleOrder.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panleOrder.BorderRenderStyle = tBorderRenderStyle9;
            this.panleOrder.Controls.Add(this.pnlLeftOrder);
            this.panleOrder.Controls.Add(this.lblOrder);
            this.panleOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panleOrder.ForeColor = System.Drawing.Color.Black;
            this.panleOrder.Location = new System.Drawing.Point(0, 41);
            this.panleOrder.Margin = new System.Windows.Forms.Padding(0);
            this.panleOrder.Name = "panleOrder";
            this.panleOrder.Size = new System.Drawing.Size(269, 40);
            this.panleOrder.TabIndex = 171;
            // 
            // pnlLeftOrder
            // 
            this.pnlLeftOrder.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlLeftOrder.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlLeftOrder.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftOrder.ForeColor = System.Drawing.Color.Black;
            this.pnlLeftOrder.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftOrder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftOrder.Name = "pnlLeftOrder";
            this.pnlLeftOrder.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlLeftOrder.Size = new System.Drawing.Size(4, 40);
            this.pnlLeftOrder.TabIndex = 172;
            this.pnlLeftOrder.Visible = false;
            // 
            // lblOrder
            // 
            this.lblOrder.BackColor = System.Drawing.Color.White;
            this.lblOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOrder.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblOrder.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.orderG;
            this.lblOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOrder.Location = new System.Drawing.Point(0, 0);
            this.lblOrder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.lblOrder.Size = new System.Drawing.Size(269, 40);
            this.lblOrder.TabIndex = 3;
            this.lblOrder.Text = "       订单中心    ";
            this.lblOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOrder.Click += new System.EventHandler(this.lblOrder_Click);
            // 
            // pnlShoppingCar
            // 
            this.pnlShoppingCar.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlShoppingCar.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlShoppingCar.Controls.Add(this.pnlLeftShoppingCart);
            this.pnlShoppingCar.Controls.Add(this.lblShoppingCar);
            this.pnlShoppingCar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlShoppingCar.ForeColor = System.Drawing.Color.Black;
            this.pnlShoppingCar.Location = new System.Drawing.Point(0, 1);
            this.pnlShoppingCar.Margin = new System.Windows.Forms.Padding(0);
            this.pnlShoppingCar.Name = "pnlShoppingCar";
            this.pnlShoppingCar.Size = new System.Drawing.Size(269, 40);
            this.pnlShoppingCar.TabIndex = 170;
            // 
            // pnlLeftShoppingCart
            // 
            this.pnlLeftShoppingCart.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlLeftShoppingCart.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlLeftShoppingCart.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftShoppingCart.ForeColor = System.Drawing.Color.Black;
            this.pnlLeftShoppingCart.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftShoppingCart.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftShoppingCart.Name = "pnlLeftShoppingCart";
            this.pnlLeftShoppingCart.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlLeftShoppingCart.Size = new System.Drawing.Size(4, 40);
            this.pnlLeftShoppingCart.TabIndex = 173;
            this.pnlLeftShoppingCart.Visible = false;
            // 
            // lblShoppingCar
            // 
            this.lblShoppingCar.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblShoppingCar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShoppingCar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShoppingCar.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShoppingCar.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblShoppingCar.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.shoppingCarG;
            this.lblShoppingCar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShoppingCar.Location = new System.Drawing.Point(0, 0);
            this.lblShoppingCar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShoppingCar.Name = "lblShoppingCar";
            this.lblShoppingCar.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.lblShoppingCar.Size = new System.Drawing.Size(269, 40);
            this.lblShoppingCar.TabIndex = 2;
            this.lblShoppingCar.Text = "       我的购物车";
            this.lblShoppingCar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShoppingCar.Click += new System.EventHandler(this.lblShoppingCar_Click);
            // 
            // pnlMyShoppingCart
            // 
            this.pnlMyShoppingCart.BackColor = System.Drawing.Color.LightGray;
            this.pnlMyShoppingCart.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMyShoppingCart.Location = new System.Drawing.Point(269, 1);
            this.pnlMyShoppingCart.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMyShoppingCart.Name = "pnlMyShoppingCart";
            this.pnlMyShoppingCart.Size = new System.Drawing.Size(1, 867);
            this.pnlMyShoppingCart.TabIndex = 2;
            // 
            // pnlShopping
            // 
            this.pnlShopping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShopping.Location = new System.Drawing.Point(270, 0);
            this.pnlShopping.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlShopping.Name = "pnlShopping";
            this.pnlShopping.Size = new System.Drawing.Size(928, 868);
            this.pnlShopping.TabIndex = 3;
            // 
            // pnlOrder
            // 
            this.pnlOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrder.Location = new System.Drawing.Point(270, 0);
            this.pnlOrder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlOrder.Name = "pnlOrder";
            this.pnlOrder.Size = new System.Drawing.Size(928, 868);
            this.pnlOrder.TabIndex = 4;
            this.pnlOrder.SizeChanged += new System.EventHandler(this.pnlOrder_SizeChanged);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlShopping);
            this.pnlMain.Controls.Add(this.pnlOrder);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 30);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1198, 868);
            this.pnlMain.TabIndex = 4;
            // 
            // treeRendererCategory
            // 
            this.treeRendererCategory.FillTwoBackColor = true;
            this.treeRendererCategory.IsShowGlyphs = false;
            this.treeRendererCategory.IsShowLines = false;
            this.treeRendererCategory.LittleRectangleBackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.treeRendererCategory.LittleRectangleWidth = 5;
            this.treeRendererCategory.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererCategory.UseTriangles = false;
            // 
            // imgListCategory
            // 
            this.imgListCategory.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListCategory.ImageStream")));
            this.imgListCategory.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListCategory.Images.SetKeyName(0, "Finish.png");
            this.imgListCategory.Images.SetKeyName(1, "Online.png");
            this.imgListCategory.Images.SetKeyName(2, "OnProcess.png");
            this.imgListCategory.Images.SetKeyName(3, "Recent.png");
            this.imgListCategory.Images.SetKeyName(4, "Today.png");
            this.imgListCategory.Images.SetKeyName(5, "UserBuild.png");
            // 
            // pnlShowFill
            // 
            this.pnlShowFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowFill.Location = new System.Drawing.Point(1, 30);
            this.pnlShowFill.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlShowFill.Name = "pnlShowFill";
            this.pnlShowFill.Size = new System.Drawing.Size(1198, 868);
            this.pnlShowFill.TabIndex = 6;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ClientSize = new System.Drawing.Size(1200, 900);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlShowFill);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "FrmMain";
            this.Radius = 1;
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 订单中心";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.DoubleClick += new System.EventHandler(this.FrmMain_DoubleClick);
            this.pnlLeft.ResumeLayout(false);
            this.pnlWinServiceFee.ResumeLayout(false);
            this.pnlPlatformServiceCharge.ResumeLayout(false);
            this.pnlBidServiceFee.ResumeLayout(false);
            this.pnlBidDocFee.ResumeLayout(false);
            this.panleOrder.ResumeLayout(false);
            this.pnlShoppingCar.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlShopping;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.Label lblShoppingCar;
        private System.Windows.Forms.Panel pnlOrder;
        private System.Windows.Forms.Panel pnlMain;
        private ObjectListViewEx.TreeRendererEx treeRendererCategory;
        private System.Windows.Forms.ImageList imgListCategory;
        private Comm.Controls.VCL.PanelEx panleOrder;
        private Comm.Controls.VCL.PanelEx pnlShoppingCar;
        private Comm.Controls.VCL.PanelEx pnlLeftOrder;
        private Comm.Controls.VCL.PanelEx pnlLeftShoppingCart;
        private System.Windows.Forms.Panel pnlMyShoppingCart;
        private Comm.Controls.VCL.PanelEx pnlBidServiceFee;
        private Comm.Controls.VCL.PanelEx pnlLeftFree;
        private System.Windows.Forms.Label lblBidServiceFee;
        private Comm.Controls.VCL.PanelEx pnlBidDocFee;
        private Comm.Controls.VCL.PanelEx pnlLeftBidFree;
        private System.Windows.Forms.Label lblBidDocFee;
        private System.Windows.Forms.Panel pnlShowFill;
        private Comm.Controls.VCL.PanelEx pnlPlatformServiceCharge;
        private Comm.Controls.VCL.PanelEx pnlLeftPlatformServiceCharge;
        private System.Windows.Forms.Label lblPlatformServiceCharge;
        private Comm.Controls.VCL.PanelEx pnlWinServiceFee;
        private Comm.Controls.VCL.PanelEx pnlLeftWinFee;
        private System.Windows.Forms.Label lblWinServiceFee;
    }
}
