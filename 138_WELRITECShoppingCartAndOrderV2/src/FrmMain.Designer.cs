namespace WELRITEC.ShoppingCartAndOrderV2
{
    partial class FrmMain
    {
        /// <summary>
        /// 设计器变量。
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.panleOrder = new Comm.Controls.VCL.PanelEx();
            this.pnlEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblOrder = new System.Windows.Forms.Label();
            this.pnlShoppingCar = new Comm.Controls.VCL.PanelEx();
            this.pnlEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblShoppingCar = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlShopping = new System.Windows.Forms.Panel();
            this.pnlOrder = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.treeRendererCategory = new ObjectListViewEx.TreeRendererEx();
            this.imgListCategory = new System.Windows.Forms.ImageList(this.components);
            this.pnlLeft.SuspendLayout();
            this.panleOrder.SuspendLayout();
            this.pnlShoppingCar.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.panleOrder);
            this.pnlLeft.Controls.Add(this.pnlShoppingCar);
            this.pnlLeft.Controls.Add(this.panel1);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlLeft.Size = new System.Drawing.Size(270, 868);
            this.pnlLeft.TabIndex = 2;
            // 
            // panleOrder
            // 
            this.panleOrder.BackColor = System.Drawing.Color.White;
            tborderrenderstyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tborderrenderstyle6.LineWidth = 1F;
            tborderrenderstyle6.ShowLeftLine = false;
            tborderrenderstyle6.ShowRightLine = false;
            tborderrenderstyle6.ShowTopLine = false;
            this.panleOrder.BorderRenderStyle = tborderrenderstyle6;
            this.panleOrder.Controls.Add(this.pnlEx1);
            this.panleOrder.Controls.Add(this.lblOrder);
            this.panleOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panleOrder.ForeColor = System.Drawing.Color.Black;
            this.panleOrder.Location = new System.Drawing.Point(0, 41);
            this.panleOrder.Margin = new System.Windows.Forms.Padding(0);
            this.panleOrder.Name = "panleOrder";
            this.panleOrder.Size = new System.Drawing.Size(269, 40);
            this.panleOrder.TabIndex = 171;
            // 
            // pnlEx1
            // 
            this.pnlEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            tborderrenderstyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tborderrenderstyle1.LineWidth = 1F;
            tborderrenderstyle1.ShowBottomLine = false;
            tborderrenderstyle1.ShowLeftLine = false;
            tborderrenderstyle1.ShowRightLine = false;
            tborderrenderstyle1.ShowTopLine = false;
            this.pnlEx1.BorderRenderStyle = tborderrenderstyle1;
            this.pnlEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEx1.ForeColor = System.Drawing.Color.Black;
            this.pnlEx1.Location = new System.Drawing.Point(0, 0);
            this.pnlEx1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEx1.Name = "pnlEx1";
            this.pnlEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlEx1.Size = new System.Drawing.Size(4, 40);
            this.pnlEx1.TabIndex = 172;
            this.pnlEx1.Visible = false;
            // 
            // lblOrder
            // 
            this.lblOrder.BackColor = System.Drawing.Color.White;
            this.lblOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOrder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblOrder.Image = global::WELRITEC.ShoppingCartAndOrderV2.Properties.Resources.orderG;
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
            tborderrenderstyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tborderrenderstyle2.LineWidth = 1F;
            tborderrenderstyle2.ShowLeftLine = false;
            tborderrenderstyle2.ShowRightLine = false;
            tborderrenderstyle2.ShowTopLine = false;
            this.pnlShoppingCar.BorderRenderStyle = tborderrenderstyle2;
            this.pnlShoppingCar.Controls.Add(this.pnlEx2);
            this.pnlShoppingCar.Controls.Add(this.lblShoppingCar);
            this.pnlShoppingCar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlShoppingCar.ForeColor = System.Drawing.Color.Black;
            this.pnlShoppingCar.Location = new System.Drawing.Point(0, 1);
            this.pnlShoppingCar.Margin = new System.Windows.Forms.Padding(0);
            this.pnlShoppingCar.Name = "pnlShoppingCar";
            this.pnlShoppingCar.Size = new System.Drawing.Size(269, 40);
            this.pnlShoppingCar.TabIndex = 170;
            // 
            // pnlEx2
            // 
            this.pnlEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            tborderrenderstyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tborderrenderstyle3.LineWidth = 1F;
            tborderrenderstyle3.ShowBottomLine = false;
            tborderrenderstyle3.ShowLeftLine = false;
            tborderrenderstyle3.ShowRightLine = false;
            tborderrenderstyle3.ShowTopLine = false;
            this.pnlEx2.BorderRenderStyle = tborderrenderstyle3;
            this.pnlEx2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEx2.ForeColor = System.Drawing.Color.Black;
            this.pnlEx2.Location = new System.Drawing.Point(0, 0);
            this.pnlEx2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEx2.Name = "pnlEx2";
            this.pnlEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlEx2.Size = new System.Drawing.Size(4, 40);
            this.pnlEx2.TabIndex = 173;
            this.pnlEx2.Visible = false;
            // 
            // lblShoppingCar
            // 
            this.lblShoppingCar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lblShoppingCar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShoppingCar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShoppingCar.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShoppingCar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblShoppingCar.Image = global::WELRITEC.ShoppingCartAndOrderV2.Properties.Resources.shoppingCarG;
            this.lblShoppingCar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShoppingCar.Location = new System.Drawing.Point(0, 0);
            this.lblShoppingCar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShoppingCar.Name = "lblShoppingCar";
            this.lblShoppingCar.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.lblShoppingCar.Size = new System.Drawing.Size(269, 40);
            this.lblShoppingCar.TabIndex = 2;
            this.lblShoppingCar.Text = "      我的购物车";
            this.lblShoppingCar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShoppingCar.Click += new System.EventHandler(this.lblShoppingCar_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(269, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 867);
            this.panel1.TabIndex = 2;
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
            this.treeRendererCategory.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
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
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ClientSize = new System.Drawing.Size(1200, 900);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "FrmMain";
            this.Radius = 1;
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 订单中心";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.DoubleClick += new System.EventHandler(this.FrmMain_DoubleClick);
            this.pnlLeft.ResumeLayout(false);
            this.panleOrder.ResumeLayout(false);
            this.pnlShoppingCar.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlShopping;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.Label lblShoppingCar;
        private System.Windows.Forms.Panel pnlOrder;
        private System.Windows.Forms.Panel pnlMain;

        private ObjectListViewEx.TreeRendererEx treeRendererCategory;
        private System.Windows.Forms.ImageList imgListCategory;
        private Comm.Controls.VCL.PanelEx pnlShoppingCar;
        private Comm.Controls.VCL.PanelEx panleOrder;
        private Comm.Controls.VCL.PanelEx pnlEx1;
        private Comm.Controls.VCL.PanelEx pnlEx2;
        private System.Windows.Forms.Panel panel1;


    }
}
