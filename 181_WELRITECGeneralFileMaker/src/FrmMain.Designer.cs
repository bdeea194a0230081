namespace WELRITEC.GeneralFileMaker
{
    partial class FrmMain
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelUpload = new System.Windows.Forms.Panel();
            this.lblUploadMessage = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelPrjInfo = new System.Windows.Forms.Panel();
            this.panelFinish = new System.Windows.Forms.Panel();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblFile = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblFinish = new System.Windows.Forms.Label();
            this.lblPrjInfo = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelMain.SuspendLayout();
            this.panelUpload.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.panelUpload);
            this.panelMain.Controls.Add(this.panelContent);
            this.panelMain.Controls.Add(this.panel2);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(1, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(898, 612);
            this.panelMain.TabIndex = 18;
            // 
            // panelUpload
            // 
            this.panelUpload.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.panelUpload.Controls.Add(this.lblUploadMessage);
            this.panelUpload.Controls.Add(this.progressBarDownLoad);
            this.panelUpload.Location = new System.Drawing.Point(237, 238);
            this.panelUpload.Name = "panelUpload";
            this.panelUpload.Size = new System.Drawing.Size(425, 137);
            this.panelUpload.TabIndex = 38;
            this.panelUpload.Visible = false;
            // 
            // lblUploadMessage
            // 
            this.lblUploadMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadMessage.AutoEllipsis = true;
            this.lblUploadMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadMessage.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadMessage.ForeColor = System.Drawing.Color.White;
            this.lblUploadMessage.Location = new System.Drawing.Point(21, 47);
            this.lblUploadMessage.Name = "lblUploadMessage";
            this.lblUploadMessage.Size = new System.Drawing.Size(377, 14);
            this.lblUploadMessage.TabIndex = 23;
            this.lblUploadMessage.Text = "正在下载文件...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(8, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Controls.Add(this.panelPrjInfo);
            this.panelContent.Controls.Add(this.panelFinish);
            this.panelContent.Controls.Add(this.panelEdit);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 40);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(898, 572);
            this.panelContent.TabIndex = 21;
            // 
            // panelPrjInfo
            // 
            this.panelPrjInfo.BackColor = System.Drawing.Color.White;
            this.panelPrjInfo.Location = new System.Drawing.Point(199, 27);
            this.panelPrjInfo.Name = "panelPrjInfo";
            this.panelPrjInfo.Size = new System.Drawing.Size(128, 92);
            this.panelPrjInfo.TabIndex = 19;
            this.panelPrjInfo.Visible = false;
            // 
            // panelFinish
            // 
            this.panelFinish.BackColor = System.Drawing.Color.White;
            this.panelFinish.Location = new System.Drawing.Point(612, 27);
            this.panelFinish.Name = "panelFinish";
            this.panelFinish.Size = new System.Drawing.Size(128, 92);
            this.panelFinish.TabIndex = 20;
            this.panelFinish.Visible = false;
            // 
            // panelEdit
            // 
            this.panelEdit.BackColor = System.Drawing.Color.White;
            this.panelEdit.Location = new System.Drawing.Point(413, 27);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(128, 92);
            this.panelEdit.TabIndex = 19;
            this.panelEdit.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(150, 76, 129, 213);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.lblFile);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.lblFinish);
            this.panel2.Controls.Add(this.lblPrjInfo);
            this.panel2.Controls.Add(this.lblEdit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(898, 40);
            this.panel2.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.panel8.Location = new System.Drawing.Point(824, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1, 46);
            this.panel8.TabIndex = 11;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1, 46);
            this.panel7.TabIndex = 10;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.panel6.Location = new System.Drawing.Point(413, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1, 46);
            this.panel6.TabIndex = 9;
            // 
            // lblFile
            // 
            this.lblFile.BackColor = System.Drawing.Color.Transparent;
            this.lblFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFile.ForeColor = System.Drawing.Color.White;
            this.lblFile.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.modelWhite;
            this.lblFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFile.Location = new System.Drawing.Point(1, 0);
            this.lblFile.Name = "lblFile";
            this.lblFile.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblFile.Size = new System.Drawing.Size(205, 40);
            this.lblFile.TabIndex = 8;
            this.lblFile.Text = "选择模板";
            this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseClick);
            this.lblFile.MouseEnter += new System.EventHandler(this.lblFile_MouseEnter);
            this.lblFile.MouseLeave += new System.EventHandler(this.lblFile_MouseLeave);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.panel5.Location = new System.Drawing.Point(619, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 46);
            this.panel5.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.panel4.Location = new System.Drawing.Point(207, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 46);
            this.panel4.TabIndex = 6;
            // 
            // lblFinish
            // 
            this.lblFinish.BackColor = System.Drawing.Color.Transparent;
            this.lblFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFinish.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFinish.ForeColor = System.Drawing.Color.White;
            this.lblFinish.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.finishWhite;
            this.lblFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFinish.Location = new System.Drawing.Point(620, 0);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Padding = new System.Windows.Forms.Padding(58, 0, 28, 0);
            this.lblFinish.Size = new System.Drawing.Size(205, 40);
            this.lblFinish.TabIndex = 5;
            this.lblFinish.Text = "完成";
            this.lblFinish.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFinish.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseClick);
            this.lblFinish.MouseEnter += new System.EventHandler(this.lblFile_MouseEnter);
            this.lblFinish.MouseLeave += new System.EventHandler(this.lblFile_MouseLeave);
            // 
            // lblPrjInfo
            // 
            this.lblPrjInfo.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblPrjInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrjInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrjInfo.ForeColor = System.Drawing.Color.Black;
            this.lblPrjInfo.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.prjInfoBlue;
            this.lblPrjInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrjInfo.Location = new System.Drawing.Point(208, 0);
            this.lblPrjInfo.Name = "lblPrjInfo";
            this.lblPrjInfo.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblPrjInfo.Size = new System.Drawing.Size(205, 40);
            this.lblPrjInfo.TabIndex = 4;
            this.lblPrjInfo.Text = "项目信息";
            this.lblPrjInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPrjInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseClick);
            this.lblPrjInfo.MouseEnter += new System.EventHandler(this.lblFile_MouseEnter);
            this.lblPrjInfo.MouseLeave += new System.EventHandler(this.lblFile_MouseLeave);
            // 
            // lblEdit
            // 
            this.lblEdit.BackColor = System.Drawing.Color.Transparent;
            this.lblEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEdit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEdit.ForeColor = System.Drawing.Color.White;
            this.lblEdit.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.editWhite;
            this.lblEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEdit.Location = new System.Drawing.Point(414, 0);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Padding = new System.Windows.Forms.Padding(58, 0, 28, 0);
            this.lblEdit.Size = new System.Drawing.Size(205, 40);
            this.lblEdit.TabIndex = 3;
            this.lblEdit.Text = "编辑";
            this.lblEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEdit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseClick);
            this.lblEdit.MouseEnter += new System.EventHandler(this.lblFile_MouseEnter);
            this.lblEdit.MouseLeave += new System.EventHandler(this.lblFile_MouseLeave);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1800000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 644);
            this.Controls.Add(this.panelMain);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "FrmMain";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.Text = "公告文件制作工具";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.panelMain.ResumeLayout(false);
            this.panelUpload.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblFinish;
        private System.Windows.Forms.Label lblPrjInfo;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Panel panelFinish;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Panel panelPrjInfo;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panelUpload;
        private System.Windows.Forms.Label lblUploadMessage;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
    }
}
