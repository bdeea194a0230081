using Comm.Controls.VCL;
using System.Drawing;
using System.Windows.Forms;
namespace WELRITEC.StructuralIndicators.Controls
{
    partial class CtrPack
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExTender = new Comm.Controls.VCL.PanelEx();
            this.cbPack = new System.Windows.Forms.CheckBox();
            this.pnlExTender.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExTender
            // 
            this.pnlExTender.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            borderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            borderRenderStyle2.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.pnlExTender.BorderRenderStyle = borderRenderStyle2;
            this.pnlExTender.Controls.Add(this.cbPack);
            this.pnlExTender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExTender.Location = new System.Drawing.Point(0, 0);
            this.pnlExTender.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlExTender.Name = "pnlExTender";
            this.pnlExTender.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExTender.Size = new System.Drawing.Size(120, 40);
            this.pnlExTender.TabIndex = 4;
            // 
            // cbPack
            // 
            this.cbPack.AutoSize = true;
            this.cbPack.BackColor = System.Drawing.Color.White;
            this.cbPack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbPack.Location = new System.Drawing.Point(0, 0);
            this.cbPack.Name = "cbPack";
            this.cbPack.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cbPack.Size = new System.Drawing.Size(120, 39);
            this.cbPack.TabIndex = 0;
            this.cbPack.UseVisualStyleBackColor = false;
            this.cbPack.Click += new System.EventHandler(this.cbPack_Click);
            // 
            // CtrPack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlExTender);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "CtrPack";
            this.Size = new System.Drawing.Size(120, 40);
            this.pnlExTender.ResumeLayout(false);
            this.pnlExTender.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private PanelEx pnlExTender;
        private CheckBox cbPack;
    }
}
