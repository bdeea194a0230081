namespace WELRITEC.ComplaintsObjection.Views.ComplaintForCandidate
{
    partial class CtrlComplaintsItemForCandidate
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
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlObjectionMode = new Comm.Controls.VCL.PanelEx();
            this.lblObjectionMode = new System.Windows.Forms.Label();
            this.pnlUseStatus = new Comm.Controls.VCL.PanelEx();
            this.lblUseStatus = new System.Windows.Forms.Label();
            this.pnlOperation = new Comm.Controls.VCL.PanelEx();
            this.lblSeeOver = new System.Windows.Forms.Label();
            this.lblSendBack = new System.Windows.Forms.Label();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.lblSeeNot = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlObjectionMode.SuspendLayout();
            this.pnlUseStatus.SuspendLayout();
            this.pnlOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.pnlTitle);
            this.pnlMain.Controls.Add(this.pnlObjectionMode);
            this.pnlMain.Controls.Add(this.pnlUseStatus);
            this.pnlMain.Controls.Add(this.pnlOperation);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(349, 30);
            this.pnlMain.TabIndex = 3;
            // 
            // pnlTitle
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTitle.Size = new System.Drawing.Size(161, 30);
            this.pnlTitle.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(1, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(154, 20);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "关于示例公司投标资格的异议";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlObjectionMode
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlObjectionMode.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlObjectionMode.Controls.Add(this.lblObjectionMode);
            this.pnlObjectionMode.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlObjectionMode.Location = new System.Drawing.Point(161, 0);
            this.pnlObjectionMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlObjectionMode.Name = "pnlObjectionMode";
            this.pnlObjectionMode.Padding = new System.Windows.Forms.Padding(1);
            this.pnlObjectionMode.Size = new System.Drawing.Size(50, 30);
            this.pnlObjectionMode.TabIndex = 3;
            // 
            // lblObjectionMode
            // 
            this.lblObjectionMode.AutoEllipsis = true;
            this.lblObjectionMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblObjectionMode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblObjectionMode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblObjectionMode.Location = new System.Drawing.Point(9, 7);
            this.lblObjectionMode.Name = "lblObjectionMode";
            this.lblObjectionMode.Size = new System.Drawing.Size(32, 17);
            this.lblObjectionMode.TabIndex = 3;
            this.lblObjectionMode.Text = "异议";
            this.lblObjectionMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlUseStatus
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlUseStatus.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlUseStatus.Controls.Add(this.lblUseStatus);
            this.pnlUseStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlUseStatus.Location = new System.Drawing.Point(211, 0);
            this.pnlUseStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlUseStatus.Name = "pnlUseStatus";
            this.pnlUseStatus.Padding = new System.Windows.Forms.Padding(1);
            this.pnlUseStatus.Size = new System.Drawing.Size(64, 30);
            this.pnlUseStatus.TabIndex = 6;
            // 
            // lblUseStatus
            // 
            this.lblUseStatus.AutoEllipsis = true;
            this.lblUseStatus.AutoSize = true;
            this.lblUseStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUseStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUseStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUseStatus.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblUseStatus.Location = new System.Drawing.Point(1, 1);
            this.lblUseStatus.Name = "lblUseStatus";
            this.lblUseStatus.Size = new System.Drawing.Size(44, 17);
            this.lblUseStatus.TabIndex = 4;
            this.lblUseStatus.Text = "未回复";
            this.lblUseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlOperation
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlOperation.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlOperation.Controls.Add(this.lblSeeOver);
            this.pnlOperation.Controls.Add(this.lblSendBack);
            this.pnlOperation.Controls.Add(this.lblUpdate);
            this.pnlOperation.Controls.Add(this.lblSeeNot);
            this.pnlOperation.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlOperation.Location = new System.Drawing.Point(275, 0);
            this.pnlOperation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlOperation.Name = "pnlOperation";
            this.pnlOperation.Padding = new System.Windows.Forms.Padding(1);
            this.pnlOperation.Size = new System.Drawing.Size(74, 30);
            this.pnlOperation.TabIndex = 4;
            // 
            // lblSeeOver
            // 
            this.lblSeeOver.AutoEllipsis = true;
            this.lblSeeOver.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSeeOver.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSeeOver.ForeColor = System.Drawing.Color.FromArgb(255, 153, 51);
            this.lblSeeOver.Location = new System.Drawing.Point(4, 5);
            this.lblSeeOver.Name = "lblSeeOver";
            this.lblSeeOver.Size = new System.Drawing.Size(32, 20);
            this.lblSeeOver.TabIndex = 5;
            this.lblSeeOver.Text = "查看";
            this.lblSeeOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeeOver.Visible = false;
            this.lblSeeOver.Click += new System.EventHandler(this.lblSeeOver_Click);
            // 
            // lblSendBack
            // 
            this.lblSendBack.AutoEllipsis = true;
            this.lblSendBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSendBack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSendBack.ForeColor = System.Drawing.Color.FromArgb(51, 102, 255);
            this.lblSendBack.Location = new System.Drawing.Point(39, 5);
            this.lblSendBack.Name = "lblSendBack";
            this.lblSendBack.Size = new System.Drawing.Size(32, 20);
            this.lblSendBack.TabIndex = 4;
            this.lblSendBack.Text = "撤回";
            this.lblSendBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSendBack.Visible = false;
            this.lblSendBack.Click += new System.EventHandler(this.lblSendBack_Click);
            // 
            // lblUpdate
            // 
            this.lblUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUpdate.ForeColor = System.Drawing.Color.FromArgb(51, 102, 255);
            this.lblUpdate.Location = new System.Drawing.Point(39, 5);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(32, 20);
            this.lblUpdate.TabIndex = 6;
            this.lblUpdate.Text = "修改";
            this.lblUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUpdate.Visible = false;
            this.lblUpdate.Click += new System.EventHandler(this.lblUpdate_Click);
            // 
            // lblSeeNot
            // 
            this.lblSeeNot.AutoEllipsis = true;
            this.lblSeeNot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSeeNot.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSeeNot.ForeColor = System.Drawing.Color.FromArgb(255, 153, 51);
            this.lblSeeNot.Location = new System.Drawing.Point(4, 5);
            this.lblSeeNot.Name = "lblSeeNot";
            this.lblSeeNot.Size = new System.Drawing.Size(32, 20);
            this.lblSeeNot.TabIndex = 4;
            this.lblSeeNot.Text = "查看";
            this.lblSeeNot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeeNot.Visible = false;
            this.lblSeeNot.Click += new System.EventHandler(this.lblSeeNot_Click);
            // 
            // CtrlComplaintsItemForCandidate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlComplaintsItemForCandidate";
            this.Size = new System.Drawing.Size(349, 30);
            this.Load += new System.EventHandler(this.CtrlComplaintsItemForCandidate_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlObjectionMode.ResumeLayout(false);
            this.pnlUseStatus.ResumeLayout(false);
            this.pnlUseStatus.PerformLayout();
            this.pnlOperation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlObjectionMode;
        private Comm.Controls.VCL.PanelEx pnlUseStatus;
        private Comm.Controls.VCL.PanelEx pnlOperation;
        private Comm.Controls.VCL.PanelEx pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblObjectionMode;
        private System.Windows.Forms.Label lblUseStatus;
        private System.Windows.Forms.Label lblSendBack;
        private System.Windows.Forms.Label lblSeeNot;
        private System.Windows.Forms.Label lblSeeOver;
        private System.Windows.Forms.Label lblUpdate;
    }
}
