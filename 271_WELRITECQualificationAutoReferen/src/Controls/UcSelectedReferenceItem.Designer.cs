namespace WELRITEC.QualificationAutoReference.Controls
{
    partial class UcSelectedReferenceItem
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
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.labSelectedValue = new System.Windows.Forms.Label();
            this.labTitle = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.panelEx9.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx9
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowRightLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx9.Controls.Add(this.labSelectedValue);
            this.panelEx9.Controls.Add(this.labTitle);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx9.Location = new System.Drawing.Point(0, 0);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx9.Size = new System.Drawing.Size(221, 25);
            this.panelEx9.TabIndex = 2;
            // 
            // labSelectedValue
            // 
            this.labSelectedValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSelectedValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labSelectedValue.Location = new System.Drawing.Point(82, 1);
            this.labSelectedValue.Name = "labSelectedValue";
            this.labSelectedValue.Size = new System.Drawing.Size(138, 23);
            this.labSelectedValue.TabIndex = 1;
            this.labSelectedValue.Text = "99999999-99999999万";
            this.labSelectedValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labTitle
            // 
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.labTitle.Location = new System.Drawing.Point(1, 1);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(81, 23);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "合同金额：";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx1
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.picClose);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx1.Location = new System.Drawing.Point(221, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(18, 25);
            this.panelEx1.TabIndex = 3;
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.picClose.Image = global::WELRITEC.QualificationAutoReference.Properties.Resources.Close;
            this.picClose.Location = new System.Drawing.Point(1, 1);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(16, 23);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picClose.TabIndex = 2;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // UcSelectedReferenceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx9);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UcSelectedReferenceItem";
            this.Size = new System.Drawing.Size(239, 25);
            this.panelEx9.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx9;
        public System.Windows.Forms.Label labSelectedValue;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.PictureBox picClose;
        private Comm.Controls.VCL.PanelEx panelEx1;
    }
}
