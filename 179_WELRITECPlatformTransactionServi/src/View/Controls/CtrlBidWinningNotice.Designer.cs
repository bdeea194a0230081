namespace WELRITEC.PlatformTransactionServiceFee.View.Controls
{
    partial class CtrlBidWinningNotice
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBidWinningNotice));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.exportSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlBidWinningNotice = new System.Windows.Forms.Panel();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlShow = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlAttachments = new Comm.Controls.VCL.PanelEx();
            this.flpAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAttachmentsMore = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentMore = new System.Windows.Forms.Label();
            this.pnlAttachmentTitle = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentTitle = new System.Windows.Forms.Label();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.lblExport = new System.Windows.Forms.Label();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlTimeItem = new Comm.Controls.VCL.PanelEx();
            this.tlpCountdownTime = new System.Windows.Forms.TableLayoutPanel();
            this.ttBidInfoName = new System.Windows.Forms.ToolTip(this.components);
            this.cmsAttachmentstMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlBidWinningNotice.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlShow.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentsMore.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.SuspendLayout();
            // 
            // exportSaveFileDialog
            // 
            this.exportSaveFileDialog.CheckPathExists = false;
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
            this.pnlMain.Controls.Add(this.pnlBidWinningNotice);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1014, 730);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlBidWinningNotice
            // 
            this.pnlBidWinningNotice.Controls.Add(this.pnlContent);
            this.pnlBidWinningNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidWinningNotice.Location = new System.Drawing.Point(0, 40);
            this.pnlBidWinningNotice.Name = "pnlBidWinningNotice";
            this.pnlBidWinningNotice.Size = new System.Drawing.Size(1014, 690);
            this.pnlBidWinningNotice.TabIndex = 3;
            // 
            // pnlContent
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlContent.Controls.Add(this.pnlShow);
            this.pnlContent.Controls.Add(this.pnlAttachments);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.pnlContent.Size = new System.Drawing.Size(1014, 690);
            this.pnlContent.TabIndex = 2;
            // 
            // pnlShow
            // 
            this.pnlShow.AutoScroll = true;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlShow.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlShow.Controls.Add(this.pnlLoading);
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShow.Location = new System.Drawing.Point(0, 0);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlShow.Size = new System.Drawing.Size(1013, 654);
            this.pnlShow.TabIndex = 3;
            // 
            // pnlLoading
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(406, 277);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(200, 100);
            this.pnlLoading.TabIndex = 1;
            this.pnlLoading.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.White;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(14, 36);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.TabIndex = 77;
            this.picLoading.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(52, 44);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(125, 17);
            this.lblLoading.TabIndex = 1;
            this.lblLoading.Text = "文件下载中，请稍后...";
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlAttachments.Controls.Add(this.flpAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentsMore);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Location = new System.Drawing.Point(0, 654);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(1013, 36);
            this.pnlAttachments.TabIndex = 2;
            this.pnlAttachments.Visible = false;
            // 
            // flpAttachments
            // 
            this.flpAttachments.BackColor = System.Drawing.Color.White;
            this.flpAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAttachments.Location = new System.Drawing.Point(100, 0);
            this.flpAttachments.Name = "flpAttachments";
            this.flpAttachments.Size = new System.Drawing.Size(859, 36);
            this.flpAttachments.TabIndex = 5;
            this.flpAttachments.WrapContents = false;
            // 
            // pnlAttachmentsMore
            // 
            this.pnlAttachmentsMore.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlAttachmentsMore.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAttachmentsMore.Controls.Add(this.lblAttachmentMore);
            this.pnlAttachmentsMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAttachmentsMore.Location = new System.Drawing.Point(959, 0);
            this.pnlAttachmentsMore.Name = "pnlAttachmentsMore";
            this.pnlAttachmentsMore.Size = new System.Drawing.Size(54, 36);
            this.pnlAttachmentsMore.TabIndex = 3;
            this.pnlAttachmentsMore.Visible = false;
            // 
            // lblAttachmentMore
            // 
            this.lblAttachmentMore.AutoSize = true;
            this.lblAttachmentMore.Location = new System.Drawing.Point(19, 10);
            this.lblAttachmentMore.Name = "lblAttachmentMore";
            this.lblAttachmentMore.Size = new System.Drawing.Size(17, 17);
            this.lblAttachmentMore.TabIndex = 0;
            this.lblAttachmentMore.Text = "...";
            // 
            // pnlAttachmentTitle
            // 
            this.pnlAttachmentTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlAttachmentTitle.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlAttachmentTitle.Controls.Add(this.lblAttachmentTitle);
            this.pnlAttachmentTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAttachmentTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new System.Drawing.Size(100, 36);
            this.pnlAttachmentTitle.TabIndex = 2;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachmentTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblAttachmentTitle.Image = global::WELRITEC.PlatformTransactionServiceFee.Properties.Resources.Attachment;
            this.lblAttachmentTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttachmentTitle.Location = new System.Drawing.Point(6, 10);
            this.lblAttachmentTitle.Name = "lblAttachmentTitle";
            this.lblAttachmentTitle.Size = new System.Drawing.Size(89, 17);
            this.lblAttachmentTitle.TabIndex = 0;
            this.lblAttachmentTitle.Text = "附件(10个):";
            this.lblAttachmentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlTop.Controls.Add(this.lblExport);
            this.pnlTop.Controls.Add(this.picBack);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1014, 40);
            this.pnlTop.TabIndex = 1;
            // 
            // lblExport
            // 
            this.lblExport.AutoEllipsis = true;
            this.lblExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExport.Enabled = false;
            this.lblExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblExport.Image = global::WELRITEC.PlatformTransactionServiceFee.Properties.Resources.export;
            this.lblExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExport.Location = new System.Drawing.Point(145, 13);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(54, 17);
            this.lblExport.TabIndex = 17;
            this.lblExport.Text = "导出";
            this.lblExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExport.Click += new System.EventHandler(this.lblExport_Click);
            // 
            // picBack
            // 
            this.picBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBack.Image = global::WELRITEC.PlatformTransactionServiceFee.Properties.Resources.backsecond;
            this.picBack.Location = new System.Drawing.Point(2, 8);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(24, 24);
            this.picBack.TabIndex = 2;
            this.picBack.TabStop = false;
            this.picBack.Click += new System.EventHandler(this.picBack_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(32, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(107, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "中标通知书查看";
            // 
            // pnlTimeItem
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlTimeItem.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlTimeItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimeItem.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTimeItem.Location = new System.Drawing.Point(0, 40);
            this.pnlTimeItem.Name = "pnlTimeItem";
            this.pnlTimeItem.Size = new System.Drawing.Size(340, 300);
            this.pnlTimeItem.TabIndex = 3;
            // 
            // tlpCountdownTime
            // 
            this.tlpCountdownTime.ColumnCount = 1;
            this.tlpCountdownTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCountdownTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCountdownTime.Location = new System.Drawing.Point(0, 0);
            this.tlpCountdownTime.Name = "tlpCountdownTime";
            this.tlpCountdownTime.RowCount = 4;
            this.tlpCountdownTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpCountdownTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpCountdownTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpCountdownTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpCountdownTime.Size = new System.Drawing.Size(340, 300);
            this.tlpCountdownTime.TabIndex = 1;
            // 
            // cmsAttachmentstMore
            // 
            this.cmsAttachmentstMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsAttachmentstMore.Name = "cmsBiddingListMore";
            this.cmsAttachmentstMore.Size = new System.Drawing.Size(61, 4);
            // 
            // CtrlBidWinningNotice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlBidWinningNotice";
            this.Size = new System.Drawing.Size(1014, 730);
            this.Load += new System.EventHandler(this.CtrlBidWinningNotice_Load);
            this.SizeChanged += new System.EventHandler(this.CtrlBidWinningNotice_SizeChanged);
            this.pnlMain.ResumeLayout(false);
            this.pnlBidWinningNotice.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlShow.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentsMore.ResumeLayout(false);
            this.pnlAttachmentsMore.PerformLayout();
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlContent;
        private Comm.Controls.VCL.PanelEx pnlShow;
        private Comm.Controls.VCL.PanelEx pnlAttachments;
        private Comm.Controls.VCL.PanelEx pnlTop;
        private System.Windows.Forms.PictureBox picBack;
        private System.Windows.Forms.Label lblTitle;
        private Comm.Controls.VCL.PanelEx pnlAttachmentTitle;
        private System.Windows.Forms.Label lblAttachmentTitle;
        private System.Windows.Forms.TableLayoutPanel tlpCountdownTime;
        private Comm.Controls.VCL.PanelEx pnlAttachmentsMore;
        private System.Windows.Forms.Label lblAttachmentMore;
        private System.Windows.Forms.FlowLayoutPanel flpAttachments;
        private Comm.Controls.VCL.PanelEx pnlLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.SaveFileDialog exportSaveFileDialog;
        private System.Windows.Forms.Panel pnlBidWinningNotice;
        private Comm.Controls.VCL.PanelEx pnlTimeItem;
        private System.Windows.Forms.ToolTip ttBidInfoName;
        private System.Windows.Forms.Label lblExport;
        private System.Windows.Forms.ContextMenuStrip cmsAttachmentstMore;
    }
}
