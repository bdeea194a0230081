namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    partial class CtrlEditBulletin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlEditBulletin));
            this.pnlAttachment = new Comm.Controls.VCL.PanelEx();
            this.pnlAttachmentContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.lblImportAttachment = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pnlBulletinContainer = new Comm.Controls.VCL.PanelEx();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.asynchLoadBulletinPdf = new Comm.Controls.Asynchronous.AsynchLoader();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlAttachment.SuspendLayout();
            this.pnlHead.SuspendLayout();
            this.pnlBulletinContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlAttachment.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlAttachment.Controls.Add(this.pnlAttachmentContainer);
            this.pnlAttachment.Controls.Add(this.lblImportAttachment);
            this.pnlAttachment.Controls.Add(this.label2);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachment.ForeColor = System.Drawing.Color.Black;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 457);
            this.pnlAttachment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(657, 59);
            this.pnlAttachment.TabIndex = 49;
            // 
            // pnlAttachmentContainer
            // 
            this.pnlAttachmentContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAttachmentContainer.Location = new System.Drawing.Point(143, 5);
            this.pnlAttachmentContainer.Name = "pnlAttachmentContainer";
            this.pnlAttachmentContainer.Size = new System.Drawing.Size(506, 49);
            this.pnlAttachmentContainer.TabIndex = 50;
            // 
            // lblImportAttachment
            // 
            this.lblImportAttachment.AutoSize = true;
            this.lblImportAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.lblImportAttachment.Location = new System.Drawing.Point(91, 8);
            this.lblImportAttachment.Name = "lblImportAttachment";
            this.lblImportAttachment.Size = new System.Drawing.Size(37, 20);
            this.lblImportAttachment.TabIndex = 1;
            this.lblImportAttachment.Text = "上传";
            this.lblImportAttachment.Click += new System.EventHandler(this.lblImportAttachment_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "公告附件";
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlHead.Controls.Add(this.linkLabel1);
            this.pnlHead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(657, 38);
            this.pnlHead.TabIndex = 96;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.Blue;
            this.linkLabel1.Location = new System.Drawing.Point(556, 9);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(93, 20);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "切换公告模板";
            // 
            // pnlBulletinContainer
            // 
            this.pnlBulletinContainer.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlBulletinContainer.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlBulletinContainer.Controls.Add(this.lblPdfTip);
            this.pnlBulletinContainer.Controls.Add(this.asynchLoadBulletinPdf);
            this.pnlBulletinContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBulletinContainer.ForeColor = System.Drawing.Color.Black;
            this.pnlBulletinContainer.Location = new System.Drawing.Point(0, 38);
            this.pnlBulletinContainer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBulletinContainer.Name = "pnlBulletinContainer";
            this.pnlBulletinContainer.Size = new System.Drawing.Size(657, 419);
            this.pnlBulletinContainer.TabIndex = 97;
            // 
            // lblPdfTip
            // 
            this.lblPdfTip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPdfTip.AutoSize = true;
            this.lblPdfTip.BackColor = System.Drawing.Color.Transparent;
            this.lblPdfTip.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPdfTip.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblPdfTip.Location = new System.Drawing.Point(218, 195);
            this.lblPdfTip.Name = "lblPdfTip";
            this.lblPdfTip.Size = new System.Drawing.Size(220, 28);
            this.lblPdfTip.TabIndex = 39;
            this.lblPdfTip.Text = "请安装PDF签章控件！";
            this.lblPdfTip.Visible = false;
            // 
            // asynchLoadBulletinPdf
            // 
            this.asynchLoadBulletinPdf.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchLoadBulletinPdf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchLoadBulletinPdf.IsShowButton = false;
            this.asynchLoadBulletinPdf.IsShowInCenter = false;
            this.asynchLoadBulletinPdf.ISShowLodding = true;
            this.asynchLoadBulletinPdf.IsShowWindow = true;
            this.asynchLoadBulletinPdf.LoadingInfo = "正在加载公告文件...";
            this.asynchLoadBulletinPdf.Location = new System.Drawing.Point(133, 160);
            this.asynchLoadBulletinPdf.Name = "asynchLoadBulletinPdf";
            this.asynchLoadBulletinPdf.Size = new System.Drawing.Size(391, 98);
            this.asynchLoadBulletinPdf.TabIndex = 18;
            this.asynchLoadBulletinPdf.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(312, 242);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 143;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // CtrlEditBulletin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlBulletinContainer);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.pnlAttachment);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlEditBulletin";
            this.Size = new System.Drawing.Size(657, 516);
            this.Load += new System.EventHandler(this.CtrlBulletinPreview_Load);
            this.SizeChanged += new System.EventHandler(this.CtrlEditBulletin_SizeChanged);
            this.pnlAttachment.ResumeLayout(false);
            this.pnlAttachment.PerformLayout();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlBulletinContainer.ResumeLayout(false);
            this.pnlBulletinContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        public Comm.Controls.VCL.PanelEx pnlAttachment;
        private System.Windows.Forms.Label lblImportAttachment;
        private System.Windows.Forms.Label label2;
        public Comm.Controls.VCL.PanelEx pnlHead;
        public Comm.Controls.VCL.PanelEx pnlBulletinContainer;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoadBulletinPdf;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.FlowLayoutPanel pnlAttachmentContainer;
        private System.Windows.Forms.Label lblPdfTip;
        private System.Windows.Forms.PictureBox picLoading;
    }
}
