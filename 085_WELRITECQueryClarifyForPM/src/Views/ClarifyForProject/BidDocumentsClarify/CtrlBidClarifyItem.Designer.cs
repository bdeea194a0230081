namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.BidDocumentsClarify
{
    partial class CtrlBidClarifyItem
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
            this.lblClarifyTitle = new Comm.Controls.VCL.LabelRound();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblTextMinute = new Comm.Controls.VCL.LabelRound();
            this.lblMinute = new Comm.Controls.VCL.LabelRound();
            this.lblTextHour = new Comm.Controls.VCL.LabelRound();
            this.lblHour = new Comm.Controls.VCL.LabelRound();
            this.lblTextDate = new Comm.Controls.VCL.LabelRound();
            this.lblDate = new Comm.Controls.VCL.LabelRound();
            this.lblTextGet = new Comm.Controls.VCL.LabelRound();
            this.lblEndTime = new Comm.Controls.VCL.LabelRound();
            this.pnlRight = new Comm.Controls.VCL.PanelEx();
            this.lblToClarify = new Comm.Controls.VCL.LabelRound();
            this.lblLookClarify = new Comm.Controls.VCL.LabelRound();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblRecoveryOver = new Comm.Controls.VCL.LabelRound();
            this.lblNotRecovery = new Comm.Controls.VCL.LabelRound();
            this.pnlBackground.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.panelEx1.SuspendLayout();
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
            this.pnlBackground.Controls.Add(this.panelEx3);
            this.pnlBackground.Controls.Add(this.pnlRight);
            this.pnlBackground.Controls.Add(this.panelEx1);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlBackground.Size = new System.Drawing.Size(1186, 45);
            this.pnlBackground.TabIndex = 1;
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.lblClarifyTitle);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(70, 0);
            this.panelEx2.MinimumSize = new System.Drawing.Size(250, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 12, 0, 12);
            this.panelEx2.Size = new System.Drawing.Size(629, 44);
            this.panelEx2.TabIndex = 2;
            // 
            // lblClarifyTitle
            // 
            this.lblClarifyTitle.BackColor = System.Drawing.Color.White;
            this.lblClarifyTitle.BorderColor = System.Drawing.Color.White;
            this.lblClarifyTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClarifyTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblClarifyTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblClarifyTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClarifyTitle.Location = new System.Drawing.Point(0, 12);
            this.lblClarifyTitle.Name = "lblClarifyTitle";
            this.lblClarifyTitle.Radius = 3;
            this.lblClarifyTitle.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblClarifyTitle.Size = new System.Drawing.Size(629, 20);
            this.lblClarifyTitle.TabIndex = 1;
            this.lblClarifyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx3
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.lblTextMinute);
            this.panelEx3.Controls.Add(this.lblMinute);
            this.panelEx3.Controls.Add(this.lblTextHour);
            this.panelEx3.Controls.Add(this.lblHour);
            this.panelEx3.Controls.Add(this.lblTextDate);
            this.panelEx3.Controls.Add(this.lblDate);
            this.panelEx3.Controls.Add(this.lblTextGet);
            this.panelEx3.Controls.Add(this.lblEndTime);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.Location = new System.Drawing.Point(699, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(387, 44);
            this.panelEx3.TabIndex = 3;
            // 
            // lblTextMinute
            // 
            this.lblTextMinute.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextMinute.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextMinute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextMinute.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTextMinute.Location = new System.Drawing.Point(196, 13);
            this.lblTextMinute.Name = "lblTextMinute";
            this.lblTextMinute.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblTextMinute.Size = new System.Drawing.Size(17, 19);
            this.lblTextMinute.TabIndex = 6;
            this.lblTextMinute.Text = "分";
            this.lblTextMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinute
            // 
            this.lblMinute.BackColor = System.Drawing.SystemColors.Window;
            this.lblMinute.BorderColor = System.Drawing.SystemColors.Window;
            this.lblMinute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMinute.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblMinute.Location = new System.Drawing.Point(176, 13);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblMinute.Size = new System.Drawing.Size(22, 18);
            this.lblMinute.TabIndex = 12;
            this.lblMinute.Text = "59";
            this.lblMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextHour
            // 
            this.lblTextHour.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextHour.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextHour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTextHour.Location = new System.Drawing.Point(156, 13);
            this.lblTextHour.Name = "lblTextHour";
            this.lblTextHour.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblTextHour.Size = new System.Drawing.Size(17, 19);
            this.lblTextHour.TabIndex = 7;
            this.lblTextHour.Text = "时";
            this.lblTextHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHour
            // 
            this.lblHour.BackColor = System.Drawing.SystemColors.Window;
            this.lblHour.BorderColor = System.Drawing.SystemColors.Window;
            this.lblHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblHour.Location = new System.Drawing.Point(136, 13);
            this.lblHour.Name = "lblHour";
            this.lblHour.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblHour.Size = new System.Drawing.Size(22, 18);
            this.lblHour.TabIndex = 11;
            this.lblHour.Text = "09";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextDate
            // 
            this.lblTextDate.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextDate.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTextDate.Location = new System.Drawing.Point(116, 13);
            this.lblTextDate.Name = "lblTextDate";
            this.lblTextDate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblTextDate.Size = new System.Drawing.Size(17, 19);
            this.lblTextDate.TabIndex = 8;
            this.lblTextDate.Text = "天";
            this.lblTextDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.SystemColors.Window;
            this.lblDate.BorderColor = System.Drawing.SystemColors.Window;
            this.lblDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblDate.Location = new System.Drawing.Point(96, 13);
            this.lblDate.Name = "lblDate";
            this.lblDate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblDate.Size = new System.Drawing.Size(22, 18);
            this.lblDate.TabIndex = 9;
            this.lblDate.Text = "31";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextGet
            // 
            this.lblTextGet.AutoSize = true;
            this.lblTextGet.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextGet.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextGet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextGet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTextGet.Location = new System.Drawing.Point(35, 13);
            this.lblTextGet.Name = "lblTextGet";
            this.lblTextGet.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblTextGet.Size = new System.Drawing.Size(68, 17);
            this.lblTextGet.TabIndex = 10;
            this.lblTextGet.Text = "截止剩余：";
            this.lblTextGet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEndTime
            // 
            this.lblEndTime.BackColor = System.Drawing.Color.White;
            this.lblEndTime.BorderColor = System.Drawing.Color.White;
            this.lblEndTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEndTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblEndTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEndTime.Location = new System.Drawing.Point(219, 9);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Radius = 3;
            this.lblEndTime.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblEndTime.Size = new System.Drawing.Size(165, 28);
            this.lblEndTime.TabIndex = 1;
            this.lblEndTime.Text = "( 截止：2020-02-02 08:00 )";
            this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlRight
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlRight.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlRight.Controls.Add(this.lblToClarify);
            this.pnlRight.Controls.Add(this.lblLookClarify);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(1086, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(100, 44);
            this.pnlRight.TabIndex = 4;
            // 
            // lblToClarify
            // 
            this.lblToClarify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblToClarify.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblToClarify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblToClarify.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblToClarify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblToClarify.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.chaKanHuiFu16_161;
            this.lblToClarify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblToClarify.Location = new System.Drawing.Point(36, 11);
            this.lblToClarify.Name = "lblToClarify";
            this.lblToClarify.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblToClarify.Radius = 3;
            this.lblToClarify.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblToClarify.Size = new System.Drawing.Size(63, 22);
            this.lblToClarify.TabIndex = 2;
            this.lblToClarify.Text = "    澄清";
            this.lblToClarify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblToClarify.Click += new System.EventHandler(this.lblToClarify_Click);
            // 
            // lblLookClarify
            // 
            this.lblLookClarify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLookClarify.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLookClarify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLookClarify.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLookClarify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblLookClarify.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.chaKanHuiFu16_16;
            this.lblLookClarify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLookClarify.Location = new System.Drawing.Point(36, 11);
            this.lblLookClarify.Name = "lblLookClarify";
            this.lblLookClarify.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblLookClarify.Radius = 3;
            this.lblLookClarify.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblLookClarify.Size = new System.Drawing.Size(63, 22);
            this.lblLookClarify.TabIndex = 1;
            this.lblLookClarify.Text = "    查看";
            this.lblLookClarify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLookClarify.Click += new System.EventHandler(this.lblLookClarify_Click);
            // 
            // panelEx1
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx1.Controls.Add(this.lblRecoveryOver);
            this.panelEx1.Controls.Add(this.lblNotRecovery);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(70, 44);
            this.panelEx1.TabIndex = 1;
            // 
            // lblRecoveryOver
            // 
            this.lblRecoveryOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(244)))), ((int)(((byte)(216)))));
            this.lblRecoveryOver.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(244)))), ((int)(((byte)(216)))));
            this.lblRecoveryOver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(172)))), ((int)(((byte)(30)))));
            this.lblRecoveryOver.Location = new System.Drawing.Point(1, 11);
            this.lblRecoveryOver.Name = "lblRecoveryOver";
            this.lblRecoveryOver.Radius = 3;
            this.lblRecoveryOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblRecoveryOver.Size = new System.Drawing.Size(50, 22);
            this.lblRecoveryOver.TabIndex = 1;
            this.lblRecoveryOver.Text = "已回复";
            this.lblRecoveryOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNotRecovery
            // 
            this.lblNotRecovery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblNotRecovery.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblNotRecovery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblNotRecovery.Location = new System.Drawing.Point(1, 11);
            this.lblNotRecovery.Name = "lblNotRecovery";
            this.lblNotRecovery.Radius = 3;
            this.lblNotRecovery.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblNotRecovery.Size = new System.Drawing.Size(50, 22);
            this.lblNotRecovery.TabIndex = 0;
            this.lblNotRecovery.Text = "未回复";
            this.lblNotRecovery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlBidClarifyItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlBidClarifyItem";
            this.Size = new System.Drawing.Size(1186, 45);
            this.pnlBackground.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlRight.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlBackground;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.LabelRound lblClarifyTitle;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.LabelRound lblEndTime;
        private Comm.Controls.VCL.LabelRound lblToClarify;
        private Comm.Controls.VCL.PanelEx pnlRight;
        private Comm.Controls.VCL.LabelRound lblLookClarify;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.LabelRound lblRecoveryOver;
        private Comm.Controls.VCL.LabelRound lblNotRecovery;
        private Comm.Controls.VCL.LabelRound lblMinute;
        private Comm.Controls.VCL.LabelRound lblTextMinute;
        private Comm.Controls.VCL.LabelRound lblTextHour;
        private Comm.Controls.VCL.LabelRound lblHour;
        private Comm.Controls.VCL.LabelRound lblTextDate;
        private Comm.Controls.VCL.LabelRound lblDate;
        private Comm.Controls.VCL.LabelRound lblTextGet;
    }
}
