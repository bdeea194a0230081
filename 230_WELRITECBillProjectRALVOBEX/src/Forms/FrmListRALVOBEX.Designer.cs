namespace WELRITEC.BillProject.RALVOBEX.Forms
{
    partial class FrmListRALVOBEX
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

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBidEvalTitle = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlBidEvalTitle
            // 
            this.pnlBidEvalTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBidEvalTitle.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBidEvalTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBidEvalTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidEvalTitle.Location = new System.Drawing.Point(1, 652);
            this.pnlBidEvalTitle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pnlBidEvalTitle.Name = "pnlBidEvalTitle";
            this.pnlBidEvalTitle.Size = new System.Drawing.Size(278, 38);
            this.pnlBidEvalTitle.TabIndex = 40;
            this.pnlBidEvalTitle.Visible = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(991, 687);
            this.pnlMain.TabIndex = 48;
            // 
            // FrmListRALVOBEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(991, 687);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmListRALVOBEX";
            this.Text = "FrmListRALVOBEX";
            this.ResumeLayout(false);
        }

        private ObjectListViewEx.OLVColumn treeColumnAttributes;
        private ObjectListViewEx.OLVColumn olvFileSize;
        private ObjectListViewEx.OLVColumn treeColumnName;
        private ObjectListViewEx.TreeListView tlvBidFiles;
        private Comm.Controls.VCL.PanelEx pnlBidEvalTitle;
        private System.Windows.Forms.Panel pnlMain;
    }
}
