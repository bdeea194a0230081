namespace WELRITEC.FormBase.Controls.ChangePackInfos
{
    partial class CtrlChangedPack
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
            this.pnlAddAttachment = new Comm.Controls.VCL.PanelEx();
            this.lblPackName = new Comm.Controls.VCL.LabelRound();
            this.pnlAddAttachment.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAddAttachment
            // 
            this.pnlAddAttachment.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlAddAttachment.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlAddAttachment.Controls.Add(this.lblPackName);
            this.pnlAddAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddAttachment.Location = new System.Drawing.Point(0, 0);
            this.pnlAddAttachment.Name = "pnlAddAttachment";
            this.pnlAddAttachment.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlAddAttachment.Size = new System.Drawing.Size(216, 30);
            this.pnlAddAttachment.TabIndex = 34;
            // 
            // lblPackName
            // 
            this.lblPackName.AutoEllipsis = true;
            this.lblPackName.BackColor = System.Drawing.Color.White;
            this.lblPackName.BorderColor = System.Drawing.Color.White;
            this.lblPackName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPackName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPackName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPackName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPackName.Location = new System.Drawing.Point(0, 0);
            this.lblPackName.Name = "lblPackName";
            this.lblPackName.Radius = 3;
            this.lblPackName.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.FillLeftRoundRectangle;
            this.lblPackName.Size = new System.Drawing.Size(216, 29);
            this.lblPackName.TabIndex = 5;
            this.lblPackName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtrlChangedPack
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlAddAttachment);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlChangedPack";
            this.Size = new System.Drawing.Size(216, 30);
            this.pnlAddAttachment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlAddAttachment;
        private Comm.Controls.VCL.LabelRound lblPackName;
    }
}
