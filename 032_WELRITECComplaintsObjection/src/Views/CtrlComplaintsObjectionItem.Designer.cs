using Comm.Controls.VCL;

namespace WELRITEC.ComplaintsObjection.Views
{
    partial class CtrlComplaintsObjectionItem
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlCreateTime = new Comm.Controls.VCL.PanelEx();
            this.lblCreateTime = new System.Windows.Forms.Label();
            this.pnlObjectionMode = new Comm.Controls.VCL.PanelEx();
            this.lblObjectionMode = new System.Windows.Forms.Label();
            this.pnlUseStatus = new Comm.Controls.VCL.PanelEx();
            this.lblUseStatus = new System.Windows.Forms.Label();
            this.pnlOperation = new Comm.Controls.VCL.PanelEx();
            this.lblSeeOver = new System.Windows.Forms.Label();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.lblSeeNot = new System.Windows.Forms.Label();
            this.lblSendBack = new System.Windows.Forms.Label();
            this.pnlSortNo = new Comm.Controls.VCL.PanelEx();
            this.lblSortNo = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlCreateTime.SuspendLayout();
            this.pnlObjectionMode.SuspendLayout();
            this.pnlUseStatus.SuspendLayout();
            this.pnlOperation.SuspendLayout();
            this.pnlSortNo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.pnlTitle);
            this.pnlMain.Controls.Add(this.pnlCreateTime);
            this.pnlMain.Controls.Add(this.pnlObjectionMode);
            this.pnlMain.Controls.Add(this.pnlUseStatus);
            this.pnlMain.Controls.Add(this.pnlOperation);
            this.pnlMain.Controls.Add(this.pnlSortNo);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1202, 30);
            this.pnlMain.TabIndex = 3;
            // 
            // pnlTitle
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(100, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTitle.Size = new System.Drawing.Size(522, 30);
            this.pnlTitle.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Location = new System.Drawing.Point(1, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(494, 20);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "关于示例公司投标资格的异议";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCreateTime
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlCreateTime.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlCreateTime.Controls.Add(this.lblCreateTime);
            this.pnlCreateTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCreateTime.Location = new System.Drawing.Point(622, 0);
            this.pnlCreateTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlCreateTime.Name = "pnlCreateTime";
            this.pnlCreateTime.Padding = new System.Windows.Forms.Padding(1);
            this.pnlCreateTime.Size = new System.Drawing.Size(145, 30);
            this.pnlCreateTime.TabIndex = 3;
            // 
            // lblCreateTime
            // 
            this.lblCreateTime.AutoEllipsis = true;
            this.lblCreateTime.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCreateTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCreateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCreateTime.Location = new System.Drawing.Point(1, 5);
            this.lblCreateTime.Name = "lblCreateTime";
            this.lblCreateTime.Size = new System.Drawing.Size(140, 20);
            this.lblCreateTime.TabIndex = 2;
            this.lblCreateTime.Text = "2020-5-14-14:12:59";
            this.lblCreateTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlObjectionMode
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlObjectionMode.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlObjectionMode.Controls.Add(this.lblObjectionMode);
            this.pnlObjectionMode.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlObjectionMode.Location = new System.Drawing.Point(767, 0);
            this.pnlObjectionMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlObjectionMode.Name = "pnlObjectionMode";
            this.pnlObjectionMode.Padding = new System.Windows.Forms.Padding(1);
            this.pnlObjectionMode.Size = new System.Drawing.Size(145, 30);
            this.pnlObjectionMode.TabIndex = 3;
            // 
            // lblObjectionMode
            // 
            this.lblObjectionMode.AutoEllipsis = true;
            this.lblObjectionMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblObjectionMode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblObjectionMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblObjectionMode.Location = new System.Drawing.Point(2, 5);
            this.lblObjectionMode.Name = "lblObjectionMode";
            this.lblObjectionMode.Size = new System.Drawing.Size(140, 20);
            this.lblObjectionMode.TabIndex = 3;
            this.lblObjectionMode.Text = "异议";
            this.lblObjectionMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlUseStatus
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlUseStatus.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlUseStatus.Controls.Add(this.lblUseStatus);
            this.pnlUseStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlUseStatus.Location = new System.Drawing.Point(912, 0);
            this.pnlUseStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlUseStatus.Name = "pnlUseStatus";
            this.pnlUseStatus.Padding = new System.Windows.Forms.Padding(1);
            this.pnlUseStatus.Size = new System.Drawing.Size(145, 30);
            this.pnlUseStatus.TabIndex = 6;
            // 
            // lblUseStatus
            // 
            this.lblUseStatus.AutoEllipsis = true;
            this.lblUseStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUseStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUseStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblUseStatus.Location = new System.Drawing.Point(1, 5);
            this.lblUseStatus.Name = "lblUseStatus";
            this.lblUseStatus.Size = new System.Drawing.Size(143, 20);
            this.lblUseStatus.TabIndex = 4;
            this.lblUseStatus.Text = "未回复";
            this.lblUseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlOperation
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlOperation.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlOperation.Controls.Add(this.lblSeeOver);
            this.pnlOperation.Controls.Add(this.lblUpdate);
            this.pnlOperation.Controls.Add(this.lblSeeNot);
            this.pnlOperation.Controls.Add(this.lblSendBack);
            this.pnlOperation.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlOperation.Location = new System.Drawing.Point(1057, 0);
            this.pnlOperation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlOperation.Name = "pnlOperation";
            this.pnlOperation.Padding = new System.Windows.Forms.Padding(1);
            this.pnlOperation.Size = new System.Drawing.Size(145, 30);
            this.pnlOperation.TabIndex = 4;
            // 
            // lblSeeOver
            // 
            this.lblSeeOver.AutoEllipsis = true;
            this.lblSeeOver.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSeeOver.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSeeOver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(51)))));
            this.lblSeeOver.Location = new System.Drawing.Point(31, 5);
            this.lblSeeOver.Name = "lblSeeOver";
            this.lblSeeOver.Size = new System.Drawing.Size(48, 20);
            this.lblSeeOver.TabIndex = 5;
            this.lblSeeOver.Text = "查看";
            this.lblSeeOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeeOver.Visible = false;
            this.lblSeeOver.Click += new System.EventHandler(this.lblSeeOver_Click);
            // 
            // lblUpdate
            // 
            this.lblUpdate.AutoEllipsis = true;
            this.lblUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.lblUpdate.Location = new System.Drawing.Point(78, 5);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(48, 20);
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
            this.lblSeeNot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(51)))));
            this.lblSeeNot.Location = new System.Drawing.Point(31, 5);
            this.lblSeeNot.Name = "lblSeeNot";
            this.lblSeeNot.Size = new System.Drawing.Size(48, 20);
            this.lblSeeNot.TabIndex = 4;
            this.lblSeeNot.Text = "查看";
            this.lblSeeNot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeeNot.Visible = false;
            this.lblSeeNot.Click += new System.EventHandler(this.lblSeeNot_Click);
            // 
            // lblSendBack
            // 
            this.lblSendBack.AutoEllipsis = true;
            this.lblSendBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSendBack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSendBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.lblSendBack.Location = new System.Drawing.Point(78, 5);
            this.lblSendBack.Name = "lblSendBack";
            this.lblSendBack.Size = new System.Drawing.Size(48, 20);
            this.lblSendBack.TabIndex = 4;
            this.lblSendBack.Text = "撤回";
            this.lblSendBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSendBack.Visible = false;
            this.lblSendBack.Click += new System.EventHandler(this.lblSendBack_Click);
            // 
            // pnlSortNo
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlSortNo.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlSortNo.Controls.Add(this.lblSortNo);
            this.pnlSortNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSortNo.Location = new System.Drawing.Point(0, 0);
            this.pnlSortNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlSortNo.Name = "pnlSortNo";
            this.pnlSortNo.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSortNo.Size = new System.Drawing.Size(100, 30);
            this.pnlSortNo.TabIndex = 2;
            // 
            // lblSortNo
            // 
            this.lblSortNo.AutoEllipsis = true;
            this.lblSortNo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSortNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSortNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSortNo.Location = new System.Drawing.Point(4, 5);
            this.lblSortNo.MaximumSize = new System.Drawing.Size(98, 20);
            this.lblSortNo.Name = "lblSortNo";
            this.lblSortNo.Size = new System.Drawing.Size(92, 20);
            this.lblSortNo.TabIndex = 1;
            this.lblSortNo.Text = "1";
            this.lblSortNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlComplaintsObjectionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlComplaintsObjectionItem";
            this.Size = new System.Drawing.Size(1202, 30);
            this.pnlMain.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlCreateTime.ResumeLayout(false);
            this.pnlObjectionMode.ResumeLayout(false);
            this.pnlUseStatus.ResumeLayout(false);
            this.pnlOperation.ResumeLayout(false);
            this.pnlSortNo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlCreateTime;
        private Comm.Controls.VCL.PanelEx pnlObjectionMode;
        private Comm.Controls.VCL.PanelEx pnlUseStatus;
        private Comm.Controls.VCL.PanelEx pnlOperation;
        private Comm.Controls.VCL.PanelEx pnlTitle;
        private Comm.Controls.VCL.PanelEx pnlSortNo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSortNo;
        private System.Windows.Forms.Label lblCreateTime;
        private System.Windows.Forms.Label lblObjectionMode;
        private System.Windows.Forms.Label lblUseStatus;
        private System.Windows.Forms.Label lblSendBack;
        private System.Windows.Forms.Label lblSeeNot;
        private System.Windows.Forms.Label lblSeeOver;
        private System.Windows.Forms.Label lblUpdate;

        #endregion
    }
}
