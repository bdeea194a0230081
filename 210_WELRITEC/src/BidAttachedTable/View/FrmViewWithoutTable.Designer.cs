namespace WELRITEC.BidAttachedTable.View
{
    partial class FrmViewWithoutTable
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
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlPDF = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panelCanNotOpen = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labImp = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.panelCanNotOpen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPDF
            // 
            this.pnlPDF.BackColor = System.Drawing.Color.White;
            borderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            borderRenderStyle1.LineWidth = 0F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.pnlPDF.BorderRenderStyle = borderRenderStyle1;
            this.pnlPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPDF.ForeColor = System.Drawing.Color.White;
            this.pnlPDF.Location = new System.Drawing.Point(0, 0);
            this.pnlPDF.Name = "pnlPDF";
            this.pnlPDF.Padding = new System.Windows.Forms.Padding(3);
            this.pnlPDF.Size = new System.Drawing.Size(898, 548);
            this.pnlPDF.TabIndex = 6;
            this.pnlPDF.Visible = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panelCanNotOpen);
            this.pnlMain.Controls.Add(this.pnlPDF);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(898, 548);
            this.pnlMain.TabIndex = 7;
            // 
            // panelCanNotOpen
            // 
            this.panelCanNotOpen.Controls.Add(this.label1);
            this.panelCanNotOpen.Controls.Add(this.labImp);
            this.panelCanNotOpen.Controls.Add(this.picImage);
            this.panelCanNotOpen.Location = new System.Drawing.Point(330, 191);
            this.panelCanNotOpen.Name = "panelCanNotOpen";
            this.panelCanNotOpen.Size = new System.Drawing.Size(239, 166);
            this.panelCanNotOpen.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.DarkOrange;
            this.label1.Location = new System.Drawing.Point(1, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "还没有导入文件，点击";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labImp
            // 
            this.labImp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labImp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labImp.ForeColor = System.Drawing.Color.FromArgb(52, 133, 249);
            this.labImp.Location = new System.Drawing.Point(153, 133);
            this.labImp.Name = "labImp";
            this.labImp.Size = new System.Drawing.Size(65, 27);
            this.labImp.TabIndex = 1;
            this.labImp.Text = "导入文件";
            this.labImp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labImp.Click += new System.EventHandler(this.labImp_Click);
            // 
            // picImage
            // 
            this.picImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage.Image = global::WELRITEC.BidAttachedTable.Properties.Resources.BidAttached_Empy;
            this.picImage.Location = new System.Drawing.Point(44, 4);
            this.picImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(152, 125);
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            // 
            // FrmViewWithoutTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 548);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmViewWithoutTable";
            this.Text = "FrmViewWithoutTable";
            this.Load += new System.EventHandler(this.FrmViewWithoutTable_Load);
            this.SizeChanged += new System.EventHandler(this.FrmViewWithoutTable_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.FrmViewWithoutTable_VisibleChanged);
            this.pnlMain.ResumeLayout(false);
            this.panelCanNotOpen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx pnlPDF;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panelCanNotOpen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labImp;
        private System.Windows.Forms.PictureBox picImage;
    }
}
