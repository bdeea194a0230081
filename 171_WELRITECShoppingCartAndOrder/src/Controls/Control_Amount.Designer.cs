namespace WELRITEC.ShoppingCartAndOrder.Controls
{
    partial class Control_Amount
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
            this.txtXX = new System.Windows.Forms.TextBox();
            this.labDX = new System.Windows.Forms.Label();
            this.labUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtXX
            // 
            this.txtXX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtXX.Enabled = false;
            this.txtXX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtXX.Location = new System.Drawing.Point(1, 1);
            this.txtXX.Margin = new System.Windows.Forms.Padding(4);
            this.txtXX.Name = "txtXX";
            this.txtXX.Size = new System.Drawing.Size(374, 23);
            this.txtXX.TabIndex = 0;
            this.txtXX.Text = "12345678912.12";
            this.txtXX.TextChanged += new System.EventHandler(this.txtXX_TextChanged);
            this.txtXX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextPass_KeyDown);
            this.txtXX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberDotTextbox_KeyPress);
            // 
            // labDX
            // 
            this.labDX.AutoEllipsis = true;
            this.labDX.AutoSize = true;
            this.labDX.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDX.ForeColor = System.Drawing.Color.DimGray;
            this.labDX.Location = new System.Drawing.Point(0, 29);
            this.labDX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labDX.Name = "labDX";
            this.labDX.Size = new System.Drawing.Size(404, 17);
            this.labDX.TabIndex = 1;
            this.labDX.Text = "大写：壹佰贰拾叁亿肆仟伍佰陆拾玖万壹仟贰佰叁拾肆元伍角陆分七毫八厘";
            // 
            // labUnit
            // 
            this.labUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labUnit.AutoSize = true;
            this.labUnit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labUnit.Location = new System.Drawing.Point(378, 4);
            this.labUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labUnit.Name = "labUnit";
            this.labUnit.Size = new System.Drawing.Size(20, 17);
            this.labUnit.TabIndex = 2;
            this.labUnit.Text = "元";
            this.labUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Control_Amount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labUnit);
            this.Controls.Add(this.labDX);
            this.Controls.Add(this.txtXX);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(413, 51);
            this.Name = "Control_Amount";
            this.Size = new System.Drawing.Size(413, 51);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtXX;
        private System.Windows.Forms.Label labDX;
        private System.Windows.Forms.Label labUnit;
    }
}
