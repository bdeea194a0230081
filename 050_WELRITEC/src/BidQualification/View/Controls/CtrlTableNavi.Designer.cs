namespace WELRITEC.BidQualification.View.Controls
{
    partial class CtrlTableNavi
    {
        /// <summary>
        /// 设计器必须的变量。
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
            this.labTableName = new System.Windows.Forms.Label();
            this.panContainer = new Comm.Controls.VCL.PanelEx();
            this.labUnderLine = new System.Windows.Forms.Label();
            this.panContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTableName
            // 
            this.labTableName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTableName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labTableName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(81)))), ((int)(((byte)(194)))));
            this.labTableName.Location = new System.Drawing.Point(2, 2);
            this.labTableName.Name = "labTableName";
            this.labTableName.Size = new System.Drawing.Size(120, 26);
            this.labTableName.TabIndex = 106;
            this.labTableName.Text = "财务基本情况";
            this.labTableName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labTableName.Click += new System.EventHandler(this.labTableName_Click);
            // 
            // panContainer
            // 
            this.panContainer.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineWidth = 2F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panContainer.BorderRenderStyle = tBorderRenderStyle1;
            this.panContainer.Controls.Add(this.labTableName);
            this.panContainer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panContainer.Location = new System.Drawing.Point(0, 0);
            this.panContainer.Name = "panContainer";
            this.panContainer.Padding = new System.Windows.Forms.Padding(2, 2, 2, 6);
            this.panContainer.Size = new System.Drawing.Size(124, 34);
            this.panContainer.TabIndex = 108;
            // 
            // labUnderLine
            // 
            this.labUnderLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(81)))), ((int)(((byte)(194)))));
            this.labUnderLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labUnderLine.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labUnderLine.ForeColor = System.Drawing.Color.Transparent;
            this.labUnderLine.Location = new System.Drawing.Point(0, 31);
            this.labUnderLine.Name = "labUnderLine";
            this.labUnderLine.Size = new System.Drawing.Size(124, 3);
            this.labUnderLine.TabIndex = 107;
            this.labUnderLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlTableNavi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labUnderLine);
            this.Controls.Add(this.panContainer);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlTableNavi";
            this.Size = new System.Drawing.Size(124, 34);
            this.panContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label labTableName;
        private Comm.Controls.VCL.PanelEx panContainer;
        private System.Windows.Forms.Label labUnderLine;

    }
}
