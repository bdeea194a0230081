namespace WELRITEC.BidOpeningObjection.View.controls
{
    partial class PictureBrowseFrm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelShow = new System.Windows.Forms.Panel();
            this.picShow = new System.Windows.Forms.PictureBox();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.labClose = new System.Windows.Forms.Label();
            this.labPicName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelEx2.SuspendLayout();
            this.panelShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx2.Controls.Add(this.panelShow);
            this.panelEx2.Controls.Add(this.panelEx1);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx2.Size = new System.Drawing.Size(940, 697);
            this.panelEx2.TabIndex = 1;
            // 
            // panelShow
            // 
            this.panelShow.Controls.Add(this.picShow);
            this.panelShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelShow.Location = new System.Drawing.Point(1, 49);
            this.panelShow.Name = "panelShow";
            this.panelShow.Size = new System.Drawing.Size(938, 647);
            this.panelShow.TabIndex = 2;
            // 
            // picShow
            // 
            this.picShow.Location = new System.Drawing.Point(14, 14);
            this.picShow.Name = "picShow";
            this.picShow.Size = new System.Drawing.Size(912, 621);
            this.picShow.TabIndex = 2;
            this.picShow.TabStop = false;
            this.picShow.Tag = "";
            this.toolTip1.SetToolTip(this.picShow, "滚动滚轮缩放图片");
            this.picShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShow_MouseDown);
            // 
            // panelEx1
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.labClose);
            this.panelEx1.Controls.Add(this.labPicName);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(938, 48);
            this.panelEx1.TabIndex = 1;
            this.panelEx1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelEx1_MouseDown);
            // 
            // labClose
            // 
            this.labClose.Image = global::WELRITEC.BidOpeningObjection.Properties.Resources.closeBrowser;
            this.labClose.Location = new System.Drawing.Point(892, 9);
            this.labClose.Name = "labClose";
            this.labClose.Size = new System.Drawing.Size(30, 30);
            this.labClose.TabIndex = 6;
            this.labClose.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip1.SetToolTip(this.labClose, "关闭");
            this.labClose.Click += new System.EventHandler(this.labClose_Click);
            this.labClose.MouseLeave += new System.EventHandler(this.labClose_MouseLeave);
            this.labClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labClose_MouseMove);
            // 
            // labPicName
            // 
            this.labPicName.AutoSize = true;
            this.labPicName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPicName.Location = new System.Drawing.Point(11, 14);
            this.labPicName.Name = "labPicName";
            this.labPicName.Size = new System.Drawing.Size(65, 20);
            this.labPicName.TabIndex = 0;
            this.labPicName.Text = "图片名称";
            // 
            // toolTip1
            // 
            this.toolTip1.Tag = "";
            // 
            // PictureBrowseFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.ClientSize = new System.Drawing.Size(940, 697);
            this.Controls.Add(this.panelEx2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(940, 697);
            this.MinimumSize = new System.Drawing.Size(940, 697);
            this.Name = "PictureBrowseFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PictureBrowseFrm";
            this.Load += new System.EventHandler(this.PictureBrowseFrm_Load);
            this.panelEx2.ResumeLayout(false);
            this.panelShow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label labPicName;
        private System.Windows.Forms.Panel panelShow;
        private System.Windows.Forms.PictureBox picShow;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labClose;
    }
}
