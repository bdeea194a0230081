namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    partial class CtrlSubmitRebiddingBulletin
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
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.btnBack = new WELRITEC.ProjectManage.UserControls.CtrlRoundLabel();
            this.btnSubmit = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlAttachment = new Comm.Controls.VCL.PanelEx();
            this.pnlAttachmentsContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblUploadAttachment = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.pnlAttachment.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Location = new System.Drawing.Point(1, 1);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(655, 388);
            this.pnlContent.TabIndex = 97;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Controls.Add(this.picLoading);
            this.pnlMain.Controls.Add(this.pnlContent);
            this.pnlMain.Controls.Add(this.pnlAttachment);
            this.pnlMain.Controls.Add(this.pnlTail);
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.Black;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMain.Size = new System.Drawing.Size(657, 501);
            this.pnlMain.TabIndex = 98;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = global::WELRITEC.ProjectManage.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(312, 234);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 147;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlTail
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTail.Controls.Add(this.btnBack);
            this.pnlTail.Controls.Add(this.btnSubmit);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.Location = new System.Drawing.Point(1, 448);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTail.Size = new System.Drawing.Size(655, 52);
            this.pnlTail.TabIndex = 98;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.btnBack.Location = new System.Drawing.Point(219, 7);
            this.btnBack.Name = "btnBack";
            this.btnBack.Radius = 6;
            this.btnBack.RoundeStyle = WELRITEC.ProjectManage.UserControls.CtrlRoundLabel.RoundStyle.All;
            this.btnBack.Size = new System.Drawing.Size(108, 38);
            this.btnBack.TabIndex = 12;
            this.btnBack.Text = "上一步";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit._ForeColor = System.Drawing.Color.White;
            this.btnSubmit._Radius = 12;
            this.btnSubmit._Title = "提交";
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSubmit.Location = new System.Drawing.Point(336, 6);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(108, 38);
            this.btnSubmit.TabIndex = 10;
            this.btnSubmit.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSubmit_Click_Event);
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlAttachment.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlAttachment.Controls.Add(this.lblUploadAttachment);
            this.pnlAttachment.Controls.Add(this.pnlAttachmentsContainer);
            this.pnlAttachment.Controls.Add(this.label2);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachment.ForeColor = System.Drawing.Color.Black;
            this.pnlAttachment.Location = new System.Drawing.Point(1, 389);
            this.pnlAttachment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(655, 59);
            this.pnlAttachment.TabIndex = 148;
            // 
            // pnlAttachmentsContainer
            // 
            this.pnlAttachmentsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAttachmentsContainer.Location = new System.Drawing.Point(92, 5);
            this.pnlAttachmentsContainer.Name = "pnlAttachmentsContainer";
            this.pnlAttachmentsContainer.Size = new System.Drawing.Size(555, 49);
            this.pnlAttachmentsContainer.TabIndex = 50;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "附件：";
            // 
            // lblUploadAttachment
            // 
            this.lblUploadAttachment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUploadAttachment.AutoSize = true;
            this.lblUploadAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUploadAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblUploadAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.lblUploadAttachment.Location = new System.Drawing.Point(57, 11);
            this.lblUploadAttachment.Name = "lblUploadAttachment";
            this.lblUploadAttachment.Size = new System.Drawing.Size(32, 17);
            this.lblUploadAttachment.TabIndex = 51;
            this.lblUploadAttachment.Text = "上传";
            this.lblUploadAttachment.Click += new System.EventHandler(this.lblUploadAttachment_Click);
            // 
            // CtrlSubmitRebiddingBulletin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlSubmitRebiddingBulletin";
            this.Size = new System.Drawing.Size(657, 501);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.pnlAttachment.ResumeLayout(false);
            this.pnlAttachment.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlContent;
        public Comm.Controls.VCL.PanelEx pnlMain;
        public Comm.Controls.VCL.PanelEx pnlTail;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundLabel btnBack;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSubmit;
        private System.Windows.Forms.PictureBox picLoading;
        public Comm.Controls.VCL.PanelEx pnlAttachment;
        private System.Windows.Forms.FlowLayoutPanel pnlAttachmentsContainer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblUploadAttachment;
    }
}
