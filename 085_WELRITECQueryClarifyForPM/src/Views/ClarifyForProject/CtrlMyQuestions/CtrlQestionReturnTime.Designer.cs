namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions
{
    partial class CtrlQestionReturnTime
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
            this.pnlBackground = new Comm.Controls.VCL.PanelEx();
            this.lblReturnTime = new System.Windows.Forms.Label();
            this.pnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBackground.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackground.Controls.Add(this.lblReturnTime);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(198, 40);
            this.pnlBackground.TabIndex = 103;
            // 
            // lblReturnTime
            // 
            this.lblReturnTime.BackColor = System.Drawing.Color.White;
            this.lblReturnTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReturnTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblReturnTime.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.HuiFuTime;
            this.lblReturnTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReturnTime.Location = new System.Drawing.Point(16, 5);
            this.lblReturnTime.Name = "lblReturnTime";
            this.lblReturnTime.Size = new System.Drawing.Size(166, 30);
            this.lblReturnTime.TabIndex = 1;
            this.lblReturnTime.Text = "2020-04-08 18:00 回复";
            this.lblReturnTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReturnTime.Click += new System.EventHandler(this.lblReturnTime_Click);
            // 
            // CtrlQestionReturnTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlQestionReturnTime";
            this.Size = new System.Drawing.Size(198, 40);
            this.pnlBackground.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlBackground;
        public System.Windows.Forms.Label lblReturnTime;
    }
}
