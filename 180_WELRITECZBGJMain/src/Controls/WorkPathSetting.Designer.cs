namespace WELRITEC.ZBGJMain.Controls
{
    partial class WorkPathSetting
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
            this.asynchLoader1 = new Comm.Controls.Asynchronous.AsynchLoader();
            this.btnSee = new System.Windows.Forms.Button();
            this.txtpath = new System.Windows.Forms.TextBox();
            this.lblSettingWorkPath = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.pnlHostUrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHostUrl
            // 
            this.pnlHostUrl.BackColor = System.Drawing.Color.White;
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
            this.asynchLoader1.BackColor = System.Drawing.Color.LightGray;
            this.asynchLoader1.IsShowButton = false;
            this.asynchLoader1.IsShowInCenter = false;
            this.asynchLoader1.IsShowWindow = true;
            this.asynchLoader1.LoadingInfo = "正在复制文件，请稍候...";
            this.asynchLoader1.Location = new System.Drawing.Point(28, 119);
            this.asynchLoader1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.asynchLoader1.Name = "asynchLoader1";
            this.asynchLoader1.Size = new System.Drawing.Size(416, 191);
            this.asynchLoader1.TabIndex = 11;
            this.asynchLoader1.Visible = false;
            // 
            // btnSee
            // 
            this.btnSee.Location = new System.Drawing.Point(381, 27);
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
            this.txtpath.Location = new System.Drawing.Point(97, 27);
            this.txtpath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtpath.Name = "txtpath";
            this.txtpath.Size = new System.Drawing.Size(278, 25);
            this.txtpath.TabIndex = 1;
            this.txtpath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtpath_KeyPress);
            // 
            // lblSettingWorkPath
            // 
            this.lblSettingWorkPath.AutoSize = true;
            this.lblSettingWorkPath.Location = new System.Drawing.Point(30, 30);
            this.lblSettingWorkPath.Name = "lblSettingWorkPath";
            this.lblSettingWorkPath.Size = new System.Drawing.Size(61, 19);
            this.lblSettingWorkPath.TabIndex = 0;
            this.lblSettingWorkPath.Text = "工作目录";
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
            this.pnlHostUrl.ResumeLayout(false);
            this.pnlHostUrl.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlHostUrl;
        private System.Windows.Forms.TextBox txtpath;
        private System.Windows.Forms.Label lblSettingWorkPath;
        private System.Windows.Forms.Button btnSee;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoader1;
    }
}
