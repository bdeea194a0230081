using Comm.Controls.VCL;
using System.Windows.Forms;
using System.Drawing;
using WELRITEC.QueryClarifyForPM.Common;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions
{
    partial class CtrlQuestionsItem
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
            this.lblQuestionTitle = new Comm.Controls.VCL.LabelRound();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblSubmitTime = new Comm.Controls.VCL.LabelRound();
            this.pnlRight = new Comm.Controls.VCL.PanelEx();
            this.lblLookQuestion = new Comm.Controls.VCL.LabelRound();
            this.lblLookRecovery = new Comm.Controls.VCL.LabelRound();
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
            this.panelEx2.Controls.Add(this.lblQuestionTitle);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(70, 0);
            this.panelEx2.MinimumSize = new System.Drawing.Size(250, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(724, 44);
            this.panelEx2.TabIndex = 2;
            // 
            // lblQuestionTitle
            // 
            this.lblQuestionTitle.AutoEllipsis = true;
            this.lblQuestionTitle.AutoSize = true;
            this.lblQuestionTitle.BackColor = System.Drawing.Color.White;
            this.lblQuestionTitle.BorderColor = System.Drawing.Color.White;
            this.lblQuestionTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblQuestionTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblQuestionTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblQuestionTitle.Location = new System.Drawing.Point(3, 12);
            this.lblQuestionTitle.MaximumSize = new System.Drawing.Size(550, 20);
            this.lblQuestionTitle.MinimumSize = new System.Drawing.Size(100, 20);
            this.lblQuestionTitle.Name = "lblQuestionTitle";
            this.lblQuestionTitle.Radius = 3;
            this.lblQuestionTitle.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LT_RT_RB_LB;
            this.lblQuestionTitle.Size = new System.Drawing.Size(233, 20);
            this.lblQuestionTitle.TabIndex = 1;
            this.lblQuestionTitle.Text = "关于项目经理负责人缺少模版的问题";
            this.lblQuestionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx3
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.lblSubmitTime);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.Location = new System.Drawing.Point(794, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(231, 44);
            this.panelEx3.TabIndex = 3;
            // 
            // lblSubmitTime
            // 
            this.lblSubmitTime.BackColor = System.Drawing.Color.White;
            this.lblSubmitTime.BorderColor = System.Drawing.Color.White;
            this.lblSubmitTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubmitTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSubmitTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSubmitTime.Location = new System.Drawing.Point(4, 14);
            this.lblSubmitTime.Name = "lblSubmitTime";
            this.lblSubmitTime.Radius = 3;
            this.lblSubmitTime.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LT_RT_RB_LB;
            this.lblSubmitTime.Size = new System.Drawing.Size(202, 17);
            this.lblSubmitTime.TabIndex = 1;
            this.lblSubmitTime.Text = "提出时间：2020-02-02 08:00";
            this.lblSubmitTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlRight
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlRight.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlRight.Controls.Add(this.lblLookQuestion);
            this.pnlRight.Controls.Add(this.lblLookRecovery);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(1025, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(100, 44);
            this.pnlRight.TabIndex = 4;
            // 
            // lblLookQuestion
            // 
            this.lblLookQuestion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLookQuestion.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLookQuestion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLookQuestion.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLookQuestion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblLookQuestion.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.chaKanHuiFu16_16;
            this.lblLookQuestion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLookQuestion.Location = new System.Drawing.Point(10, 11);
            this.lblLookQuestion.Name = "lblLookQuestion";
            this.lblLookQuestion.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblLookQuestion.Radius = 3;
            this.lblLookQuestion.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LT_RT_RB_LB;
            this.lblLookQuestion.Size = new System.Drawing.Size(85, 22);
            this.lblLookQuestion.TabIndex = 1;
            this.lblLookQuestion.Text = "查看详情";
            this.lblLookQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLookQuestion.Click += new System.EventHandler(this.lblLookQuestion_Click);
            // 
            // lblLookRecovery
            // 
            this.lblLookRecovery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLookRecovery.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblLookRecovery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLookRecovery.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLookRecovery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblLookRecovery.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.chaKanHuiFu16_161;
            this.lblLookRecovery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLookRecovery.Location = new System.Drawing.Point(10, 11);
            this.lblLookRecovery.Name = "lblLookRecovery";
            this.lblLookRecovery.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblLookRecovery.Radius = 3;
            this.lblLookRecovery.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LT_RT_RB_LB;
            this.lblLookRecovery.Size = new System.Drawing.Size(85, 22);
            this.lblLookRecovery.TabIndex = 2;
            this.lblLookRecovery.Text = "查看回复";
            this.lblLookRecovery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLookRecovery.Click += new System.EventHandler(this.lblLookRecovery_Click);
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
            this.lblRecoveryOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LT_RT_RB_LB;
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
            this.lblNotRecovery.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.LT_RT_RB_LB;
            this.lblNotRecovery.Size = new System.Drawing.Size(50, 22);
            this.lblNotRecovery.TabIndex = 0;
            this.lblNotRecovery.Text = "未回复";
            this.lblNotRecovery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlQuestionsItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlQuestionsItem";
            this.Size = new System.Drawing.Size(1125, 45);
            this.pnlBackground.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion 组件设计器生成的代码

        private PanelEx pnlBackground;
        private PanelEx panelEx1;
        private LabelRound lblNotRecovery;
        private PanelEx pnlRight;
        private LabelRound lblLookQuestion;
        private LabelRound lblRecoveryOver;
        private PanelEx panelEx2;
        private LabelRound lblQuestionTitle;
        private PanelEx panelEx3;
        private LabelRound lblSubmitTime;
        private LabelRound lblLookRecovery;
    }
}
