/*
 * Shows a single rounded button that starts an external clarification-letter tool for the
 * clarification id held in Constants.clarificationId. The click handler asks the manager for the
 * tool's launch parameters and starts the tool. It waits for the tool to exit and then raises
 * OnRefreshBulletinMainForm so the host can reload its view.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    /// <summary>
    /// 澄清补疑-澄清函制作控件类
    /// </summary>
    public class CtrlClarifiSubmission : UserControl
    {
        /// <summary>
        /// Raised with a null sender and null args once the external tool has exited; if no handler
        /// is attached, the raise is skipped.
        /// </summary>
        public EventHandler OnRefreshBulletinMainForm;
        public PanelEx pnlBulletinExternal;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnStartGeneralFileTool;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlClarifiSubmission()
        {
            InitializeComponent();
            // Replaces the colour set in InitializeComponent with the shared constant, so this
            // line must stay after that call.
            btnStartGeneralFileTool.BackColor = Constants.Const_Color_Blue;
        }
        
        /// <summary>
        /// 控件加载事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件触发元素</param>
        private void CtrlBulletinPreview_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// “使用工具制作澄清函”按钮Click事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件触发元素</param>
        private void btnStartTool_Click_Event(object sender, MouseEventArgs e)
        {
            string lInfo = string.Empty;
            // The manager fills lInfo by reference; it is shown only when no parameter string
            // comes back.
            string toolParams = FrmMainControl.Manager.GetOpenToolsUrlClarification(Constants.clarificationId, ref lInfo);
            // A null or empty parameter string means no launch: the user sees the message and the
            // tool is not started.
            if (string.IsNullOrEmpty(toolParams))
            {
                FrmMessage.Show("澄清补疑查询工具启动参数字符串异常，" + lInfo);
            }
            else
            {
                // The tool is expected under the application's startup root (the path joined with the system's
                // separator: Mono starts an exe named with backslashes, but the tool then looks for its assemblies
                // in the wrong folder).
                string toolPath= System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "utils", "welritec_tywjzz", "WELRITEC.GeneralFileMaker.exe");
                Process p= Process.Start(toolPath, toolParams);
                // Blocks the calling UI thread until the tool closes, so the refresh event below
                // fires only after the tool has exited.
                p.WaitForExit();
                p.Dispose();
                // The null check lets the control work without any host listening for the refresh.
                if (OnRefreshBulletinMainForm != null)
                {
                    OnRefreshBulletinMainForm(null, null);
                }
            }
        }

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

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBulletinExternal = new Comm.Controls.VCL.PanelEx();
            this.btnStartGeneralFileTool = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlBulletinExternal.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBulletinExternal
            // 
            this.pnlBulletinExternal.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBulletinExternal.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBulletinExternal.Controls.Add(this.btnStartGeneralFileTool);
            this.pnlBulletinExternal.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBulletinExternal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBulletinExternal.ForeColor = System.Drawing.Color.Black;
            this.pnlBulletinExternal.Location = new System.Drawing.Point(0, 0);
            this.pnlBulletinExternal.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBulletinExternal.Name = "pnlBulletinExternal";
            this.pnlBulletinExternal.Size = new System.Drawing.Size(602, 445);
            this.pnlBulletinExternal.TabIndex = 99;
            // 
            // btnStartGeneralFileTool
            // 
            this.btnStartGeneralFileTool._ForeColor = System.Drawing.Color.White;
            this.btnStartGeneralFileTool._Radius = 9;
            this.btnStartGeneralFileTool._Title = "使用工具制作澄清函";
            this.btnStartGeneralFileTool.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStartGeneralFileTool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnStartGeneralFileTool.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartGeneralFileTool.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnStartGeneralFileTool.Location = new System.Drawing.Point(190, 200);
            this.btnStartGeneralFileTool.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStartGeneralFileTool.Name = "btnStartGeneralFileTool";
            this.btnStartGeneralFileTool.Size = new System.Drawing.Size(222, 44);
            this.btnStartGeneralFileTool.TabIndex = 41;
            this.btnStartGeneralFileTool.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnStartTool_Click_Event);
            // 
            // CtrlClarifiSubmission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBulletinExternal);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlClarifiSubmission";
            this.Size = new System.Drawing.Size(602, 445);
            this.Load += new System.EventHandler(this.CtrlBulletinPreview_Load);
            this.pnlBulletinExternal.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
