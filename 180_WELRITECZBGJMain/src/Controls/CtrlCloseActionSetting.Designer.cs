namespace WELRITEC.ZBGJMain.Controls
{
    partial class CtrlCloseActionSetting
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

        private void InitializeComponent()
        {
            this.pnlHostUrl = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.chkAutoLogin = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbtExit = new System.Windows.Forms.RadioButton();
            this.rbtRemind = new System.Windows.Forms.RadioButton();
            this.rbtMin = new System.Windows.Forms.RadioButton();
            this.pnlHostUrl.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHostUrl
            // 
            this.pnlHostUrl.BackColor = System.Drawing.Color.White;
            this.pnlHostUrl.Controls.Add(this.pnlTop);
            this.pnlHostUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHostUrl.Location = new System.Drawing.Point(0, 0);
            this.pnlHostUrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHostUrl.Name = "pnlHostUrl";
            this.pnlHostUrl.Size = new System.Drawing.Size(472, 360);
            this.pnlHostUrl.TabIndex = 0;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.chkAutoLogin);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.rbtExit);
            this.pnlTop.Controls.Add(this.rbtRemind);
            this.pnlTop.Controls.Add(this.rbtMin);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(472, 284);
            this.pnlTop.TabIndex = 20;
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.AutoSize = true;
            this.chkAutoLogin.Location = new System.Drawing.Point(30, 30);
            this.chkAutoLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.Size = new System.Drawing.Size(75, 21);
            this.chkAutoLogin.TabIndex = 20;
            this.chkAutoLogin.Text = "自动登录";
            this.chkAutoLogin.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "关闭主程序时:";
            // 
            // rbtExit
            // 
            this.rbtExit.AutoSize = true;
            this.rbtExit.Location = new System.Drawing.Point(30, 167);
            this.rbtExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbtExit.Name = "rbtExit";
            this.rbtExit.Size = new System.Drawing.Size(113, 21);
            this.rbtExit.TabIndex = 19;
            this.rbtExit.TabStop = true;
            this.rbtExit.Text = "直接退出程序(&E)";
            this.rbtExit.UseVisualStyleBackColor = true;
            // 
            // rbtRemind
            // 
            this.rbtRemind.AutoSize = true;
            this.rbtRemind.Location = new System.Drawing.Point(30, 105);
            this.rbtRemind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbtRemind.Name = "rbtRemind";
            this.rbtRemind.Size = new System.Drawing.Size(86, 21);
            this.rbtRemind.TabIndex = 17;
            this.rbtRemind.TabStop = true;
            this.rbtRemind.Text = "出现提示框";
            this.rbtRemind.UseVisualStyleBackColor = true;
            // 
            // rbtMin
            // 
            this.rbtMin.AutoSize = true;
            this.rbtMin.Location = new System.Drawing.Point(30, 136);
            this.rbtMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbtMin.Name = "rbtMin";
            this.rbtMin.Size = new System.Drawing.Size(250, 21);
            this.rbtMin.TabIndex = 18;
            this.rbtMin.TabStop = true;
            this.rbtMin.Text = "最小化到任务栏通知区域，不退出程序(&M)";
            this.rbtMin.UseVisualStyleBackColor = true;
            // 
            // CtrlCloseActionSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlHostUrl);
            this.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlCloseActionSetting";
            this.Size = new System.Drawing.Size(472, 360);
            this.pnlHostUrl.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlHostUrl;
        private System.Windows.Forms.RadioButton rbtExit;
        private System.Windows.Forms.RadioButton rbtMin;
        private System.Windows.Forms.RadioButton rbtRemind;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.CheckBox chkAutoLogin;
    }
}
