namespace WELRITEC.StructuralIndicators.Controls
{
    partial class CtrChangePack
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExBack = new Comm.Controls.VCL.PanelEx();
            this.lblArrow = new System.Windows.Forms.Label();
            this.lblPackName = new System.Windows.Forms.Label();
            this.pnlExBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExBack
            // 
            borderRenderStyle.LineColor = System.Drawing.Color.FromArgb(217, 233, 253);
            borderRenderStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            borderRenderStyle.ShowLeftLine = false;
            borderRenderStyle.ShowRightLine = false;
            borderRenderStyle.ShowTopLine = false;
            this.pnlExBack.BorderRenderStyle = borderRenderStyle;
            this.pnlExBack.Controls.Add(this.lblArrow);
            this.pnlExBack.Controls.Add(this.lblPackName);
            this.pnlExBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlExBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBack.Location = new System.Drawing.Point(0, 0);
            this.pnlExBack.Name = "pnlExBack";
            this.pnlExBack.Size = new System.Drawing.Size(300, 44);
            this.pnlExBack.TabIndex = 2;
            this.pnlExBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Pack_MouseClick);
            // 
            // lblArrow
            // 
            this.lblArrow.AutoSize = true;
            this.lblArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblArrow.ForeColor = System.Drawing.Color.FromArgb(128, 176, 229);
            this.lblArrow.Location = new System.Drawing.Point(3, 12);
            this.lblArrow.Name = "lblArrow";
            this.lblArrow.Size = new System.Drawing.Size(23, 20);
            this.lblArrow.TabIndex = 0;
            this.lblArrow.Text = "→";
            this.lblArrow.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Pack_MouseClick);
            // 
            // lblPackName
            // 
            this.lblPackName.AutoEllipsis = true;
            this.lblPackName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPackName.ForeColor = System.Drawing.Color.FromArgb(150, 148, 153);
            this.lblPackName.Location = new System.Drawing.Point(32, 12);
            this.lblPackName.Name = "lblPackName";
            this.lblPackName.Size = new System.Drawing.Size(265, 20);
            this.lblPackName.TabIndex = 1;
            this.lblPackName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Pack_MouseClick);
            // 
            // CtrChangePack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(243, 248, 253);
            this.Controls.Add(this.pnlExBack);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "CtrChangePack";
            this.Size = new System.Drawing.Size(300, 44);
            this.pnlExBack.ResumeLayout(false);
            this.pnlExBack.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlExBack;
        private System.Windows.Forms.Label lblArrow;
        private System.Windows.Forms.Label lblPackName;
    }
}
