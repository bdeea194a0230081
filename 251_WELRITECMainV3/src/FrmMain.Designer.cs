using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SkinForm.FormUI;
using SkinForm;
using WELRITEC.MainV3.Properties;
using WELRITEC.BaseLibrary;
using Comm.Library.Controls;

namespace WELRITEC.MainV3
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.systemNotifyIcon.Visible = false;
                this.systemNotifyIcon.Dispose();
                components.Dispose();
                
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.myPanel1 = new SkinForm.MyPanel();
            this.picTransfer = new System.Windows.Forms.PictureBox();
            this.mpUpdate = new System.Windows.Forms.ProgressBar();
            this.picShopping = new System.Windows.Forms.PictureBox();
            this.systemNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.systemNotifyMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sysNotifyMenu_ShowMainForm = new System.Windows.Forms.ToolStripMenuItem();
            this.sysNotifyMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.sysNotifyMenu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.sysNotifyMenu_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.systemMainMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sysMenuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.sysMenuChangeUser = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sysMenuCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.sysmenuBidManagerGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.sysExportLog = new System.Windows.Forms.ToolStripMenuItem();
            this.sysmenuFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlCtlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.cmsUser = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSetUserLogo = new System.Windows.Forms.ToolStripMenuItem();
            this.miLoginInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miLoginAnother = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTransfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShopping)).BeginInit();
            this.systemMainMenuStrip.SuspendLayout();
            this.pnlCtlMain.SuspendLayout();
            this.cmsUser.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = System.Drawing.Color.Transparent;
            this.myPanel1.Controls.Add(this.picTransfer);
            this.myPanel1.Controls.Add(this.mpUpdate);
            this.myPanel1.Controls.Add(this.picShopping);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myPanel1.Location = new System.Drawing.Point(1, 30);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(1198, 75);
            this.myPanel1.TabIndex = 33;
            // 
            // picTransfer
            // 
            this.picTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picTransfer.Image = global::WELRITEC.MainV3.Properties.Resources.up1;
            this.picTransfer.Location = new System.Drawing.Point(1076, 12);
            this.picTransfer.Name = "picTransfer";
            this.picTransfer.Size = new System.Drawing.Size(54, 54);
            this.picTransfer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picTransfer.TabIndex = 7;
            this.picTransfer.TabStop = false;
            this.picTransfer.Visible = false;
            this.picTransfer.Click += new System.EventHandler(this.picTransfer_Click);

            this.picTransfer.MouseEnter += new System.EventHandler(this.picTransfer_MouseEnter);
            // 
            // mpUpdate
            // 
            this.mpUpdate.Location = new System.Drawing.Point(829, 24);
            this.mpUpdate.Name = "mpUpdate";
            this.mpUpdate.Size = new System.Drawing.Size(159, 23);
            this.mpUpdate.TabIndex = 6;
            this.mpUpdate.Visible = false;
            // 
            // picShopping
            // 
            this.picShopping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picShopping.Image = global::WELRITEC.MainV3.Properties.Resources.shopping;
            this.picShopping.Location = new System.Drawing.Point(1136, 12);
            this.picShopping.Name = "picShopping";
            this.picShopping.Size = new System.Drawing.Size(54, 54);
            this.picShopping.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picShopping.TabIndex = 0;
            this.picShopping.TabStop = false;
            this.picShopping.Click += new System.EventHandler(this.picShopping_Click);
            this.picShopping.Paint += new System.Windows.Forms.PaintEventHandler(this.picShopping_Paint);
            // 
            // systemNotifyIcon
            // 
            this.systemNotifyIcon.ContextMenuStrip = this.systemNotifyMenuStrip;
            this.systemNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("systemNotifyIcon.Icon")));
            this.systemNotifyIcon.Visible = true;
            this.systemNotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.systemNotifyIcon_MouseClick);
            this.systemNotifyIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.systemNotifyIcon_MouseMove);
            // 
            // systemNotifyMenuStrip
            // 
            this.systemNotifyMenuStrip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.systemNotifyMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sysNotifyMenu_ShowMainForm,
            this.sysNotifyMenu_Help,
            this.sysNotifyMenu_About,
            this.sysNotifyMenu_Exit});
            this.systemNotifyMenuStrip.Name = "systemNotifyMenuStrip";
            this.systemNotifyMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // sysNotifyMenu_ShowMainForm
            // 
            this.sysNotifyMenu_ShowMainForm.Name = "sysNotifyMenu_ShowMainForm";
            this.sysNotifyMenu_ShowMainForm.Text = "显示主界面(&M)";
            this.sysNotifyMenu_ShowMainForm.Click += new System.EventHandler(this.Show_MainForm_Click);
            // 
            // sysNotifyMenu_Help
            // 
            this.sysNotifyMenu_Help.Name = "sysNotifyMenu_Help";
            this.sysNotifyMenu_Help.Text = "帮助(&H)";
            this.sysNotifyMenu_Help.Click += new System.EventHandler(this.Help_Application_Click);
            // 
            // sysNotifyMenu_About
            // 
            this.sysNotifyMenu_About.Name = "sysNotifyMenu_About";
            this.sysNotifyMenu_About.Text = "关于(&A)";
            this.sysNotifyMenu_About.Click += new System.EventHandler(this.About_Application_Click);
            // 
            // sysNotifyMenu_Exit
            // 
            this.sysNotifyMenu_Exit.Name = "sysNotifyMenu_Exit";
            this.sysNotifyMenu_Exit.Text = "退出(&X)";
            this.sysNotifyMenu_Exit.Click += new System.EventHandler(this.Exit_Application_Click);
            // 
            // systemMainMenuStrip
            // 
            this.systemMainMenuStrip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.systemMainMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.systemMainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sysMenuOption,
            this.toolStripSeparator3,
            this.sysMenuChangeUser,
            this.sysMenuInvoice,
            this.toolStripSeparator5,
            this.sysMenuCheckUpdate,
            this.toolStripMenuItem4,
            this.sysmenuBidManagerGuide,
            this.sysExportLog,
              this.sysmenuFeedback,
            this.sysMenuHelp,
            this.sysMenuAbout,
            });
            this.systemMainMenuStrip.Name = "systemNotifyMenuStrip";
            this.systemMainMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.systemMainMenuStrip.Size = new System.Drawing.Size(181, 220);
            // 
            // sysMenuOption
            // 
            this.sysMenuOption.Name = "sysMenuOption";
            this.sysMenuOption.Size = new System.Drawing.Size(180, 22);
            this.sysMenuOption.Text = "选项(&O)";
            this.sysMenuOption.Click += new System.EventHandler(this.Options_Application_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // sysMenuChangeUser
            // 
            this.sysMenuChangeUser.Name = "sysMenuChangeUser";
            this.sysMenuChangeUser.Size = new System.Drawing.Size(180, 22);
            this.sysMenuChangeUser.Text = "切换用户(&C)";
            this.sysMenuChangeUser.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // sysMenuInvoice
            // 
            this.sysMenuInvoice.Name = "sysMenuInvoice";
            this.sysMenuInvoice.Size = new System.Drawing.Size(180, 22);
            this.sysMenuInvoice.Text = "发票信息";
            this.sysMenuInvoice.Visible = false;
            // 
            // sysMenuCheckUpdate
            // 
            this.sysMenuCheckUpdate.Name = "sysMenuCheckUpdate";
            this.sysMenuCheckUpdate.Size = new System.Drawing.Size(180, 22);
            this.sysMenuCheckUpdate.Text = "检查更新(&K)";
            this.sysMenuCheckUpdate.Click += new System.EventHandler(this.CheckUpdate_Application_Click);
            // 
            // sysMenuHelp
            // 
            this.sysMenuHelp.Name = "sysMenuHelp";
            this.sysMenuHelp.Size = new System.Drawing.Size(180, 22);
            this.sysMenuHelp.Text = "帮助(&H)";
            this.sysMenuHelp.Visible = false;
            this.sysMenuHelp.Click += new System.EventHandler(this.Help_Application_Click);
            // 
            // sysMenuAbout
            // 
            this.sysMenuAbout.Name = "sysMenuAbout";
            this.sysMenuAbout.Size = new System.Drawing.Size(180, 22);
            this.sysMenuAbout.Text = "关于(&A)";
            this.sysMenuAbout.Click += new System.EventHandler(this.About_Application_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(177, 6);
            // 
            // sysmenuBidManagerGuide
            // 
            this.sysmenuBidManagerGuide.Name = "sysmenuBidManagerGuide";
            this.sysmenuBidManagerGuide.Size = new System.Drawing.Size(180, 22);
            this.sysmenuBidManagerGuide.Text = "投标管家指引";
            this.sysmenuBidManagerGuide.Click += new System.EventHandler(this.sysmenuBidManagerGuide_Click);
            // 
            // sysExportLog
            // 
            this.sysExportLog.Name = "sysExportLog";
            this.sysExportLog.Size = new System.Drawing.Size(180, 22);
            this.sysExportLog.Text = "导出日志";
            this.sysExportLog.Click += new System.EventHandler(this.sysExportLog_Click);
            // 
            // sysmenuFeedback
            // 
            this.sysmenuFeedback.Name = "sysmenuFeedback";
            this.sysmenuFeedback.Size = new System.Drawing.Size(180, 22);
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
            this.pnlCtlMain.Location = new System.Drawing.Point(1, 105);
            this.pnlCtlMain.Name = "pnlCtlMain";
            this.pnlCtlMain.Size = new System.Drawing.Size(1198, 661);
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
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.Black;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1198, 661);
            this.pnlMain.TabIndex = 5;
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            this.pnlMain.Click += new System.EventHandler(this.lblName_Click);
            // 
            // cmsUser
            // 
            this.cmsUser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsUser.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsUser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSetUserLogo,
            this.miLoginInvoice,
            this.toolStripMenuItem1,
             this.miLoginAnother});
            this.cmsUser.Name = "cmsUser";
            this.cmsUser.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsUser.Size = new System.Drawing.Size(125, 76);
            // 
            // miSetUserLogo
            // 
            this.miSetUserLogo.Name = "miSetUserLogo";
            this.miSetUserLogo.Size = new System.Drawing.Size(124, 22);
            this.miSetUserLogo.Text = "设置头像";
            this.miSetUserLogo.Visible = false;
            this.miSetUserLogo.Click += new System.EventHandler(this.设置头像ToolStripMenuItem_Click);
            // 
            // miLoginInvoice
            // 
            this.miLoginInvoice.Name = "miLoginInvoice";
            this.miLoginInvoice.Size = new System.Drawing.Size(124, 22);
            this.miLoginInvoice.Text = "发票信息";
            this.miLoginInvoice.Visible = false;
            this.miLoginInvoice.Click += new System.EventHandler(this.miLoginInvoice_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // miLoginAnother
            // 
            this.miLoginAnother.Name = "miLoginAnother";
            this.miLoginAnother.Size = new System.Drawing.Size(124, 22);
            this.miLoginAnother.Text = "切换用户";
            this.miLoginAnother.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.picLoading);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(498, 306);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Top;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 95;
            this.pnlFormLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = System.Drawing.Color.Transparent;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.White;
            this.lblRetry.Location = new System.Drawing.Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = global::WELRITEC.MainV3.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(11, 9);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLoading.TabIndex = 24;
            this.picLoading.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 768);
            this.Controls.Add(this.pnlFormLoading);
            this.Controls.Add(this.pnlCtlMain);
            this.Controls.Add(this.myPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "FrmMain";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.SkinChangedEvent += new SkinForm.FormUI.FrmSkin.DelSkinChanged(this.FormMain_SkinChangedEvent);
            this.ToolsClick += new System.EventHandler(this.FormMain_OptionButtonClick);
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.MainForm1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShopping)).EndInit();
            this.systemMainMenuStrip.ResumeLayout(false);
            this.pnlCtlMain.ResumeLayout(false);
            this.cmsUser.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NotifyIcon systemNotifyIcon;
        private System.Windows.Forms.ContextMenuStrip systemNotifyMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem sysNotifyMenu_ShowMainForm;
        private System.Windows.Forms.ToolStripMenuItem sysNotifyMenu_Help;
        private System.Windows.Forms.ToolStripMenuItem sysNotifyMenu_About;
        private System.Windows.Forms.ToolStripMenuItem sysNotifyMenu_Exit;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelEx pnlCtlMain;
        private Comm.Controls.VCL.PanelEx pnlMain;

        private System.Windows.Forms.ToolStripMenuItem sysMenuOption;
        private System.Windows.Forms.ToolStripMenuItem sysMenuCheckUpdate;
        private System.Windows.Forms.ToolStripMenuItem sysMenuHelp;
        private System.Windows.Forms.ToolStripMenuItem sysMenuAbout;
      
        private System.Windows.Forms.ContextMenuStrip systemMainMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem sysMenuChangeUser;
        private System.Windows.Forms.ToolStripMenuItem sysmenuFeedback;
        private MyPanel myPanel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem sysMenuInvoice;

        private ContextMenuStrip cmsUser;
        private System.Windows.Forms.ToolStripMenuItem miLoginAnother;
        private System.Windows.Forms.ToolStripMenuItem miSetUserLogo;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sysmenuBidManagerGuide;
        private PictureBox picShopping;

        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private Label lblRetry;
        private PictureBox picLoading;
        private Label lblLoadingText;
        private ToolStripMenuItem miLoginInvoice;
        private ProgressBar mpUpdate;
        private PictureBox picTransfer;
        private ToolStripMenuItem sysExportLog;
    }
}
