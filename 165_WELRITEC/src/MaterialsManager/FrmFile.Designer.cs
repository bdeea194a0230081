namespace WELRITEC.MaterialsManager
{
    partial class FrmFile
    {
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelEx pnlMainNew;
        private Comm.Controls.VCL.PanelEx pnlPDF;
        private System.Windows.Forms.ImageList imgListIcon;


        private System.Windows.Forms.ImageList imgListOption;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoaderCreateFile;
        private System.Windows.Forms.Label lblPdfTip;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFile));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imgListIcon = new System.Windows.Forms.ImageList(this.components);
            this.pnlMainNew = new Comm.Controls.VCL.PanelEx();
            this.pnlPDF = new Comm.Controls.VCL.PanelEx();
            this.asynchLoaderCreateFile = new Comm.Controls.Asynchronous.AsynchLoader();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.imgListOption = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlMainNew.SuspendLayout();
            this.pnlPDF.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgListIcon
            // 
            this.imgListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIcon.ImageStream")));
            this.imgListIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListIcon.Images.SetKeyName(0, "bill");
            this.imgListIcon.Images.SetKeyName(1, "check");
            this.imgListIcon.Images.SetKeyName(2, "attachment");
            this.imgListIcon.Images.SetKeyName(3, "attachmentWhite");
            this.imgListIcon.Images.SetKeyName(4, "checkWhite");
            // 
            // pnlMainNew
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlMainNew.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMainNew.Controls.Add(this.pnlPDF);
            this.pnlMainNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainNew.Location = new System.Drawing.Point(1, 30);
            this.pnlMainNew.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMainNew.Name = "pnlMainNew";
            this.pnlMainNew.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlMainNew.Size = new System.Drawing.Size(1049, 764);
            this.pnlMainNew.TabIndex = 24;
            // 
            // pnlPDF
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlPDF.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlPDF.Controls.Add(this.asynchLoaderCreateFile);
            this.pnlPDF.Controls.Add(this.lblPdfTip);
            this.pnlPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPDF.Location = new System.Drawing.Point(0, 1);
            this.pnlPDF.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPDF.Name = "pnlPDF";
            this.pnlPDF.Padding = new System.Windows.Forms.Padding(1, 0, 1, 2);
            this.pnlPDF.Size = new System.Drawing.Size(1049, 763);
            this.pnlPDF.TabIndex = 42;
            this.pnlPDF.SizeChanged += new System.EventHandler(this.pnlPDF_SizeChanged);
            // 
            // asynchLoaderCreateFile
            // 
            this.asynchLoaderCreateFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchLoaderCreateFile.IsShowButton = false;
            this.asynchLoaderCreateFile.IsShowInCenter = true;
            this.asynchLoaderCreateFile.ISShowLodding = true;
            this.asynchLoaderCreateFile.IsShowWindow = true;
            this.asynchLoaderCreateFile.LoadingInfo = "正在生成相关文件...";
            this.asynchLoaderCreateFile.Location = new System.Drawing.Point(278, 287);
            this.asynchLoaderCreateFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.asynchLoaderCreateFile.Name = "asynchLoaderCreateFile";
            this.asynchLoaderCreateFile.Size = new System.Drawing.Size(450, 85);
            this.asynchLoaderCreateFile.TabIndex = 37;
            this.asynchLoaderCreateFile.Visible = false;
            // 
            // lblPdfTip
            // 
            this.lblPdfTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblPdfTip.AutoSize = true;
            this.lblPdfTip.BackColor = System.Drawing.Color.Transparent;
            this.lblPdfTip.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPdfTip.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblPdfTip.Location = new System.Drawing.Point(394, 360);
            this.lblPdfTip.Name = "lblPdfTip";
            this.lblPdfTip.Size = new System.Drawing.Size(220, 28);
            this.lblPdfTip.TabIndex = 38;
            this.lblPdfTip.Text = "请安装PDF签章控件！";
            this.lblPdfTip.Visible = false;
            // 
            // imgListOption
            // 
            this.imgListOption.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListOption.ImageStream")));
            this.imgListOption.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListOption.Images.SetKeyName(0, "plusGray");
            this.imgListOption.Images.SetKeyName(1, "plusWhite");
            this.imgListOption.Images.SetKeyName(2, "remove");
            // 
            // FrmFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1051, 796);
            this.Controls.Add(this.pnlMainNew);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看文件";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFile_FormClosing);
            this.Load += new System.EventHandler(this.FrmFile_Load);
            this.pnlMainNew.ResumeLayout(false);
            this.pnlPDF.ResumeLayout(false);
            this.pnlPDF.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
