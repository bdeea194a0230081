namespace WELRITEC.ProjectManager.Controls {
    partial class FrmShowBidResult {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent() {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowBidResult));
            this.webBResult = new System.Windows.Forms.WebBrowser();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.btnClose = new System.Windows.Forms.Button();
            this.panDownLoadDFile = new System.Windows.Forms.Panel();
            this.lblDownload = new System.Windows.Forms.Label();
            this.labfileName = new System.Windows.Forms.Label();
            this.picBoxFile = new System.Windows.Forms.PictureBox();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panDownLoadDFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFile)).BeginInit();
            this.SuspendLayout();
            // 
            // webBResult
            // 
            this.webBResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBResult.Location = new System.Drawing.Point(0, 0);
            this.webBResult.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBResult.Name = "webBResult";
            this.webBResult.Size = new System.Drawing.Size(854, 453);
            this.webBResult.TabIndex = 1;
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.webBResult);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 30);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(854, 453);
            this.panelEx1.TabIndex = 2;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.Silver;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.btnClose);
            this.panelEx2.Controls.Add(this.panDownLoadDFile);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(1, 483);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(854, 40);
            this.panelEx2.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(14, 108, 201);
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(337, 3);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(180, 35);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.button1_Click);
            // 
            // panDownLoadDFile
            // 
            this.panDownLoadDFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panDownLoadDFile.AutoSize = true;
            this.panDownLoadDFile.Controls.Add(this.lblDownload);
            this.panDownLoadDFile.Controls.Add(this.labfileName);
            this.panDownLoadDFile.Controls.Add(this.picBoxFile);
            this.panDownLoadDFile.Location = new System.Drawing.Point(3, 10);
            this.panDownLoadDFile.Name = "panDownLoadDFile";
            this.panDownLoadDFile.Padding = new System.Windows.Forms.Padding(1);
            this.panDownLoadDFile.Size = new System.Drawing.Size(848, 26);
            this.panDownLoadDFile.TabIndex = 6;
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDownload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDownload.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDownload.Location = new System.Drawing.Point(105, 1);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDownload.Size = new System.Drawing.Size(32, 22);
            this.lblDownload.TabIndex = 5;
            this.lblDownload.Text = "下载";
            this.lblDownload.Click += new System.EventHandler(this.lblDownLoad_Click);
            // 
            // labfileName
            // 
            this.labfileName.AutoEllipsis = true;
            this.labfileName.AutoSize = true;
            this.labfileName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labfileName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labfileName.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.labfileName.Location = new System.Drawing.Point(25, 1);
            this.labfileName.Name = "labfileName";
            this.labfileName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labfileName.Size = new System.Drawing.Size(80, 22);
            this.labfileName.TabIndex = 2;
            this.labfileName.Text = "结果通知附件";
            // 
            // picBoxFile
            // 
            this.picBoxFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.picBoxFile.Image = WELRITEC.ProjectManager.Properties.Resources.pdf24;
            this.picBoxFile.Location = new System.Drawing.Point(1, 1);
            this.picBoxFile.Name = "picBoxFile";
            this.picBoxFile.Size = new System.Drawing.Size(24, 24);
            this.picBoxFile.TabIndex = 0;
            this.picBoxFile.TabStop = false;
            this.picBoxFile.Click += new System.EventHandler(this.picBoxFile_Click);
            // 
            // FrmShowBidResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 525);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShowBidResult";
            this.Radius = 1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "结果通知";
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panDownLoadDFile.ResumeLayout(false);
            this.panDownLoadDFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser webBResult;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Panel panDownLoadDFile;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.Label labfileName;
        private System.Windows.Forms.PictureBox picBoxFile;
        private System.Windows.Forms.Button btnClose;
    }
}
