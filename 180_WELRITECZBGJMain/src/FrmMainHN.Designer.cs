namespace WELRITEC.ZBGJMain
{
    partial class FrmMainHN
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                systemNotifyIcon.Visible = false;
                systemNotifyIcon.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainHN));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.myPanel1 = new SkinForm.MyPanel();
            this.lblUserName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.systemNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.systemNotifyMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sysNotifyMenu_ShowMainForm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.sysNotifyMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sysNotifyMenu_CheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.sysNotifyMenu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.sysNotifyMenu_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.sysMenuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.systemMainMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.sysMenuChangeUser = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuModifyPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.sysmenuFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlCtlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.myPanel2 = new SkinForm.MyPanel();
            this.lblCopyrightDeclaration = new System.Windows.Forms.Label();
            this.lblExplain = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.myPanel1.SuspendLayout();
            this.systemNotifyMenuStrip.SuspendLayout();
            this.systemMainMenuStrip.SuspendLayout();
            this.pnlCtlMain.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = System.Drawing.Color.Transparent;
            this.myPanel1.Controls.Add(this.lblUserName);
            this.myPanel1.Controls.Add(this.label2);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(1, 30);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(798, 165);
            this.myPanel1.TabIndex = 33;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(689, 10);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(78, 20);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "UserName";
            this.lblUserName.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(62, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(265, 32);
            this.label2.TabIndex = 1;
            this.label2.Text = "越用越聪明的招标管家";
            this.label2.Visible = false;
            // 
            // systemNotifyIcon
            // 
            this.systemNotifyIcon.ContextMenuStrip = this.systemNotifyMenuStrip;
            this.systemNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("systemNotifyIcon.Icon")));
            this.systemNotifyIcon.Visible = true;
            this.systemNotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.systemNotifyIcon_MouseClick);
            // 
            // systemNotifyMenuStrip
            // 
            this.systemNotifyMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.systemNotifyMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sysNotifyMenu_ShowMainForm,
            this.toolStripSeparator2,
            this.sysNotifyMenu_Options,
            this.toolStripSeparator1,
            this.sysNotifyMenu_CheckUpdate,
            this.sysNotifyMenu_About,
            this.toolStripMenuItem2,
            this.sysNotifyMenu_Exit});
            this.systemNotifyMenuStrip.Name = "systemNotifyMenuStrip";
            this.systemNotifyMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.systemNotifyMenuStrip.Size = new System.Drawing.Size(157, 132);
            // 
            // sysNotifyMenu_ShowMainForm
            // 
            this.sysNotifyMenu_ShowMainForm.Name = "sysNotifyMenu_ShowMainForm";
            this.sysNotifyMenu_ShowMainForm.Size = new System.Drawing.Size(156, 22);
            this.sysNotifyMenu_ShowMainForm.Text = "显示主界面(&M)";
            this.sysNotifyMenu_ShowMainForm.Click += new System.EventHandler(this.Show_MainForm_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(153, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // sysNotifyMenu_Options
            // 
            this.sysNotifyMenu_Options.Name = "sysNotifyMenu_Options";
            this.sysNotifyMenu_Options.Size = new System.Drawing.Size(156, 22);
            this.sysNotifyMenu_Options.Text = "选项(&O)";
            this.sysNotifyMenu_Options.Visible = false;
            this.sysNotifyMenu_Options.Click += new System.EventHandler(this.Options_Application_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // sysNotifyMenu_CheckUpdate
            // 
            this.sysNotifyMenu_CheckUpdate.Name = "sysNotifyMenu_CheckUpdate";
            this.sysNotifyMenu_CheckUpdate.Size = new System.Drawing.Size(156, 22);
            this.sysNotifyMenu_CheckUpdate.Text = "检查更新(&K)";
            this.sysNotifyMenu_CheckUpdate.Visible = false;
            this.sysNotifyMenu_CheckUpdate.Click += new System.EventHandler(this.CheckUpdate_Application_Click);
            // 
            // sysNotifyMenu_About
            // 
            this.sysNotifyMenu_About.Name = "sysNotifyMenu_About";
            this.sysNotifyMenu_About.Size = new System.Drawing.Size(156, 22);
            this.sysNotifyMenu_About.Text = "关于(A)";
            this.sysNotifyMenu_About.Visible = false;
            this.sysNotifyMenu_About.Click += new System.EventHandler(this.About_Application_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(153, 6);
            // 
            // sysNotifyMenu_Exit
            // 
            this.sysNotifyMenu_Exit.Name = "sysNotifyMenu_Exit";
            this.sysNotifyMenu_Exit.Size = new System.Drawing.Size(156, 22);
            this.sysNotifyMenu_Exit.Text = "退出(&X)";
            this.sysNotifyMenu_Exit.Click += new System.EventHandler(this.Exit_Application_Click);
            // 
            // sysMenuOption
            // 
            this.sysMenuOption.Name = "sysMenuOption";
            this.sysMenuOption.Size = new System.Drawing.Size(144, 22);
            this.sysMenuOption.Text = "选项(&O)";
            this.sysMenuOption.Click += new System.EventHandler(this.Options_Application_Click);
            // 
            // sysMenuCheckUpdate
            // 
            this.sysMenuCheckUpdate.Name = "sysMenuCheckUpdate";
            this.sysMenuCheckUpdate.Size = new System.Drawing.Size(144, 22);
            this.sysMenuCheckUpdate.Text = "检查更新(&K)";
            this.sysMenuCheckUpdate.Click += new System.EventHandler(this.CheckUpdate_Application_Click);
            // 
            // sysMenuHelp
            // 
            this.sysMenuHelp.Name = "sysMenuHelp";
            this.sysMenuHelp.Size = new System.Drawing.Size(144, 22);
            this.sysMenuHelp.Text = "帮助(&H)";
            this.sysMenuHelp.Visible = false;
            this.sysMenuHelp.Click += new System.EventHandler(this.Help_Application_Click);
            // 
            // sysMenuAbout
            // 
            this.sysMenuAbout.Name = "sysMenuAbout";
            this.sysMenuAbout.Size = new System.Drawing.Size(144, 22);
            this.sysMenuAbout.Text = "关于(&A)";
            this.sysMenuAbout.Click += new System.EventHandler(this.About_Application_Click);
            // 
            // systemMainMenuStrip
            // 
            this.systemMainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sysMenuOption,
            this.toolStripSeparator3,
            this.sysMenuChangeUser,
            this.sysMenuModifyPwd,
            this.toolStripSeparator5,
            this.sysMenuCheckUpdate,
            this.toolStripMenuItem4,
            this.sysmenuFeedback,
            this.sysMenuHelp,
            this.sysMenuAbout});
            this.systemMainMenuStrip.Name = "systemNotifyMenuStrip";
            this.systemMainMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.systemMainMenuStrip.Size = new System.Drawing.Size(145, 176);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(141, 6);
            // 
            // sysMenuChangeUser
            // 
            this.sysMenuChangeUser.Name = "sysMenuChangeUser";
            this.sysMenuChangeUser.Size = new System.Drawing.Size(144, 22);
            this.sysMenuChangeUser.Text = "切换用户(&C)";
            this.sysMenuChangeUser.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // sysMenuModifyPwd
            // 
            this.sysMenuModifyPwd.Name = "sysMenuModifyPwd";
            this.sysMenuModifyPwd.Size = new System.Drawing.Size(144, 22);
            this.sysMenuModifyPwd.Text = "修改密码(&M)";
            this.sysMenuModifyPwd.Click += new System.EventHandler(this.sysMenuModifyPwd_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(141, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(141, 6);
            // 
            // sysmenuFeedback
            // 
            this.sysmenuFeedback.Name = "sysmenuFeedback";
            this.sysmenuFeedback.Size = new System.Drawing.Size(144, 22);
            this.sysmenuFeedback.Text = "用户反馈";
            this.sysmenuFeedback.Click += new System.EventHandler(this.sysmenuFeedback_Click);
            // 
            // pnlCtlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Black;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlCtlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlCtlMain.Controls.Add(this.pnlMain);
            this.pnlCtlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCtlMain.Location = new System.Drawing.Point(1, 195);
            this.pnlCtlMain.Name = "pnlCtlMain";
            this.pnlCtlMain.Size = new System.Drawing.Size(798, 343);
            this.pnlCtlMain.TabIndex = 5;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Controls.Add(this.myPanel2);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.Black;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(798, 343);
            this.pnlMain.TabIndex = 5;
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.lblCopyrightDeclaration);
            this.myPanel2.Controls.Add(this.lblExplain);
            this.myPanel2.Controls.Add(this.lblTitle);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Location = new System.Drawing.Point(0, 0);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(798, 343);
            this.myPanel2.TabIndex = 0;
            // 
            // lblCopyrightDeclaration
            // 
            this.lblCopyrightDeclaration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCopyrightDeclaration.AutoSize = true;
            this.lblCopyrightDeclaration.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCopyrightDeclaration.ForeColor = System.Drawing.Color.DimGray;
            this.lblCopyrightDeclaration.Location = new System.Drawing.Point(281, 322);
            this.lblCopyrightDeclaration.Name = "lblCopyrightDeclaration";
            this.lblCopyrightDeclaration.Size = new System.Drawing.Size(236, 17);
            this.lblCopyrightDeclaration.TabIndex = 2;
            this.lblCopyrightDeclaration.Text = "版权所有：示例软件有限公司";
            this.lblCopyrightDeclaration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblExplain
            // 
            this.lblExplain.AutoSize = true;
            this.lblExplain.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExplain.ForeColor = System.Drawing.Color.DimGray;
            this.lblExplain.Location = new System.Drawing.Point(382, 67);
            this.lblExplain.Name = "lblExplain";
            this.lblExplain.Size = new System.Drawing.Size(154, 21);
            this.lblExplain.TabIndex = 1;
            this.lblExplain.Text = "让天下再无难招的标";
            this.lblExplain.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(413, 31);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "功能宝箱";
            this.lblTitle.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1800000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMainHN
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 540);
            this.Controls.Add(this.pnlCtlMain);
            this.Controls.Add(this.myPanel1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 540);
            this.MinimumSize = new System.Drawing.Size(800, 540);
            this.Name = "FrmMainHN";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "招标管家";
            this.SkinChangedEvent += new SkinForm.FormUI.FrmSkin.DelSkinChanged(this.FormMain_SkinChangedEvent);
            this.ToolsClick += new System.EventHandler(this.FormMain_OptionButtonClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.MainForm1_Load);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.systemNotifyMenuStrip.ResumeLayout(false);
            this.systemMainMenuStrip.ResumeLayout(false);
            this.pnlCtlMain.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
