namespace WELRITEC.SecondBidPrice.View
{
    partial class FrmListView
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.labCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labState = new System.Windows.Forms.Label();
            this.cmsState = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmALL = new System.Windows.Forms.ToolStripMenuItem();
            this.tspWBJ = new System.Windows.Forms.ToolStripMenuItem();
            this.tspYBH = new System.Windows.Forms.ToolStripMenuItem();
            this.panelList = new System.Windows.Forms.Panel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.labWait = new System.Windows.Forms.Label();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelEx1.SuspendLayout();
            this.cmsState.SuspendLayout();
            this.panelList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.panelLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle1.LineWidth = 2F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.labCount);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.labState);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1047, 38);
            this.panelEx1.TabIndex = 0;
            // 
            // labCount
            // 
            this.labCount.AutoSize = true;
            this.labCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labCount.Location = new System.Drawing.Point(155, 10);
            this.labCount.Name = "labCount";
            this.labCount.Size = new System.Drawing.Size(18, 19);
            this.labCount.TabIndex = 3;
            this.labCount.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(192, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "个";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(126, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "共";
            // 
            // labState
            // 
            this.labState.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labState.Image = global::WELRITEC.SecondBidPrice.Properties.Resources.down;
            this.labState.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labState.Location = new System.Drawing.Point(9, 7);
            this.labState.Name = "labState";
            this.labState.Size = new System.Drawing.Size(63, 25);
            this.labState.TabIndex = 0;
            this.labState.Tag = "02";
            this.labState.Text = "全部";
            this.labState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labState.Click += new System.EventHandler(this.labState_Click);
            // 
            // cmsState
            // 
            this.cmsState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmALL,
            this.tspWBJ,
            this.tspYBH});
            this.cmsState.Name = "contextMenuStrip1";
            this.cmsState.Size = new System.Drawing.Size(113, 70);
            // 
            // tsmALL
            // 
            this.tsmALL.Name = "tsmALL";
            this.tsmALL.Size = new System.Drawing.Size(112, 22);
            this.tsmALL.Text = "全部";
            this.tsmALL.Click += new System.EventHandler(this.tsmALL_Click);
            // 
            // tspWBJ
            // 
            this.tspWBJ.Name = "tspWBJ";
            this.tspWBJ.Size = new System.Drawing.Size(112, 22);
            this.tspWBJ.Text = "未报价";
            this.tspWBJ.Click += new System.EventHandler(this.tspWBJ_Click);
            // 
            // tspYBH
            // 
            this.tspYBH.Name = "tspYBH";
            this.tspYBH.Size = new System.Drawing.Size(112, 22);
            this.tspYBH.Text = "已报价";
            this.tspYBH.Click += new System.EventHandler(this.tspYBH_Click);
            // 
            // panelList
            // 
            this.panelList.AutoScroll = true;
            this.panelList.BackColor = System.Drawing.Color.White;
            this.panelList.Controls.Add(this.picLoading);
            this.panelList.Controls.Add(this.panelLoading);
            this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelList.Location = new System.Drawing.Point(0, 38);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(1047, 558);
            this.panelList.TabIndex = 2;
            // 
            // picLoading
            // 
            this.picLoading.Image = global::WELRITEC.SecondBidPrice.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(497, 372);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(37, 35);
            this.picLoading.TabIndex = 98;
            this.picLoading.TabStop = false;
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelLoading.Controls.Add(this.labWait);
            this.panelLoading.Controls.Add(this.lblRemainingTime);
            this.panelLoading.Controls.Add(this.lblSpeed);
            this.panelLoading.Controls.Add(this.progressBar);
            this.panelLoading.Location = new System.Drawing.Point(293, 208);
            this.panelLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(460, 77);
            this.panelLoading.TabIndex = 97;
            this.panelLoading.Visible = false;
            // 
            // labWait
            // 
            this.labWait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labWait.AutoSize = true;
            this.labWait.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labWait.ForeColor = System.Drawing.Color.White;
            this.labWait.Location = new System.Drawing.Point(100, 42);
            this.labWait.Name = "labWait";
            this.labWait.Size = new System.Drawing.Size(130, 20);
            this.labWait.TabIndex = 36;
            this.labWait.Text = "正在获取文件信息...";
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingTime.AutoSize = true;
            this.lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(357, 42);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(65, 20);
            this.lblRemainingTime.TabIndex = 35;
            this.lblRemainingTime.Text = "剩余时间";
            this.lblRemainingTime.Visible = false;
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(273, 42);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(65, 20);
            this.lblSpeed.TabIndex = 34;
            this.lblSpeed.Text = "下载速率";
            this.lblSpeed.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(38, 24);
            this.progressBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(387, 14);
            this.progressBar.TabIndex = 33;
            // 
            // FrmListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1047, 596);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.panelEx1);
            this.Name = "FrmListView";
            this.Text = "二次报价列表";
            this.Load += new System.EventHandler(this.FrmListView_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.cmsState.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label labState;
        private System.Windows.Forms.ContextMenuStrip cmsState;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.ToolStripMenuItem tspWBJ;
        private System.Windows.Forms.ToolStripMenuItem tspYBH;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label labWait;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.ToolStripMenuItem tsmALL;
    }
}
