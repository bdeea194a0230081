namespace WELRITEC.BiddingInfo.View.Controls
{
    partial class CtrlContentChangeItem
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
            this.lblGotoChangeBidding = new System.Windows.Forms.Label();
            this.lblChangeTitle = new System.Windows.Forms.Label();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGotoChangeBidding
            // 
            this.lblGotoChangeBidding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGotoChangeBidding.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblGotoChangeBidding.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGotoChangeBidding.ForeColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.lblGotoChangeBidding.Location = new System.Drawing.Point(185, 1);
            this.lblGotoChangeBidding.Name = "lblGotoChangeBidding";
            this.lblGotoChangeBidding.Size = new System.Drawing.Size(56, 26);
            this.lblGotoChangeBidding.TabIndex = 4;
            this.lblGotoChangeBidding.Text = "立即查看";
            this.lblGotoChangeBidding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGotoChangeBidding.Click += new System.EventHandler(this.lblGotoChangeBidding_Click);
            // 
            // lblChangeTitle
            // 
            this.lblChangeTitle.AutoEllipsis = true;
            this.lblChangeTitle.Location = new System.Drawing.Point(1, 7);
            this.lblChangeTitle.Name = "lblChangeTitle";
            this.lblChangeTitle.Size = new System.Drawing.Size(184, 17);
            this.lblChangeTitle.TabIndex = 3;
            this.lblChangeTitle.Text = "【示例照明工程项目】变更公告1";
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.lblChangeTitle);
            this.pnlMain.Controls.Add(this.lblGotoChangeBidding);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 1);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(244, 28);
            this.pnlMain.TabIndex = 5;
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            // 
            // CtrlContentChangeItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlContentChangeItem";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(246, 30);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblGotoChangeBidding;
        private System.Windows.Forms.Label lblChangeTitle;
        private Comm.Controls.VCL.PanelEx pnlMain;
    }
}
