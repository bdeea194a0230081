namespace WELRITEC.EngineeringBill.UserControls
{
    partial class CtrlCombox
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
            this.PnlAccountBackground = new Comm.Controls.VCL.PanelEx();
            this.cbxQualificationExam = new System.Windows.Forms.ComboBox();
            this.PnlAccountBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlAccountBackground
            // 
            this.PnlAccountBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            this.PnlAccountBackground.BorderRenderStyle = tBorderRenderStyle1;
            this.PnlAccountBackground.Controls.Add(this.cbxQualificationExam);
            this.PnlAccountBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlAccountBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlAccountBackground.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlAccountBackground.Name = "PnlAccountBackground";
            this.PnlAccountBackground.Size = new System.Drawing.Size(125, 30);
            this.PnlAccountBackground.TabIndex = 130;
            // 
            // cbxQualificationExam
            // 
            this.cbxQualificationExam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxQualificationExam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxQualificationExam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxQualificationExam.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxQualificationExam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbxQualificationExam.FormattingEnabled = true;
            this.cbxQualificationExam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxQualificationExam.ItemHeight = 19;
            this.cbxQualificationExam.Location = new System.Drawing.Point(3, 2);
            this.cbxQualificationExam.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbxQualificationExam.Name = "cbxQualificationExam";
            this.cbxQualificationExam.Size = new System.Drawing.Size(119, 27);
            this.cbxQualificationExam.TabIndex = 3;
            // 
            // CtrlCombox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PnlAccountBackground);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlCombox";
            this.Size = new System.Drawing.Size(125, 30);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(control_MouseClick);
            this.PnlAccountBackground.MouseClick += new System.Windows.Forms.MouseEventHandler(control_MouseClick);
            this.cbxQualificationExam.MouseClick += new System.Windows.Forms.MouseEventHandler(control_MouseClick);
            this.PnlAccountBackground.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Comm.Controls.VCL.PanelEx PnlAccountBackground;
        public System.Windows.Forms.ComboBox cbxQualificationExam;
    }
}
