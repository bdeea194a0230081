namespace WELRITEC.BidPrice
{
    partial class FrmPriceHtml
    {
        public System.Windows.Forms.WebBrowser webBrwPrice;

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
            this.webBrwPrice = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrwPrice
            // 
            this.webBrwPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrwPrice.IsWebBrowserContextMenuEnabled = false;
            this.webBrwPrice.Location = new System.Drawing.Point(0, 0);
            this.webBrwPrice.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrwPrice.Name = "webBrwPrice";
            this.webBrwPrice.Size = new System.Drawing.Size(614, 403);
            this.webBrwPrice.TabIndex = 0;
            this.webBrwPrice.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrwPrice_DocumentCompleted);
            // 
            // FrmPriceHtml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(614, 403);
            this.Controls.Add(this.webBrwPrice);
            this.Name = "FrmPriceHtml";
            this.Text = "FrmPriceHtml";
            this.Load += new System.EventHandler(this.FrmPriceHtml_Load);
            this.ResumeLayout(false);
        }
    }
}
