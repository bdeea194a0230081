namespace WELRITEC.BidLibrary.View.controls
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
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelShow = new System.Windows.Forms.Panel();
            this.picShow = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelEx2.SuspendLayout();
            this.panelShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx2.Controls.Add(this.panelShow);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(1, 30);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx2.Size = new System.Drawing.Size(938, 665);
            this.panelEx2.TabIndex = 1;
            // 
            // panelShow
            // 
            this.panelShow.Controls.Add(this.picShow);
            this.panelShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelShow.Location = new System.Drawing.Point(1, 1);
            this.panelShow.Name = "panelShow";
            this.panelShow.Size = new System.Drawing.Size(936, 663);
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
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(940, 697);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(940, 697);
            this.Name = "PictureBrowseFrm";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "picName";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PictureBrowseFrm_FormClosing);
            this.Load += new System.EventHandler(this.PictureBrowseFrm_Load);
            this.panelEx2.ResumeLayout(false);
            this.panelShow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Panel panelShow;
        private System.Windows.Forms.PictureBox picShow;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}
