namespace WELRITEC.ProjectManager.VideoConferencing.Controls
{
    partial class VideoItem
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoItem));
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
            this.lblMeetingTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMeetingTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMeetingTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMeetingTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMeetingTitle.Location = new System.Drawing.Point(33, 6);
            this.lblMeetingTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblMeetingTitle.Name = "lblMeetingTitle";
            this.lblMeetingTitle.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lblMeetingTitle.Size = new System.Drawing.Size(247, 30);
            this.lblMeetingTitle.TabIndex = 5;
            this.lblMeetingTitle.Text = "关于开标结果说明";
            this.lblMeetingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labEntry
            // 
            this.labEntry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labEntry.Dock = System.Windows.Forms.DockStyle.Right;
            this.labEntry.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labEntry.ForeColor = System.Drawing.Color.FromArgb(15, 126, 251);
            this.labEntry.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labEntry.Location = new System.Drawing.Point(278, 0);
            this.labEntry.Name = "labEntry";
            this.labEntry.Size = new System.Drawing.Size(64, 41);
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
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.lblMeetingTitle);
            this.panelEx1.Controls.Add(this.labEntry);
            this.panelEx1.Controls.Add(this.picVideo);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(342, 42);
            this.panelEx1.TabIndex = 8;
            // 
            // picVideo
            // 
            this.picVideo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picVideo.BackgroundImage")));
            this.picVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picVideo.Dock = System.Windows.Forms.DockStyle.Left;
            this.picVideo.InitialImage = ((System.Drawing.Image)(resources.GetObject("picVideo.InitialImage")));
            this.picVideo.Location = new System.Drawing.Point(0, 0);
            this.picVideo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picVideo.Name = "picVideo";
            this.picVideo.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.picVideo.Size = new System.Drawing.Size(33, 41);
            this.picVideo.TabIndex = 7;
            this.picVideo.TabStop = false;
            // 
            // VideoItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(342, 42);
            this.MinimumSize = new System.Drawing.Size(342, 42);
            this.Name = "VideoItem";
            this.Size = new System.Drawing.Size(342, 42);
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
