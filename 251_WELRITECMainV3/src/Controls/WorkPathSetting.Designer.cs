namespace WELRITEC.MainV3.Controls
{
    partial class WorkPathSetting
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
            this.pnlHostUrl = new System.Windows.Forms.Panel();
            this.asynchLoader1 = new Comm.Controls.Asynchronous.AsynchLoader();
            this.btnSee = new System.Windows.Forms.Button();
            this.txtpath = new System.Windows.Forms.TextBox();
            this.lblSettingWorkPath = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.pnlHostUrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHostUrl
            // 
            this.pnlHostUrl.BackColor = System.Drawing.Color.White;
            this.pnlHostUrl.Controls.Add(this.lblPrompt);
            this.pnlHostUrl.Controls.Add(this.asynchLoader1);
            this.pnlHostUrl.Controls.Add(this.btnSee);
            this.pnlHostUrl.Controls.Add(this.txtpath);
            this.pnlHostUrl.Controls.Add(this.lblSettingWorkPath);
            this.pnlHostUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHostUrl.Location = new System.Drawing.Point(0, 0);
            this.pnlHostUrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHostUrl.Name = "pnlHostUrl";
            this.pnlHostUrl.Size = new System.Drawing.Size(472, 360);
            this.pnlHostUrl.TabIndex = 0;
            // 
            // asynchLoader1
            // 
            this.asynchLoader1.BackColor = System.Drawing.Color.DimGray;
            this.asynchLoader1.IsShowButton = false;
            this.asynchLoader1.IsShowInCenter = false;
            this.asynchLoader1.ISShowLodding = true;
            this.asynchLoader1.IsShowWindow = true;
            this.asynchLoader1.LoadingInfo = "正在复制文件，请稍候...";
            this.asynchLoader1.Location = new System.Drawing.Point(28, 119);
            this.asynchLoader1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.asynchLoader1.Name = "asynchLoader1";
            this.asynchLoader1.Size = new System.Drawing.Size(416, 101);
            this.asynchLoader1.TabIndex = 11;
            this.asynchLoader1.Visible = false;
            // 
            // btnSee
            // 
            this.btnSee.Location = new System.Drawing.Point(386, 27);
            this.btnSee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSee.Name = "btnSee";
            this.btnSee.Size = new System.Drawing.Size(73, 25);
            this.btnSee.TabIndex = 2;
            this.btnSee.Text = "更改";
            this.btnSee.UseVisualStyleBackColor = true;
            this.btnSee.Click += new System.EventHandler(this.btnSee_Click);
            // 
            // txtpath
            // 
            this.txtpath.BackColor = System.Drawing.Color.White;
            this.txtpath.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtpath.Location = new System.Drawing.Point(102, 27);
            this.txtpath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtpath.Name = "txtpath";
            this.txtpath.Size = new System.Drawing.Size(278, 25);
            this.txtpath.TabIndex = 1;
            this.txtpath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtpath_KeyDown);
            this.txtpath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtpath_KeyPress);
            // 
            // lblSettingWorkPath
            // 
            this.lblSettingWorkPath.Location = new System.Drawing.Point(3, 30);
            this.lblSettingWorkPath.Name = "lblSettingWorkPath";
            this.lblSettingWorkPath.Size = new System.Drawing.Size(95, 19);
            this.lblSettingWorkPath.TabIndex = 0;
            this.lblSettingWorkPath.Text = "工作目录";
            this.lblSettingWorkPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoEllipsis = true;
            this.lblPrompt.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrompt.ForeColor = System.Drawing.Color.Red;
            this.lblPrompt.Location = new System.Drawing.Point(36, 69);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(418, 280);
            this.lblPrompt.TabIndex = 12;
            this.lblPrompt.Text = "建议直接选择D盘";
            // 
            // WorkPathSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlHostUrl);
            this.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "WorkPathSetting";
            this.Size = new System.Drawing.Size(472, 360);
            this.Load += new System.EventHandler(this.WorkPathSetting_Load);
            this.pnlHostUrl.ResumeLayout(false);
            this.pnlHostUrl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHostUrl;
        private System.Windows.Forms.TextBox txtpath;
        private System.Windows.Forms.Label lblSettingWorkPath;
        private System.Windows.Forms.Button btnSee;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoader1;
        private System.Windows.Forms.Label lblPrompt;
    }
}
