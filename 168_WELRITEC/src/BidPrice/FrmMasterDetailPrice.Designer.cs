namespace WELRITEC.BidPrice
{
    partial class FrmMasterDetailPrice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMasterDetailPrice));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnl_Navigation = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip_ListName = new System.Windows.Forms.ToolTip(this.components);
            this.navigationRendererEX1 = new BrightIdeasSoftware.Rendering.NavigationRendererEX();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.White;
            this.pnlMain.Location = new System.Drawing.Point(169, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(3);
            this.pnlMain.Size = new System.Drawing.Size(886, 651);
            this.pnlMain.TabIndex = 5;
            this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMain_Paint);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.pnl_Navigation);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(169, 651);
            this.panel3.TabIndex = 22;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_Navigation_Paint);
            // 
            // pnl_Navigation
            // 
            this.pnl_Navigation.AutoScroll = true;
            this.pnl_Navigation.BackColor = System.Drawing.Color.White;
            this.pnl_Navigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Navigation.Location = new System.Drawing.Point(0, 0);
            this.pnl_Navigation.Name = "pnl_Navigation";
            this.pnl_Navigation.Size = new System.Drawing.Size(169, 651);
            this.pnl_Navigation.TabIndex = 35;
            this.pnl_Navigation.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_Navigation_Paint);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "total");
            this.imageList1.Images.SetKeyName(1, "sub");
            // 
            // navigationRendererEX1
            // 
            this.navigationRendererEX1.BothSidesSpac = 15;
            this.navigationRendererEX1.CellHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.navigationRendererEX1.ImageToTopSpace = 15;
            this.navigationRendererEX1.Interspace = 2;
            this.navigationRendererEX1.Isrounded = true;
            this.navigationRendererEX1.Offset = new System.Drawing.Size(3, 0);
            this.navigationRendererEX1.Radius = 20;
            // 
            // FrmMasterDetailPrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1055, 651);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmMasterDetailPrice";
            this.Text = "FrmMulPrice";
            this.Load += new System.EventHandler(this.FrmMasterDetailPrice_Load);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ImageList imageList1;
        private BrightIdeasSoftware.Rendering.NavigationRendererEX navigationRendererEX1;
        private System.Windows.Forms.ToolTip toolTip_ListName;
        private System.Windows.Forms.Panel pnl_Navigation;
    }
}
