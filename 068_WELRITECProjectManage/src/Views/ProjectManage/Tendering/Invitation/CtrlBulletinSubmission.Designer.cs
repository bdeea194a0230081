namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    partial class CtrlBulletinSubmission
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBulletinSubmission));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlAttachment = new Comm.Controls.VCL.PanelEx();
            this.pnlAttachmentContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.lblImportAttachment = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.llbSelTemplate = new System.Windows.Forms.LinkLabel();
            this.pnlBulletinContainer = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.asynchLoadBulletinPdf = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlBulletinExternal = new Comm.Controls.VCL.PanelEx();
            this.btnStartGeneralFileTool = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.pnlAttachment.SuspendLayout();
            this.pnlHead.SuspendLayout();
            this.pnlBulletinContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlBulletinExternal.SuspendLayout();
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
            this.pnlAttachment.Location = new System.Drawing.Point(0, 476);
            this.pnlAttachment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(657, 40);
            this.pnlAttachment.TabIndex = 49;
            // 
            // pnlAttachmentContainer
            // 
            this.pnlAttachmentContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAttachmentContainer.Location = new System.Drawing.Point(143, 1);
            this.pnlAttachmentContainer.Name = "pnlAttachmentContainer";
            this.pnlAttachmentContainer.Size = new System.Drawing.Size(506, 38);
            this.pnlAttachmentContainer.TabIndex = 50;
            // 
            // lblImportAttachment
            // 
            this.lblImportAttachment.AutoSize = true;
            this.lblImportAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblImportAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.lblImportAttachment.Location = new System.Drawing.Point(91, 8);
            this.lblImportAttachment.Name = "lblImportAttachment";
            this.lblImportAttachment.Size = new System.Drawing.Size(32, 17);
            this.lblImportAttachment.TabIndex = 1;
            this.lblImportAttachment.Text = "上传";
            this.lblImportAttachment.Click += new System.EventHandler(this.lblImportAttachment_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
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
            this.pnlHead.Controls.Add(this.llbSelTemplate);
            this.pnlHead.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(657, 38);
            this.pnlHead.TabIndex = 96;
            // 
            // llbSelTemplate
            // 
            this.llbSelTemplate.ActiveLinkColor = System.Drawing.Color.Purple;
            this.llbSelTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llbSelTemplate.AutoSize = true;
            this.llbSelTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llbSelTemplate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.llbSelTemplate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbSelTemplate.LinkColor = System.Drawing.Color.Blue;
            this.llbSelTemplate.Location = new System.Drawing.Point(567, 10);
            this.llbSelTemplate.Name = "llbSelTemplate";
            this.llbSelTemplate.Size = new System.Drawing.Size(80, 17);
            this.llbSelTemplate.TabIndex = 0;
            this.llbSelTemplate.TabStop = true;
            this.llbSelTemplate.Text = "切换公告模板";
            this.llbSelTemplate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbSelTemplate_LinkClicked);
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
            this.pnlBulletinContainer.Controls.Add(this.picLoading);
            this.pnlBulletinContainer.Controls.Add(this.lblPdfTip);
            this.pnlBulletinContainer.Controls.Add(this.asynchLoadBulletinPdf);
            this.pnlBulletinContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBulletinContainer.ForeColor = System.Drawing.Color.Black;
            this.pnlBulletinContainer.Location = new System.Drawing.Point(0, 38);
            this.pnlBulletinContainer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBulletinContainer.Name = "pnlBulletinContainer";
            this.pnlBulletinContainer.Size = new System.Drawing.Size(657, 438);
            this.pnlBulletinContainer.TabIndex = 97;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(312, 203);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 142;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // lblPdfTip
            // 
            this.lblPdfTip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPdfTip.AutoSize = true;
            this.lblPdfTip.BackColor = System.Drawing.Color.Transparent;
            this.lblPdfTip.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.asynchLoadBulletinPdf.Location = new System.Drawing.Point(133, 170);
            this.asynchLoadBulletinPdf.Name = "asynchLoadBulletinPdf";
            this.asynchLoadBulletinPdf.Size = new System.Drawing.Size(391, 98);
            this.asynchLoadBulletinPdf.TabIndex = 18;
            this.asynchLoadBulletinPdf.Visible = false;
            // 
            // pnlBulletinExternal
            // 
            this.pnlBulletinExternal.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlBulletinExternal.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlBulletinExternal.Controls.Add(this.btnStartGeneralFileTool);
            this.pnlBulletinExternal.Controls.Add(this.label1);
            this.pnlBulletinExternal.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBulletinExternal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBulletinExternal.ForeColor = System.Drawing.Color.Black;
            this.pnlBulletinExternal.Location = new System.Drawing.Point(0, 38);
            this.pnlBulletinExternal.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBulletinExternal.Name = "pnlBulletinExternal";
            this.pnlBulletinExternal.Size = new System.Drawing.Size(657, 438);
            this.pnlBulletinExternal.TabIndex = 100;
            // 
            // btnStartGeneralFileTool
            // 
            this.btnStartGeneralFileTool._ForeColor = System.Drawing.Color.White;
            this.btnStartGeneralFileTool._Radius = 9;
            this.btnStartGeneralFileTool._Title = "启动工具制作文件";
            this.btnStartGeneralFileTool.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStartGeneralFileTool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnStartGeneralFileTool.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartGeneralFileTool.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnStartGeneralFileTool.Location = new System.Drawing.Point(216, 202);
            this.btnStartGeneralFileTool.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStartGeneralFileTool.Name = "btnStartGeneralFileTool";
            this.btnStartGeneralFileTool.Size = new System.Drawing.Size(222, 44);
            this.btnStartGeneralFileTool.TabIndex = 41;
            this.btnStartGeneralFileTool.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnStartGeneralFileTool_Click_Event);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DarkOrange;
            this.label1.Location = new System.Drawing.Point(253, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 28);
            this.label1.TabIndex = 40;
            this.label1.Text = "暂无公告文件！";
            // 
            // CtrlBulletinSubmission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBulletinExternal);
            this.Controls.Add(this.pnlBulletinContainer);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.pnlAttachment);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlBulletinSubmission";
            this.Size = new System.Drawing.Size(657, 516);
            this.pnlAttachment.ResumeLayout(false);
            this.pnlAttachment.PerformLayout();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlBulletinContainer.ResumeLayout(false);
            this.pnlBulletinContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlBulletinExternal.ResumeLayout(false);
            this.pnlBulletinExternal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlAttachment;
        private System.Windows.Forms.Label lblImportAttachment;
        private System.Windows.Forms.Label label2;
        public Comm.Controls.VCL.PanelEx pnlHead;
        public Comm.Controls.VCL.PanelEx pnlBulletinContainer;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoadBulletinPdf;
        private System.Windows.Forms.LinkLabel llbSelTemplate;
        private System.Windows.Forms.FlowLayoutPanel pnlAttachmentContainer;
        private System.Windows.Forms.Label lblPdfTip;
        private System.Windows.Forms.PictureBox picLoading;
        public Comm.Controls.VCL.PanelEx pnlBulletinExternal;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnStartGeneralFileTool;
        private System.Windows.Forms.Label label1;
    }
}
