namespace UseControlRadioButton
{
    partial class UserControlRadioButton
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
            this.pnlRadioButton = new System.Windows.Forms.Panel();
            this.lbRadioButton = new System.Windows.Forms.Label();
            this.pnlRadioButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRadioButton
            // 
            this.pnlRadioButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlRadioButton.BackgroundImage = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.未选中;
            this.pnlRadioButton.Controls.Add(this.lbRadioButton);
            this.pnlRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRadioButton.Location = new System.Drawing.Point(0, 0);
            this.pnlRadioButton.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRadioButton.Name = "pnlRadioButton";
            this.pnlRadioButton.Size = new System.Drawing.Size(234, 54);
            this.pnlRadioButton.TabIndex = 0;
            this.pnlRadioButton.Click += new System.EventHandler(this.Click);
            // 
            // lbRadioButton
            // 
            this.lbRadioButton.AutoSize = true;
            this.lbRadioButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbRadioButton.Location = new System.Drawing.Point(70, 17);
            this.lbRadioButton.Name = "lbRadioButton";
            this.lbRadioButton.Size = new System.Drawing.Size(50, 20);
            this.lbRadioButton.TabIndex = 1;
            this.lbRadioButton.Text = "label1";
            this.lbRadioButton.Click += new System.EventHandler(this.Click);
            // 
            // UserControlRadioButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlRadioButton);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserControlRadioButton";
            this.Size = new System.Drawing.Size(234, 54);
            this.pnlRadioButton.ResumeLayout(false);
            this.pnlRadioButton.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlRadioButton;
        private System.Windows.Forms.Label lbRadioButton;
    }
}
