namespace WELRITEC.ShoppingCartAndOrder.Views
{
    partial class CtrlVoucher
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
            this.pnlBackground = new Comm.Controls.VCL.PanelEx();
            this.pibDel = new System.Windows.Forms.PictureBox();
            this.pibShow = new System.Windows.Forms.PictureBox();
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pibDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pibShow)).BeginInit();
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
            this.pnlBackground.Controls.Add(this.pibDel);
            this.pnlBackground.Controls.Add(this.pibShow);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(100, 45);
            this.pnlBackground.TabIndex = 117;
            // 
            // pibDel
            // 
            this.pibDel.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.Close;
            this.pibDel.Location = new System.Drawing.Point(88, 0);
            this.pibDel.Name = "pibDel";
            this.pibDel.Size = new System.Drawing.Size(12, 12);
            this.pibDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pibDel.TabIndex = 1;
            this.pibDel.TabStop = false;
            this.pibDel.Click += new System.EventHandler(this.pibDel_Click);
            // 
            // pibShow
            // 
            this.pibShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pibShow.Location = new System.Drawing.Point(0, 0);
            this.pibShow.Name = "pibShow";
            this.pibShow.Size = new System.Drawing.Size(100, 45);
            this.pibShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pibShow.TabIndex = 0;
            this.pibShow.TabStop = false;
            // 
            // CtrlVoucher
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlVoucher";
            this.Size = new System.Drawing.Size(100, 45);
            this.pnlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pibDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pibShow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlBackground;
        private System.Windows.Forms.PictureBox pibShow;
        private System.Windows.Forms.PictureBox pibDel;
    }
}
