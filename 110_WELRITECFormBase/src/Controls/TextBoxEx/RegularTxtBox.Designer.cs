namespace WELRITEC.FormBase.Controls.TextBoxEx
{
    partial class RegularTxtBox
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.lbllength = new System.Windows.Forms.Label();
            this.pnlBackground = new Comm.Controls.VCL.PanelEx();
            this.pnlTxtBg = new System.Windows.Forms.Panel();
            this.txtBox = new Control_WaterMarkTextBox();
            this.pnlBackground.SuspendLayout();
            this.pnlTxtBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbllength
            // 
            this.lbllength.BackColor = System.Drawing.SystemColors.Window;
            this.lbllength.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbllength.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbllength.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lbllength.Location = new System.Drawing.Point(169, 1);
            this.lbllength.Margin = new System.Windows.Forms.Padding(0);
            this.lbllength.MinimumSize = new System.Drawing.Size(30, 0);
            this.lbllength.Name = "lbllength";
            this.lbllength.Size = new System.Drawing.Size(30, 22);
            this.lbllength.TabIndex = 117;
            this.lbllength.Text = "0/0";
            this.lbllength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(231, 230, 232);
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlBackground.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackground.Controls.Add(this.pnlTxtBg);
            this.pnlBackground.Controls.Add(this.lbllength);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBackground.Size = new System.Drawing.Size(200, 24);
            this.pnlBackground.TabIndex = 118;
            // 
            // pnlTxtBg
            // 
            this.pnlTxtBg.Controls.Add(this.txtBox);
            this.pnlTxtBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTxtBg.Location = new System.Drawing.Point(1, 1);
            this.pnlTxtBg.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTxtBg.Name = "pnlTxtBg";
            this.pnlTxtBg.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pnlTxtBg.Size = new System.Drawing.Size(168, 22);
            this.pnlTxtBg.TabIndex = 119;
            // 
            // txtBox
            // 
            this.txtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBox.IsRequired = false;
            this.txtBox.Location = new System.Drawing.Point(0, 3);
            this.txtBox.Margin = new System.Windows.Forms.Padding(0);
            this.txtBox.MaxLength = 0;
            this.txtBox.Multiline = true;
            this.txtBox.Name = "txtBox";
            this.txtBox.Size = new System.Drawing.Size(168, 19);
            this.txtBox.TabIndex = 4;
            this.txtBox.WaterMarkColor = System.Drawing.Color.FromArgb(199, 199, 199);
            this.txtBox.Click += new System.EventHandler(this.txtBox_Click);
            this.txtBox.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
            this.txtBox.Enter += new System.EventHandler(this.txtBox_Enter);
            this.txtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtBox.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // RegularTxtBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBackground);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(60, 24);
            this.Name = "RegularTxtBox";
            this.Size = new System.Drawing.Size(200, 24);
            this.Load += new System.EventHandler(this.TelRegularTxtBox_Load);
            this.SizeChanged += new System.EventHandler(this.RegularTxtBox_SizeChanged);
            this.pnlBackground.ResumeLayout(false);
            this.pnlTxtBg.ResumeLayout(false);
            this.pnlTxtBg.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Control_WaterMarkTextBox txtBox;
        private System.Windows.Forms.Label lbllength;
        private Comm.Controls.VCL.PanelEx pnlBackground;
        private System.Windows.Forms.Panel pnlTxtBg;
    }
}
