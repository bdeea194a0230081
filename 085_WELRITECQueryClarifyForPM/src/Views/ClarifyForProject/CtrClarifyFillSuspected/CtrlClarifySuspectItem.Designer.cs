namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrClarifyFillSuspected
{
    partial class CtrlClarifySuspectItem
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
            this.pnlRight = new Comm.Controls.VCL.PanelEx();
            this.lblNotRecovery = new Comm.Controls.VCL.LabelRound();
            this.lblNotLook = new Comm.Controls.VCL.LabelRound();
            this.lblLookOver = new Comm.Controls.VCL.LabelRound();
            this.lblRecoveryOver = new Comm.Controls.VCL.LabelRound();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblCreatTime = new Comm.Controls.VCL.LabelRound();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.lblLookClarify = new Comm.Controls.VCL.LabelRound();
            this.lblClarifyNotReturn = new Comm.Controls.VCL.LabelRound();
            this.lblClarifyReturn = new Comm.Controls.VCL.LabelRound();
            this.pnlBackground.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBackground.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackground.Controls.Add(this.panelEx2);
            this.pnlBackground.Controls.Add(this.pnlRight);
            this.pnlBackground.Controls.Add(this.panelEx3);
            this.pnlBackground.Controls.Add(this.pnlLeft);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlBackground.Size = new System.Drawing.Size(1125, 45);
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
            this.panelEx2.Controls.Add(this.lblClarifyTitle);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(70, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 12, 0, 12);
            this.panelEx2.Size = new System.Drawing.Size(724, 44);
            this.panelEx2.TabIndex = 2;
            // 
            // lblClarifyTitle
            // 
            this.lblClarifyTitle.AutoEllipsis = true;
            this.lblClarifyTitle.BackColor = System.Drawing.Color.White;
            this.lblClarifyTitle.BorderColor = System.Drawing.Color.White;
            this.lblClarifyTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClarifyTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblClarifyTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblClarifyTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClarifyTitle.Location = new System.Drawing.Point(0, 12);
            this.lblClarifyTitle.Name = "lblClarifyTitle";
            this.lblClarifyTitle.Radius = 3;
            this.lblClarifyTitle.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblClarifyTitle.Size = new System.Drawing.Size(724, 20);
            this.lblClarifyTitle.TabIndex = 1;
            this.lblClarifyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlRight
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlRight.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlRight.Controls.Add(this.lblNotRecovery);
            this.pnlRight.Controls.Add(this.lblNotLook);
            this.pnlRight.Controls.Add(this.lblLookOver);
            this.pnlRight.Controls.Add(this.lblRecoveryOver);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRight.Location = new System.Drawing.Point(0, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(70, 44);
            this.pnlRight.TabIndex = 7;
            // 
            // lblNotRecovery
            // 
            this.lblNotRecovery.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblNotRecovery.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblNotRecovery.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblNotRecovery.Location = new System.Drawing.Point(1, 11);
            this.lblNotRecovery.Name = "lblNotRecovery";
            this.lblNotRecovery.Radius = 3;
            this.lblNotRecovery.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblNotRecovery.Size = new System.Drawing.Size(50, 22);
            this.lblNotRecovery.TabIndex = 2;
            this.lblNotRecovery.Text = "未回执";
            this.lblNotRecovery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNotLook
            // 
            this.lblNotLook.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblNotLook.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblNotLook.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblNotLook.Location = new System.Drawing.Point(1, 11);
            this.lblNotLook.Name = "lblNotLook";
            this.lblNotLook.Radius = 3;
            this.lblNotLook.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblNotLook.Size = new System.Drawing.Size(50, 22);
            this.lblNotLook.TabIndex = 2;
            this.lblNotLook.Text = "未查看";
            this.lblNotLook.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLookOver
            // 
            this.lblLookOver.BackColor = System.Drawing.Color.FromArgb(225, 244, 216);
            this.lblLookOver.BorderColor = System.Drawing.Color.FromArgb(225, 244, 216);
            this.lblLookOver.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
            this.lblLookOver.Location = new System.Drawing.Point(1, 11);
            this.lblLookOver.Name = "lblLookOver";
            this.lblLookOver.Radius = 3;
            this.lblLookOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblLookOver.Size = new System.Drawing.Size(50, 22);
            this.lblLookOver.TabIndex = 5;
            this.lblLookOver.Text = "已查看";
            this.lblLookOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRecoveryOver
            // 
            this.lblRecoveryOver.BackColor = System.Drawing.Color.FromArgb(225, 244, 216);
            this.lblRecoveryOver.BorderColor = System.Drawing.Color.FromArgb(225, 244, 216);
            this.lblRecoveryOver.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
            this.lblRecoveryOver.Location = new System.Drawing.Point(1, 11);
            this.lblRecoveryOver.Name = "lblRecoveryOver";
            this.lblRecoveryOver.Radius = 3;
            this.lblRecoveryOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblRecoveryOver.Size = new System.Drawing.Size(50, 22);
            this.lblRecoveryOver.TabIndex = 4;
            this.lblRecoveryOver.Text = "已回执";
            this.lblRecoveryOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.Location = new System.Drawing.Point(794, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(231, 44);
            this.panelEx3.TabIndex = 3;
            // 
            // lblCreatTime
            // 
            this.lblCreatTime.BackColor = System.Drawing.Color.White;
            this.lblCreatTime.BorderColor = System.Drawing.Color.White;
            this.lblCreatTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCreatTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCreatTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCreatTime.Location = new System.Drawing.Point(4, 14);
            this.lblCreatTime.Name = "lblCreatTime";
            this.lblCreatTime.Radius = 3;
            this.lblCreatTime.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCreatTime.Size = new System.Drawing.Size(202, 16);
            this.lblCreatTime.TabIndex = 1;
            this.lblCreatTime.Text = "发布时间：2020-02-02 08:00 ";
            this.lblCreatTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlLeft
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlLeft.Controls.Add(this.lblLookClarify);
            this.pnlLeft.Controls.Add(this.lblClarifyNotReturn);
            this.pnlLeft.Controls.Add(this.lblClarifyReturn);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLeft.Location = new System.Drawing.Point(1025, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(100, 44);
            this.pnlLeft.TabIndex = 6;
            // 
            // lblLookClarify
            // 
            this.lblLookClarify.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblLookClarify.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblLookClarify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLookClarify.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLookClarify.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblLookClarify.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.chaKanHuiFu16_16;
            this.lblLookClarify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLookClarify.Location = new System.Drawing.Point(10, 11);
            this.lblLookClarify.Name = "lblLookClarify";
            this.lblLookClarify.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblLookClarify.Radius = 3;
            this.lblLookClarify.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblLookClarify.Size = new System.Drawing.Size(85, 22);
            this.lblLookClarify.TabIndex = 2;
            this.lblLookClarify.Text = "查看详情";
            this.lblLookClarify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLookClarify.Click += new System.EventHandler(this.lblLookClarify_Click);
            // 
            // lblClarifyNotReturn
            // 
            this.lblClarifyNotReturn.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblClarifyNotReturn.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblClarifyNotReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClarifyNotReturn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblClarifyNotReturn.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblClarifyNotReturn.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.chaKanHuiFu16_16;
            this.lblClarifyNotReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClarifyNotReturn.Location = new System.Drawing.Point(10, 11);
            this.lblClarifyNotReturn.Name = "lblClarifyNotReturn";
            this.lblClarifyNotReturn.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblClarifyNotReturn.Radius = 3;
            this.lblClarifyNotReturn.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblClarifyNotReturn.Size = new System.Drawing.Size(85, 22);
            this.lblClarifyNotReturn.TabIndex = 3;
            this.lblClarifyNotReturn.Text = "查看详情";
            this.lblClarifyNotReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblClarifyNotReturn.Visible = false;
            this.lblClarifyNotReturn.Click += new System.EventHandler(this.lblClarifyNotReturn_Click);
            // 
            // lblClarifyReturn
            // 
            this.lblClarifyReturn.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblClarifyReturn.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblClarifyReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClarifyReturn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblClarifyReturn.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblClarifyReturn.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.send2x;
            this.lblClarifyReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClarifyReturn.Location = new System.Drawing.Point(10, 11);
            this.lblClarifyReturn.Name = "lblClarifyReturn";
            this.lblClarifyReturn.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblClarifyReturn.Radius = 3;
            this.lblClarifyReturn.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblClarifyReturn.Size = new System.Drawing.Size(85, 22);
            this.lblClarifyReturn.TabIndex = 1;
            this.lblClarifyReturn.Text = "发送回执";
            this.lblClarifyReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblClarifyReturn.Visible = false;
            this.lblClarifyReturn.Click += new System.EventHandler(this.lblClarifyReturn_Click);
            // 
            // CtrlClarifySuspectItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlClarifySuspectItem";
            this.Size = new System.Drawing.Size(1125, 45);
            this.pnlBackground.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Comm.Controls.VCL.PanelEx pnlBackground;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.LabelRound lblClarifyTitle;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.LabelRound lblCreatTime;
        private Comm.Controls.VCL.PanelEx pnlLeft;
        private Comm.Controls.VCL.LabelRound lblLookClarify;
        private Comm.Controls.VCL.LabelRound lblClarifyReturn;
        private Comm.Controls.VCL.LabelRound lblClarifyNotReturn;
        private Comm.Controls.VCL.PanelEx pnlRight;
        private Comm.Controls.VCL.LabelRound lblRecoveryOver;
        private Comm.Controls.VCL.LabelRound lblNotRecovery;
        private Comm.Controls.VCL.LabelRound lblLookOver;
        private Comm.Controls.VCL.LabelRound lblNotLook;
    }
}
