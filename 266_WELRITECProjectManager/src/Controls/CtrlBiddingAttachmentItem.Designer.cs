namespace WELRITEC.ProjectManager.Controls
{
    partial class CtrlBiddingAttachmentItem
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBiddingAttachmentItem));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSaveAsPdf = new System.Windows.Forms.Label();
            this.lblSaveAs = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.pnlTop);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(943, 45);
            this.panelEx1.TabIndex = 4;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.lbTime);
            this.pnlTop.Controls.Add(this.lblSubTitle);
            this.pnlTop.Controls.Add(this.pnlAction);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(943, 44);
            this.pnlTop.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(639, 44);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "标题";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTime
            // 
            this.lbTime.AutoEllipsis = true;
            this.lbTime.AutoSize = true;
            this.lbTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbTime.Location = new System.Drawing.Point(639, 0);
            this.lbTime.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.lbTime.Name = "lbTime";
            this.lbTime.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lbTime.Size = new System.Drawing.Size(0, 30);
            this.lbTime.TabIndex = 1;
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoEllipsis = true;
            this.lblSubTitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSubTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSubTitle.Location = new System.Drawing.Point(639, 0);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(100, 44);
            this.lblSubTitle.TabIndex = 0;
            this.lblSubTitle.Text = "子标题";
            this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSubTitle.Visible = false;
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.lblSaveAsPdf);
            this.pnlAction.Controls.Add(this.lblSaveAs);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAction.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlAction.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlAction.Location = new System.Drawing.Point(739, 0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Padding = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this.pnlAction.Size = new System.Drawing.Size(204, 44);
            this.pnlAction.TabIndex = 1;
            // 
            // lblSaveAsPdf
            // 
            this.lblSaveAsPdf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaveAsPdf.Image = ((System.Drawing.Image)(resources.GetObject("lblSaveAsPdf.Image")));
            this.lblSaveAsPdf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaveAsPdf.Location = new System.Drawing.Point(101, 10);
            this.lblSaveAsPdf.Name = "lblSaveAsPdf";
            this.lblSaveAsPdf.Size = new System.Drawing.Size(85, 20);
            this.lblSaveAsPdf.TabIndex = 3;
            this.lblSaveAsPdf.Text = "另存pdf";
            this.lblSaveAsPdf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSaveAsPdf.Visible = false;
            // 
            // lblSaveAs
            // 
            this.lblSaveAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("lblSaveAs.Image")));
            this.lblSaveAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaveAs.Location = new System.Drawing.Point(30, 10);
            this.lblSaveAs.Name = "lblSaveAs";
            this.lblSaveAs.Size = new System.Drawing.Size(65, 20);
            this.lblSaveAs.TabIndex = 2;
            this.lblSaveAs.Text = "另存";
            this.lblSaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSaveAs.Visible = false;
            // 
            // CtrlBiddingAttachmentItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "CtrlBiddingAttachmentItem";
            this.Size = new System.Drawing.Size(943, 45);
            this.panelEx1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Label lblSubTitle;
        public System.Windows.Forms.FlowLayoutPanel pnlAction;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelEx panelEx1;
        public System.Windows.Forms.Panel pnlTop;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lbTime;
        public System.Windows.Forms.Label lblSaveAs;
        public System.Windows.Forms.Label lblSaveAsPdf;
    }
}
