namespace WELRITEC.BidResponseV2.View
{
    partial class FrmNoBidTip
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNoBidTip));
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.wBNoBidTip = new System.Windows.Forms.WebBrowser();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.wBNoBidTip);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 30);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1142, 577);
            this.panelEx1.TabIndex = 0;
            // 
            // wBNoBidTip
            // 
            this.wBNoBidTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wBNoBidTip.Location = new System.Drawing.Point(0, 0);
            this.wBNoBidTip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wBNoBidTip.MinimumSize = new System.Drawing.Size(23, 28);
            this.wBNoBidTip.Name = "wBNoBidTip";
            this.wBNoBidTip.Size = new System.Drawing.Size(1142, 577);
            this.wBNoBidTip.TabIndex = 1;
            this.wBNoBidTip.Url = new System.Uri("", System.UriKind.Relative);
            this.wBNoBidTip.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbsOnlineService_DocumentCompleted);
            // 
            // FrmNoBidTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1144, 609);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmNoBidTip";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.Text = "FrmNoBidTip";
            this.Load += new System.EventHandler(this.FrmNoBidTip_Load);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.WebBrowser wBNoBidTip;
    }
}
