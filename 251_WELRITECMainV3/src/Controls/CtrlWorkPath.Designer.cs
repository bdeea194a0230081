namespace WELRITEC.MainV3.Controls
{
    partial class CtrlWorkPath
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
            this.btnUse = new System.Windows.Forms.Button();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.labUseTime = new System.Windows.Forms.Label();
            this.txtWorkPath = new System.Windows.Forms.Label();
            this.labtj = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUse
            // 
            this.btnUse.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnUse.FlatAppearance.BorderSize = 0;
            this.btnUse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUse.ForeColor = System.Drawing.Color.White;
            this.btnUse.Location = new System.Drawing.Point(434, 4);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(64, 28);
            this.btnUse.TabIndex = 0;
            this.btnUse.Text = "使用";
            this.btnUse.UseVisualStyleBackColor = false;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.txtWorkPath);
            this.panelEx1.Controls.Add(this.labtj);
            this.panelEx1.Controls.Add(this.labUseTime);
            this.panelEx1.Controls.Add(this.btnUse);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(16);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(500, 60);
            this.panelEx1.TabIndex = 2;
            // 
            // labUseTime
            // 
            this.labUseTime.AutoSize = true;
            this.labUseTime.BackColor = System.Drawing.Color.Transparent;
            this.labUseTime.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labUseTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labUseTime.Location = new System.Drawing.Point(4, 38);
            this.labUseTime.Name = "labUseTime";
            this.labUseTime.Size = new System.Drawing.Size(210, 17);
            this.labUseTime.TabIndex = 2;
            this.labUseTime.Text = "上次使用时间：2020-08-14 19:46:40";
            this.labUseTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWorkPath
            // 
            this.txtWorkPath.AutoEllipsis = true;
            this.txtWorkPath.BackColor = System.Drawing.Color.Transparent;
            this.txtWorkPath.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtWorkPath.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtWorkPath.Location = new System.Drawing.Point(3, 4);
            this.txtWorkPath.Name = "txtWorkPath";
            this.txtWorkPath.Size = new System.Drawing.Size(425, 28);
            this.txtWorkPath.TabIndex = 2;
            this.txtWorkPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtj
            // 
            this.labtj.AutoSize = true;
            this.labtj.BackColor = System.Drawing.Color.Transparent;
            this.labtj.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtj.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.labtj.Location = new System.Drawing.Point(218, 38);
            this.labtj.Name = "labtj";
            this.labtj.Size = new System.Drawing.Size(0, 17);
            this.labtj.TabIndex = 2;
            this.labtj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtrlWorkPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlWorkPath";
            this.Size = new System.Drawing.Size(500, 60);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnUse;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label labUseTime;
        private System.Windows.Forms.Label txtWorkPath;
        private System.Windows.Forms.Label labtj;
    }
}
