namespace WELRITEC.Reconnaissance.Views
{
    partial class CtrlReconnaissanceItem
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBackground = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblReconnaissanceTitle = new Comm.Controls.VCL.LabelRound();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblNotReply = new Comm.Controls.VCL.LabelRound();
            this.lblReplyOver = new Comm.Controls.VCL.LabelRound();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblCreatTime = new Comm.Controls.VCL.LabelRound();
            this.lblAddress = new Comm.Controls.VCL.LabelRound();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblLookReply = new Comm.Controls.VCL.LabelRound();
            this.lblLookDetails = new Comm.Controls.VCL.LabelRound();
            this.pnlBackground.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBackground.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackground.Controls.Add(this.panelEx2);
            this.pnlBackground.Controls.Add(this.panelEx1);
            this.pnlBackground.Controls.Add(this.panelEx3);
            this.pnlBackground.Controls.Add(this.panelEx4);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlBackground.Size = new System.Drawing.Size(980, 45);
            this.pnlBackground.TabIndex = 0;
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.lblReconnaissanceTitle);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(70, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(356, 44);
            this.panelEx2.TabIndex = 2;
            this.panelEx2.SizeChanged += new System.EventHandler(this.panelEx2_SizeChanged);
            // 
            // lblReconnaissanceTitle
            // 
            this.lblReconnaissanceTitle.AutoEllipsis = true;
            this.lblReconnaissanceTitle.BackColor = System.Drawing.Color.White;
            this.lblReconnaissanceTitle.BorderColor = System.Drawing.Color.White;
            this.lblReconnaissanceTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblReconnaissanceTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblReconnaissanceTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReconnaissanceTitle.Location = new System.Drawing.Point(3, 11);
            this.lblReconnaissanceTitle.Name = "lblReconnaissanceTitle";
            this.lblReconnaissanceTitle.Radius = 3;
            this.lblReconnaissanceTitle.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Radius;
            this.lblReconnaissanceTitle.Size = new System.Drawing.Size(416, 22);
            this.lblReconnaissanceTitle.TabIndex = 1;
            this.lblReconnaissanceTitle.Text = "[GXTHOBH20003-32821]第一标段踏勘通知";
            this.lblReconnaissanceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReconnaissanceTitle.Click += new System.EventHandler(this.lblReconnaissanceTitle_Click);
            // 
            // panelEx1
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.lblNotReply);
            this.panelEx1.Controls.Add(this.lblReplyOver);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(70, 44);
            this.panelEx1.TabIndex = 7;
            // 
            // lblNotReply
            // 
            this.lblNotReply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblNotReply.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblNotReply.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblNotReply.Location = new System.Drawing.Point(1, 11);
            this.lblNotReply.Name = "lblNotReply";
            this.lblNotReply.Radius = 3;
            this.lblNotReply.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Radius;
            this.lblNotReply.Size = new System.Drawing.Size(50, 22);
            this.lblNotReply.TabIndex = 2;
            this.lblNotReply.Text = "未回复";
            this.lblNotReply.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReplyOver
            // 
            this.lblReplyOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(244)))), ((int)(((byte)(216)))));
            this.lblReplyOver.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(244)))), ((int)(((byte)(216)))));
            this.lblReplyOver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(172)))), ((int)(((byte)(30)))));
            this.lblReplyOver.Location = new System.Drawing.Point(1, 11);
            this.lblReplyOver.Name = "lblReplyOver";
            this.lblReplyOver.Radius = 3;
            this.lblReplyOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Radius;
            this.lblReplyOver.Size = new System.Drawing.Size(50, 22);
            this.lblReplyOver.TabIndex = 5;
            this.lblReplyOver.Text = "已回复";
            this.lblReplyOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx3
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx3.Controls.Add(this.lblCreatTime);
            this.panelEx3.Controls.Add(this.lblAddress);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.Location = new System.Drawing.Point(426, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.panelEx3.Size = new System.Drawing.Size(454, 44);
            this.panelEx3.TabIndex = 3;
            // 
            // lblCreatTime
            // 
            this.lblCreatTime.AutoSize = true;
            this.lblCreatTime.BackColor = System.Drawing.Color.White;
            this.lblCreatTime.BorderColor = System.Drawing.Color.White;
            this.lblCreatTime.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCreatTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCreatTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCreatTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCreatTime.Location = new System.Drawing.Point(0, 23);
            this.lblCreatTime.Name = "lblCreatTime";
            this.lblCreatTime.Radius = 3;
            this.lblCreatTime.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Radius;
            this.lblCreatTime.Size = new System.Drawing.Size(173, 17);
            this.lblCreatTime.TabIndex = 2;
            this.lblCreatTime.Text = "通知时间：2020-02-02 08:00 ";
            this.lblCreatTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoEllipsis = true;
            this.lblAddress.BackColor = System.Drawing.Color.White;
            this.lblAddress.BorderColor = System.Drawing.Color.White;
            this.lblAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblAddress.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddress.Location = new System.Drawing.Point(0, 4);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Radius = 3;
            this.lblAddress.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Radius;
            this.lblAddress.Size = new System.Drawing.Size(454, 17);
            this.lblAddress.TabIndex = 1;
            this.lblAddress.Text = "示例市示例区样板路1号样板大厦101室";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx4
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx4.Controls.Add(this.lblLookReply);
            this.panelEx4.Controls.Add(this.lblLookDetails);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx4.Location = new System.Drawing.Point(880, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(100, 44);
            this.panelEx4.TabIndex = 6;
            // 
            // lblLookReply
            // 
            this.lblLookReply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLookReply.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLookReply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLookReply.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLookReply.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblLookReply.Image = global::WELRITEC.Reconnaissance.Properties.Resources.chaKanHuiFu16_161;
            this.lblLookReply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLookReply.Location = new System.Drawing.Point(10, 11);
            this.lblLookReply.Name = "lblLookReply";
            this.lblLookReply.Radius = 3;
            this.lblLookReply.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Radius;
            this.lblLookReply.Size = new System.Drawing.Size(85, 22);
            this.lblLookReply.TabIndex = 1;
            this.lblLookReply.Text = "查看并回复";
            this.lblLookReply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLookReply.Click += new System.EventHandler(this.lblLookReply_Click);
            // 
            // lblLookDetails
            // 
            this.lblLookDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLookDetails.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLookDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLookDetails.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLookDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblLookDetails.Image = global::WELRITEC.Reconnaissance.Properties.Resources.chaKanHuiFu16_16;
            this.lblLookDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLookDetails.Location = new System.Drawing.Point(10, 11);
            this.lblLookDetails.Name = "lblLookDetails";
            this.lblLookDetails.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblLookDetails.Radius = 3;
            this.lblLookDetails.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Radius;
            this.lblLookDetails.Size = new System.Drawing.Size(85, 22);
            this.lblLookDetails.TabIndex = 3;
            this.lblLookDetails.Text = "查看详情";
            this.lblLookDetails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLookDetails.Click += new System.EventHandler(this.lblLookDetails_Click);
            // 
            // CtrlReconnaissanceItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlReconnaissanceItem";
            this.Size = new System.Drawing.Size(980, 45);
            this.pnlBackground.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlBackground;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.LabelRound lblReconnaissanceTitle;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.LabelRound lblAddress;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.LabelRound lblLookReply;
        private Comm.Controls.VCL.LabelRound lblLookDetails;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.LabelRound lblNotReply;
        private Comm.Controls.VCL.LabelRound lblReplyOver;
        private Comm.Controls.VCL.LabelRound lblCreatTime;
    }
}
