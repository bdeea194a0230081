namespace WELRITEC.ProjectManage.UserControls
{
    partial class CtrlPreviewBulletin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBulletinContainer = new Comm.Controls.VCL.PanelEx();
            this.asynchLoading = new AsynchLoading();
            this.lblInfo = new System.Windows.Forms.Label();
            this.asynchLoadBulletinPdf = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlAttachment = new Comm.Controls.VCL.PanelEx();
            this.pnlAttachmentContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.llbTitle = new System.Windows.Forms.LinkLabel();
            this.picReturn = new System.Windows.Forms.PictureBox();
            this.pnlBulletinContainer.SuspendLayout();
            this.pnlAttachment.SuspendLayout();
            this.pnlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBulletinContainer
            // 
            this.pnlBulletinContainer.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBulletinContainer.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBulletinContainer.Controls.Add(this.asynchLoading);
            this.pnlBulletinContainer.Controls.Add(this.lblInfo);
            this.pnlBulletinContainer.Controls.Add(this.asynchLoadBulletinPdf);
            this.pnlBulletinContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBulletinContainer.ForeColor = System.Drawing.Color.Black;
            this.pnlBulletinContainer.Location = new System.Drawing.Point(0, 39);
            this.pnlBulletinContainer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBulletinContainer.Name = "pnlBulletinContainer";
            this.pnlBulletinContainer.Size = new System.Drawing.Size(634, 436);
            this.pnlBulletinContainer.TabIndex = 99;
            // 
            // asynchLoading
            // 
            this.asynchLoading._loadingInfo = "正在加载公告文件...";
            this.asynchLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchLoading.BackColor = System.Drawing.Color.Gray;
            this.asynchLoading.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.asynchLoading.Location = new System.Drawing.Point(173, 185);
            this.asynchLoading.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.asynchLoading.Name = "asynchLoading";
            this.asynchLoading.Size = new System.Drawing.Size(311, 66);
            this.asynchLoading.TabIndex = 148;
            this.asynchLoading.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = System.Drawing.Color.Coral;
            this.lblInfo.Location = new System.Drawing.Point(237, 204);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(159, 28);
            this.lblInfo.TabIndex = 147;
            this.lblInfo.Text = "公告文件不存在";
            this.lblInfo.Visible = false;
            // 
            // asynchLoadBulletinPdf
            // 
            this.asynchLoadBulletinPdf.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchLoadBulletinPdf.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.asynchLoadBulletinPdf.IsShowButton = false;
            this.asynchLoadBulletinPdf.IsShowInCenter = false;
            this.asynchLoadBulletinPdf.ISShowLodding = true;
            this.asynchLoadBulletinPdf.IsShowWindow = true;
            this.asynchLoadBulletinPdf.LoadingInfo = "正在加载公告文件...";
            this.asynchLoadBulletinPdf.Location = new System.Drawing.Point(122, 169);
            this.asynchLoadBulletinPdf.Name = "asynchLoadBulletinPdf";
            this.asynchLoadBulletinPdf.Size = new System.Drawing.Size(391, 98);
            this.asynchLoadBulletinPdf.TabIndex = 18;
            this.asynchLoadBulletinPdf.Visible = false;
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlAttachment.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlAttachment.Controls.Add(this.pnlAttachmentContainer);
            this.pnlAttachment.Controls.Add(this.label2);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachment.ForeColor = System.Drawing.Color.Black;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 475);
            this.pnlAttachment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(634, 59);
            this.pnlAttachment.TabIndex = 98;
            // 
            // pnlAttachmentContainer
            // 
            this.pnlAttachmentContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAttachmentContainer.Location = new System.Drawing.Point(92, 5);
            this.pnlAttachmentContainer.Name = "pnlAttachmentContainer";
            this.pnlAttachmentContainer.Size = new System.Drawing.Size(534, 49);
            this.pnlAttachmentContainer.TabIndex = 50;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(27, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "附件：";
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlHead.Controls.Add(this.llbTitle);
            this.pnlHead.Controls.Add(this.picReturn);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(634, 39);
            this.pnlHead.TabIndex = 100;
            // 
            // llbTitle
            // 
            this.llbTitle.ActiveLinkColor = System.Drawing.Color.Purple;
            this.llbTitle.AutoSize = true;
            this.llbTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.llbTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.llbTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbTitle.LinkColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.llbTitle.Location = new System.Drawing.Point(35, 10);
            this.llbTitle.Name = "llbTitle";
            this.llbTitle.Size = new System.Drawing.Size(93, 19);
            this.llbTitle.TabIndex = 58;
            this.llbTitle.TabStop = true;
            this.llbTitle.Text = "招标公告列表";
            this.llbTitle.Click += new System.EventHandler(this.picReturn_Click);
            // 
            // picReturn
            // 
            this.picReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picReturn.Image = global::WELRITEC.ProjectManage.Properties.Resources.back;
            this.picReturn.Location = new System.Drawing.Point(12, 10);
            this.picReturn.Name = "picReturn";
            this.picReturn.Size = new System.Drawing.Size(19, 19);
            this.picReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picReturn.TabIndex = 57;
            this.picReturn.TabStop = false;
            this.picReturn.Click += new System.EventHandler(this.picReturn_Click);
            // 
            // CtrlPreviewBulletin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBulletinContainer);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.pnlAttachment);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlPreviewBulletin";
            this.Size = new System.Drawing.Size(634, 534);
            this.SizeChanged += new System.EventHandler(this.CtrlPreviewBulletin_SizeChanged);
            this.pnlBulletinContainer.ResumeLayout(false);
            this.pnlBulletinContainer.PerformLayout();
            this.pnlAttachment.ResumeLayout(false);
            this.pnlAttachment.PerformLayout();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlBulletinContainer;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoadBulletinPdf;
        public Comm.Controls.VCL.PanelEx pnlAttachment;
        private System.Windows.Forms.FlowLayoutPanel pnlAttachmentContainer;
        private System.Windows.Forms.Label label2;
        public Comm.Controls.VCL.PanelEx pnlHead;
        private System.Windows.Forms.PictureBox picReturn;
        private System.Windows.Forms.LinkLabel llbTitle;
        private System.Windows.Forms.Label lblInfo;
        private AsynchLoading asynchLoading;
    }
}
