namespace WELRITEC.InventInfo.View.Controls
{
    partial class CtrlBiddingDocumentItem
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.cbSelect = new System.Windows.Forms.CheckBox();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlAddOver = new Comm.Controls.VCL.PanelEx();
            this.lblPayState = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlLeft.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlAddOver.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlLeft.Controls.Add(this.cbSelect);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(1, 1);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(31, 53);
            this.pnlLeft.TabIndex = 0;
            this.pnlLeft.Visible = false;
            // 
            // cbSelect
            // 
            this.cbSelect.AutoSize = true;
            this.cbSelect.Location = new System.Drawing.Point(8, 22);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new System.Drawing.Size(15, 14);
            this.cbSelect.TabIndex = 0;
            this.cbSelect.UseVisualStyleBackColor = true;
            this.cbSelect.Click += new System.EventHandler(this.cbSelect_Click);
            // 
            // pnlMain
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Controls.Add(this.lblPrice);
            this.pnlMain.Controls.Add(this.lblName);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(165, 53);
            this.pnlMain.TabIndex = 0;
            // 
            // lblPrice
            // 
            this.lblPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblPrice.Location = new System.Drawing.Point(101, 16);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(61, 20);
            this.lblPrice.TabIndex = 1;
            this.lblPrice.Text = "￥300元";
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.AutoEllipsis = true;
            this.lblName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(6, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(89, 34);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "第一标段文件";
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // pnlAddOver
            // 
            this.pnlAddOver.AutoSize = true;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlAddOver.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlAddOver.Controls.Add(this.lblPayState);
            this.pnlAddOver.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAddOver.Location = new System.Drawing.Point(197, 1);
            this.pnlAddOver.Name = "pnlAddOver";
            this.pnlAddOver.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.pnlAddOver.Size = new System.Drawing.Size(80, 53);
            this.pnlAddOver.TabIndex = 1;
            this.pnlAddOver.Visible = false;
            // 
            // lblPayState
            // 
            this.lblPayState.AutoSize = true;
            this.lblPayState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPayState.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayState.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
            this.lblPayState.Location = new System.Drawing.Point(0, 20);
            this.lblPayState.Name = "lblPayState";
            this.lblPayState.Size = new System.Drawing.Size(80, 17);
            this.lblPayState.TabIndex = 2;
            this.lblPayState.Text = "已加入购物车";
            this.lblPayState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx2
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.Controls.Add(this.pnlMain);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(32, 1);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(165, 53);
            this.panelEx2.TabIndex = 2;
            // 
            // CtrlBiddingDocumentItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.pnlAddOver);
            this.Controls.Add(this.pnlLeft);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBiddingDocumentItem";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(278, 55);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlAddOver.ResumeLayout(false);
            this.pnlAddOver.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Comm.Controls.VCL.PanelEx pnlLeft;
        private Comm.Controls.VCL.PanelEx pnlMain;
        public System.Windows.Forms.CheckBox cbSelect;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblName;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label lblPayState;
        private Comm.Controls.VCL.PanelEx pnlAddOver;
    }
}
