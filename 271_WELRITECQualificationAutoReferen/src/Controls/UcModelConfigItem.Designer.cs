namespace WELRITEC.QualificationAutoReference.Controls
{
    partial class UcModelConfigItem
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
            this.labelRound8 = new Comm.Controls.VCL.LabelRound();
            this.pnlModelConfig = new Comm.Controls.VCL.PanelEx();
            this.pnlContainer = new Comm.Controls.VCL.PanelEx();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.labTitle = new Comm.Controls.VCL.LabelRound();
            this.pnlModelConfig.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRound8
            // 
            this.labelRound8.BorderColor = System.Drawing.Color.Transparent;
            this.labelRound8.Location = new System.Drawing.Point(3, 17);
            this.labelRound8.Name = "labelRound8";
            this.labelRound8.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound8.Size = new System.Drawing.Size(90, 17);
            this.labelRound8.TabIndex = 2;
            this.labelRound8.Text = "合同金额：";
            this.labelRound8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlModelConfig
            // 
            this.pnlModelConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            tBorderRenderStyle1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlModelConfig.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlModelConfig.Controls.Add(this.pnlContainer);
            this.pnlModelConfig.Controls.Add(this.pnlTitle);
            this.pnlModelConfig.Controls.Add(this.labelRound8);
            this.pnlModelConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModelConfig.Location = new System.Drawing.Point(0, 0);
            this.pnlModelConfig.Name = "pnlModelConfig";
            this.pnlModelConfig.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.pnlModelConfig.Size = new System.Drawing.Size(595, 53);
            this.pnlModelConfig.TabIndex = 11;
            // 
            // pnlContainer
            // 
            this.pnlContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlContainer.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(106, 1);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(489, 51);
            this.pnlContainer.TabIndex = 13;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTitle.Controls.Add(this.labTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(105, 51);
            this.pnlTitle.TabIndex = 12;
            // 
            // labTitle
            // 
            this.labTitle.BorderColor = System.Drawing.Color.Transparent;
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labTitle.Size = new System.Drawing.Size(105, 51);
            this.labTitle.TabIndex = 3;
            this.labTitle.Text = "本专业工作经验：";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UcModelConfigItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.pnlModelConfig);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UcModelConfigItem";
            this.Size = new System.Drawing.Size(595, 53);
            this.pnlModelConfig.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.LabelRound labelRound8;
        private Comm.Controls.VCL.PanelEx pnlModelConfig;
        private Comm.Controls.VCL.PanelEx pnlContainer;
        private Comm.Controls.VCL.PanelEx pnlTitle;
        private Comm.Controls.VCL.LabelRound labTitle;
    }
}
