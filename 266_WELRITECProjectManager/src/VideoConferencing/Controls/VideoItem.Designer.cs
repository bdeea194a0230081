namespace WELRITEC.ProjectManager.VideoConferencing.Controls
{
    partial class VideoItem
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.lblMeetingTitle = new System.Windows.Forms.Label();
            this.labEntry = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.picVideo = new System.Windows.Forms.PictureBox();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMeetingTitle
            // 
            this.lblMeetingTitle.AutoEllipsis = true;
            this.lblMeetingTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMeetingTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMeetingTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMeetingTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMeetingTitle.Location = new System.Drawing.Point(29, 1);
            this.lblMeetingTitle.Name = "lblMeetingTitle";
            this.lblMeetingTitle.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lblMeetingTitle.Size = new System.Drawing.Size(197, 32);
            this.lblMeetingTitle.TabIndex = 5;
            this.lblMeetingTitle.Text = "关于开标结果说明";
            this.lblMeetingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMeetingTitle.Click += new System.EventHandler(this.labEntry_Click);
            // 
            // labEntry
            // 
            this.labEntry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labEntry.Dock = System.Windows.Forms.DockStyle.Right;
            this.labEntry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labEntry.ForeColor = System.Drawing.Color.FromArgb(15, 126, 251);
            this.labEntry.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labEntry.Location = new System.Drawing.Point(226, 1);
            this.labEntry.Name = "labEntry";
            this.labEntry.Size = new System.Drawing.Size(74, 32);
            this.labEntry.TabIndex = 6;
            this.labEntry.Text = "进入";
            this.labEntry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labEntry.Click += new System.EventHandler(this.labEntry_Click);
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.lblMeetingTitle);
            this.panelEx1.Controls.Add(this.labEntry);
            this.panelEx1.Controls.Add(this.picVideo);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(301, 34);
            this.panelEx1.TabIndex = 8;
            // 
            // picVideo
            // 
            this.picVideo.Dock = System.Windows.Forms.DockStyle.Left;
            this.picVideo.Image = global::WELRITEC.ProjectManager.Properties.Resources.video;
            this.picVideo.Location = new System.Drawing.Point(1, 1);
            this.picVideo.Name = "picVideo";
            this.picVideo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.picVideo.Size = new System.Drawing.Size(28, 32);
            this.picVideo.TabIndex = 7;
            this.picVideo.TabStop = false;
            // 
            // VideoItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "VideoItem";
            this.Size = new System.Drawing.Size(301, 34);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picVideo;
        private System.Windows.Forms.Label labEntry;
        private System.Windows.Forms.Label lblMeetingTitle;
        private Comm.Controls.VCL.PanelEx panelEx1;
    }
}
