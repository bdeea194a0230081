namespace WELRITEC.QualificationAutoReference.Controls
{
    partial class UcNumber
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
            this.labTop = new System.Windows.Forms.Label();
            this.nudNumber = new System.Windows.Forms.NumericUpDown();
            this.labDownOrUp = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // labTop
            // 
            this.labTop.BackColor = System.Drawing.Color.Transparent;
            this.labTop.Dock = System.Windows.Forms.DockStyle.Left;
            this.labTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTop.ForeColor = System.Drawing.Color.Black;
            this.labTop.Location = new System.Drawing.Point(8, 0);
            this.labTop.Name = "labTop";
            this.labTop.Size = new System.Drawing.Size(17, 25);
            this.labTop.TabIndex = 14;
            this.labTop.Text = "近";
            this.labTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudNumber
            // 
            this.nudNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nudNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.nudNumber.Location = new System.Drawing.Point(25, 0);
            this.nudNumber.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumber.Name = "nudNumber";
            this.nudNumber.ReadOnly = true;
            this.nudNumber.Size = new System.Drawing.Size(36, 23);
            this.nudNumber.TabIndex = 15;
            this.nudNumber.TabStop = false;
            this.nudNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labDownOrUp
            // 
            this.labDownOrUp.BackColor = System.Drawing.Color.Transparent;
            this.labDownOrUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.labDownOrUp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDownOrUp.ForeColor = System.Drawing.Color.Black;
            this.labDownOrUp.Location = new System.Drawing.Point(61, 0);
            this.labDownOrUp.Name = "labDownOrUp";
            this.labDownOrUp.Size = new System.Drawing.Size(48, 25);
            this.labDownOrUp.TabIndex = 17;
            this.labDownOrUp.Text = "年以上";
            this.labDownOrUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(121)))), ((int)(((byte)(255)))));
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOk.ForeColor = System.Drawing.Color.Transparent;
            this.btnOk.Location = new System.Drawing.Point(109, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(41, 25);
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = "确认";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // UcNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labDownOrUp);
            this.Controls.Add(this.nudNumber);
            this.Controls.Add(this.labTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UcNumber";
            this.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Size = new System.Drawing.Size(152, 25);
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labTop;
        public System.Windows.Forms.NumericUpDown nudNumber;
        private System.Windows.Forms.Label labDownOrUp;
        private System.Windows.Forms.Label btnOk;
    }
}
