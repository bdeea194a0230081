namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc.Controls
{
    partial class CtrlClarifyItemForBiddingDoc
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
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblCreatTime = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.lblLook = new Comm.Controls.VCL.LabelRound();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.lblStateTip = new Comm.Controls.VCL.LabelRound();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            borderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            borderRenderStyle1.LineWidth = 1F;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = borderRenderStyle1;
            this.panelEx1.Controls.Add(this.lblCreatTime);
            this.panelEx1.Controls.Add(this.lblTime);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(313, 52);
            this.panelEx1.TabIndex = 0;
            // 
            // lblCreatTime
            // 
            this.lblCreatTime.AutoSize = true;
            this.lblCreatTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblCreatTime.Location = new System.Drawing.Point(61, 31);
            this.lblCreatTime.Name = "lblCreatTime";
            this.lblCreatTime.Size = new System.Drawing.Size(124, 19);
            this.lblCreatTime.TabIndex = 7;
            this.lblCreatTime.Text = "2020-01-20 18:12";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblTime.Location = new System.Drawing.Point(5, 31);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(74, 19);
            this.lblTime.TabIndex = 6;
            this.lblTime.Text = "提出时间：";
            // 
            // panelEx2
            // 
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = borderRenderStyle2;
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Controls.Add(this.panelEx5);
            this.panelEx2.Controls.Add(this.pnlLeft);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(313, 26);
            this.panelEx2.TabIndex = 0;
            // 
            // panelEx4
            // 
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            borderRenderStyle3.LineWidth = 1F;
            borderRenderStyle3.ShowBottomLine = false;
            borderRenderStyle3.ShowLeftLine = false;
            borderRenderStyle3.ShowRightLine = false;
            borderRenderStyle3.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = borderRenderStyle3;
            this.panelEx4.Controls.Add(this.lblTitle);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(55, 0);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(201, 26);
            this.panelEx4.TabIndex = 7;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(192, 19);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "第一包招标文件澄清";
            // 
            // panelEx5
            // 
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            borderRenderStyle4.LineWidth = 1F;
            borderRenderStyle4.ShowBottomLine = false;
            borderRenderStyle4.ShowLeftLine = false;
            borderRenderStyle4.ShowRightLine = false;
            borderRenderStyle4.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = borderRenderStyle4;
            this.panelEx5.Controls.Add(this.lblLook);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx5.Location = new System.Drawing.Point(256, 0);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(57, 26);
            this.panelEx5.TabIndex = 7;
            // 
            // lblLook
            // 
            this.lblLook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLook.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLook.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblLook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLook.Location = new System.Drawing.Point(0, 2);
            this.lblLook.Name = "lblLook";
            this.lblLook.Radius = 3;
            this.lblLook.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblLook.Size = new System.Drawing.Size(54, 22);
            this.lblLook.TabIndex = 3;
            this.lblLook.Text = "查看";
            this.lblLook.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLook.Click += new System.EventHandler(this.lblOperation_Click);
            // 
            // pnlLeft
            // 
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            borderRenderStyle5.LineWidth = 1F;
            borderRenderStyle5.ShowBottomLine = false;
            borderRenderStyle5.ShowLeftLine = false;
            borderRenderStyle5.ShowRightLine = false;
            borderRenderStyle5.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = borderRenderStyle5;
            this.pnlLeft.Controls.Add(this.lblStateTip);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(55, 26);
            this.pnlLeft.TabIndex = 6;
            // 
            // lblStateTip
            // 
            this.lblStateTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblStateTip.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblStateTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblStateTip.Location = new System.Drawing.Point(2, 2);
            this.lblStateTip.Name = "lblStateTip";
            this.lblStateTip.Radius = 3;
            this.lblStateTip.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblStateTip.Size = new System.Drawing.Size(50, 22);
            this.lblStateTip.TabIndex = 2;
            this.lblStateTip.Text = "未回复";
            this.lblStateTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlClarifyItemForBiddingDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlClarifyItemForBiddingDoc";
            this.Size = new System.Drawing.Size(313, 52);
            this.Load += new System.EventHandler(this.CtrlClarifyItemForBiddingDoc_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblCreatTime;
        private System.Windows.Forms.Label lblTime;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.LabelRound lblLook;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label lblTitle;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx pnlLeft;
        private Comm.Controls.VCL.LabelRound lblStateTip;
    }
}
