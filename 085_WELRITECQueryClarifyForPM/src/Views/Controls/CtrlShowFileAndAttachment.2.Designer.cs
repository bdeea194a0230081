namespace WELRITEC.QueryClarifyForPM.Views.Controls
{
    partial class CtrlShowFileAndAttachment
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlShowFileAndAttachment));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBackground = new Comm.Controls.VCL.PanelEx();
            this.pnlOper = new Comm.Controls.VCL.PanelEx();
            this.lblExport = new System.Windows.Forms.Label();
            this.pnlShowMain = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.pnlAttachments = new Comm.Controls.VCL.PanelEx();
            this.flpAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAttachmentTitle = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentTitle = new System.Windows.Forms.Label();
            this.pnlBackground.SuspendLayout();
            this.pnlOper.SuspendLayout();
            this.pnlShowMain.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBackground.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackground.Controls.Add(this.pnlOper);
            this.pnlBackground.Controls.Add(this.pnlShowMain);
            this.pnlBackground.Controls.Add(this.pnlAttachments);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1050, 688);
            this.pnlBackground.TabIndex = 6;
            // 
            // pnlOper
            // 
            this.pnlOper.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.pnlOper.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlOper.Controls.Add(this.lblExport);
            this.pnlOper.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOper.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlOper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlOper.Location = new System.Drawing.Point(0, 0);
            this.pnlOper.Name = "pnlOper";
            this.pnlOper.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlOper.Size = new System.Drawing.Size(1050, 40);
            this.pnlOper.TabIndex = 106;
            // 
            // lblExport
            // 
            this.lblExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblExport.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.export;
            this.lblExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExport.Location = new System.Drawing.Point(3, 13);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(50, 17);
            this.lblExport.TabIndex = 9;
            this.lblExport.Text = "导出";
            this.lblExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExport.Click += new System.EventHandler(this.lblExport_Click);
            // 
            // pnlShowMain
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlShowMain.Controls.Add(this.pnlFormLoading);
            this.pnlShowMain.Controls.Add(this.pnlLoading);
            this.pnlShowMain.Controls.Add(this.pnlNoData);
            this.pnlShowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowMain.Location = new System.Drawing.Point(0, 0);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Size = new System.Drawing.Size(1050, 648);
            this.pnlShowMain.TabIndex = 105;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Controls.Add(this.pictureBox3);
            this.pnlFormLoading.Controls.Add(this.lblLoading);
            this.pnlFormLoading.Location = new System.Drawing.Point(423, 300);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.RoundDownLeftAndRightUp;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 109;
            this.pnlFormLoading.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(105, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 25;
            this.label3.Text = "重新加载";
            this.label3.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.loading;
            this.pictureBox3.Location = new System.Drawing.Point(11, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoEllipsis = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(49, 15);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(153, 20);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "加载数据中...";
            // 
            // pnlLoading
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.label1);
            this.pnlLoading.Location = new System.Drawing.Point(425, 274);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(200, 100);
            this.pnlLoading.TabIndex = 110;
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
            this.picLoading.TabIndex = 78;
            this.picLoading.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "文件下载中，请稍后...";
            // 
            // pnlNoData
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(425, 274);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 100);
            this.pnlNoData.TabIndex = 102;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.NoData;
            this.picNoData.Location = new System.Drawing.Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new System.Drawing.Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoEllipsis = true;
            this.lblNoData.Location = new System.Drawing.Point(72, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(71, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有数据!";
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAttachments.Controls.Add(this.flpAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlAttachments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlAttachments.Location = new System.Drawing.Point(0, 648);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlAttachments.Size = new System.Drawing.Size(1050, 40);
            this.pnlAttachments.TabIndex = 3;
            this.pnlAttachments.Visible = false;
            // 
            // flpAttachments
            // 
            this.flpAttachments.AutoScroll = true;
            this.flpAttachments.BackColor = System.Drawing.Color.White;
            this.flpAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAttachments.Location = new System.Drawing.Point(100, 1);
            this.flpAttachments.Name = "flpAttachments";
            this.flpAttachments.Size = new System.Drawing.Size(950, 39);
            this.flpAttachments.TabIndex = 5;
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
            this.pnlAttachmentTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlAttachmentTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlAttachmentTitle.Location = new System.Drawing.Point(0, 1);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new System.Drawing.Size(100, 39);
            this.pnlAttachmentTitle.TabIndex = 2;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachmentTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblAttachmentTitle.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.Attachment;
            this.lblAttachmentTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttachmentTitle.Location = new System.Drawing.Point(10, 11);
            this.lblAttachmentTitle.Name = "lblAttachmentTitle";
            this.lblAttachmentTitle.Size = new System.Drawing.Size(80, 17);
            this.lblAttachmentTitle.TabIndex = 9;
            this.lblAttachmentTitle.Text = "附件(9个):";
            this.lblAttachmentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CtrlShowFileAndAttachment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlShowFileAndAttachment";
            this.Size = new System.Drawing.Size(1050, 688);
            this.Load += new System.EventHandler(this.CtrlShowFileAndAttachment_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlOper.ResumeLayout(false);
            this.pnlShowMain.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlBackground;
        private Comm.Controls.VCL.PanelEx pnlShowMain;
        private System.Windows.Forms.FlowLayoutPanel flpAttachments;
        private Comm.Controls.VCL.PanelEx pnlAttachmentTitle;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox picNoData;
        private System.Windows.Forms.Label lblNoData;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLoading;
        public Comm.Controls.VCL.PanelEx pnlAttachments;
        private System.Windows.Forms.Label lblAttachmentTitle;
        private Comm.Controls.VCL.PanelEx pnlLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label label1;
        public Comm.Controls.VCL.PanelEx pnlOper;
        private System.Windows.Forms.Label lblExport;
    }
}
