namespace WELRITEC.CtrlForPackInfoAddCart
{
    partial class CtrlPackGroupTitle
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
            this.pnlO = new Comm.Controls.VCL.PanelEx();
            this.pnlOLine = new Comm.Controls.VCL.PanelEx();
            this.lblPackNo = new System.Windows.Forms.Label();
            this.pnlO.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlO
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlO.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlO.Controls.Add(this.pnlOLine);
            this.pnlO.Controls.Add(this.lblPackNo);
            this.pnlO.Location = new System.Drawing.Point(0, 0);
            this.pnlO.Margin = new System.Windows.Forms.Padding(0);
            this.pnlO.Name = "pnlO";
            this.pnlO.Size = new System.Drawing.Size(70, 39);
            this.pnlO.TabIndex = 4;
            // 
            // pnlOLine
            // 
            this.pnlOLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.pnlOLine.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlOLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOLine.Location = new System.Drawing.Point(0, 37);
            this.pnlOLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlOLine.Name = "pnlOLine";
            this.pnlOLine.Size = new System.Drawing.Size(70, 2);
            this.pnlOLine.TabIndex = 1;
            this.pnlOLine.Visible = false;
            // 
            // lblPackNo
            // 
            this.lblPackNo.AutoSize = true;
            this.lblPackNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackNo.Location = new System.Drawing.Point(15, 9);
            this.lblPackNo.Name = "lblPackNo";
            this.lblPackNo.Size = new System.Drawing.Size(46, 17);
            this.lblPackNo.TabIndex = 1;
            this.lblPackNo.Text = "1-10包";
            this.lblPackNo.Click += new System.EventHandler(this.lblObjection_Click);
            // 
            // CtrlPackGroupTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlO);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlPackGroupTitle";
            this.Size = new System.Drawing.Size(70, 39);
            this.pnlO.ResumeLayout(false);
            this.pnlO.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Comm.Controls.VCL.PanelEx pnlO;
        private System.Windows.Forms.Label lblPackNo;
        private Comm.Controls.VCL.PanelEx pnlOLine;
    }
}
