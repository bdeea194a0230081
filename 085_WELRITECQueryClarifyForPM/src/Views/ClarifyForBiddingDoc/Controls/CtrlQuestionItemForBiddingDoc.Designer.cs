namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc.Controls
{
    partial class CtrlQuestionItemForBiddingDoc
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.labTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.lblLook = new Comm.Controls.VCL.LabelRound();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblStateTip = new Comm.Controls.VCL.LabelRound();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(240, 240, 240);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.labTime);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(313, 52);
            this.panelEx1.TabIndex = 0;
            // 
            // labTime
            // 
            this.labTime.AutoSize = true;
            this.labTime.ForeColor = System.Drawing.Color.DimGray;
            this.labTime.Location = new System.Drawing.Point(64, 31);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(109, 17);
            this.labTime.TabIndex = 7;
            this.labTime.Text = "2020-01-20 18:12";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(5, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "提出时间：";
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Controls.Add(this.panelEx5);
            this.panelEx2.Controls.Add(this.panelEx3);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(313, 26);
            this.panelEx2.TabIndex = 0;
            // 
            // panelEx4
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle3;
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
            this.lblTitle.Text = "第一包招标文件问题";
            // 
            // panelEx5
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle4;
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
            this.lblLook.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblLook.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblLook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLook.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLook.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblLook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLook.Location = new System.Drawing.Point(3, 2);
            this.lblLook.Name = "lblLook";
            this.lblLook.Radius = 3;
            this.lblLook.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblLook.Size = new System.Drawing.Size(51, 22);
            this.lblLook.TabIndex = 8;
            this.lblLook.Text = "查看";
            this.lblLook.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLook.Click += new System.EventHandler(this.lblLook_Click);
            // 
            // panelEx3
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx3.Controls.Add(this.lblStateTip);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(55, 26);
            this.panelEx3.TabIndex = 6;
            // 
            // lblStateTip
            // 
            this.lblStateTip.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblStateTip.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblStateTip.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblStateTip.Location = new System.Drawing.Point(2, 2);
            this.lblStateTip.Name = "lblStateTip";
            this.lblStateTip.Radius = 3;
            this.lblStateTip.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblStateTip.Size = new System.Drawing.Size(50, 22);
            this.lblStateTip.TabIndex = 3;
            this.lblStateTip.Text = "已回复";
            this.lblStateTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlQuestionItemForBiddingDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlQuestionItemForBiddingDoc";
            this.Size = new System.Drawing.Size(313, 52);
            this.Load += new System.EventHandler(this.CtrlQuestionItemForBiddingDoc_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label labTime;
        private System.Windows.Forms.Label label3;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label lblTitle;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.LabelRound lblStateTip;
        private Comm.Controls.VCL.LabelRound lblLook;
    }
}
