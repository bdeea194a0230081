namespace UseControlRadioButton
{
    partial class UserControlRadioButton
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
            this.plRadioButton = new System.Windows.Forms.Panel();
            this.lbRadioButton = new System.Windows.Forms.Label();
            this.pbRadioButton = new System.Windows.Forms.PictureBox();
            this.plRadioButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRadioButton)).BeginInit();
            this.SuspendLayout();
            // 
            // plRadioButton
            // 
            this.plRadioButton.Controls.Add(this.lbRadioButton);
            this.plRadioButton.Controls.Add(this.pbRadioButton);
            this.plRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plRadioButton.Location = new System.Drawing.Point(0, 0);
            this.plRadioButton.Margin = new System.Windows.Forms.Padding(0);
            this.plRadioButton.Name = "plRadioButton";
            this.plRadioButton.Size = new System.Drawing.Size(300, 31);
            this.plRadioButton.TabIndex = 0;
            this.plRadioButton.Click += new System.EventHandler(this.Click);
            // 
            // lbRadioButton
            // 
            this.lbRadioButton.AutoSize = true;
            this.lbRadioButton.Location = new System.Drawing.Point(32, 5);
            this.lbRadioButton.Name = "lbRadioButton";
            this.lbRadioButton.Size = new System.Drawing.Size(50, 20);
            this.lbRadioButton.TabIndex = 1;
            this.lbRadioButton.Text = "label1";
            this.lbRadioButton.Click += new System.EventHandler(this.Click);
            // 
            // pbRadioButton
            // 
            this.pbRadioButton.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.raido_unchecked;
            this.pbRadioButton.Location = new System.Drawing.Point(4, 3);
            this.pbRadioButton.Name = "pbRadioButton";
            this.pbRadioButton.Size = new System.Drawing.Size(25, 25);
            this.pbRadioButton.TabIndex = 0;
            this.pbRadioButton.TabStop = false;
            this.pbRadioButton.Click += new System.EventHandler(this.Click);
            // 
            // UserControlRadioButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.plRadioButton);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserControlRadioButton";
            this.Size = new System.Drawing.Size(300, 31);
            this.plRadioButton.ResumeLayout(false);
            this.plRadioButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRadioButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plRadioButton;
        private System.Windows.Forms.PictureBox pbRadioButton;
        private System.Windows.Forms.Label lbRadioButton;
    }
}
