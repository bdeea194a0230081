/*
 * Shows one button that launches an external tool for building the change bulletin, then tells the
 * owner to refresh. A click gets launch arguments for Constants.changeBulletinId from the manager,
 * starts the tool from the application's utils folder, waits for it to close and then raises
 * OnRefreshBulletinMainForm.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Model;
using WELRITEC.ProjectManage.UserControls;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    public partial class CtrlChangeSubmission : UserControl
    {    
        /// <summary>
        /// Raised with a null sender and null arguments, only after the tool has exited.
        /// </summary>
        public EventHandler OnRefreshBulletinMainForm;
        public CtrlChangeSubmission()
        {
            InitializeComponent();
            btnStartGeneralFileTool.BackColor = Constants.Const_Color_Blue;
        }

        private void CtrlBulletinPreview_Load(object sender, EventArgs e)
        {
        }    

        #region 启动工具制作变更公告
        private void btnStartTool_Click_Event(object sender, MouseEventArgs e)
        {
            string errmsg = string.Empty;
            // The manager fills errmsg when it returns no arguments, and that message is shown
            // before the tool is skipped.
            string strArguments = FrmMainControl.Manager.GetOpenToolsUrlChange(Constants.changeBulletinId, ref errmsg);
            if (string.IsNullOrEmpty(strArguments))
            {
                FrmMessage.Show("变更公告查询工具启动参数字符串异常，" + errmsg);
                return;
            }
            string appName = BaseLibrary.Application.GetApplicationStartupRootPath() + @"\utils\welritec_tywjzz\WELRITEC.GeneralFileMaker.exe";

            using (Process proc = Process.Start(appName, strArguments))
            {
                // This blocks the UI thread until the tool closes, so the refresh below runs only
                // afterwards.
                proc.WaitForExit();
            }
            if (this.OnRefreshBulletinMainForm != null)
            {
                this.OnRefreshBulletinMainForm(null, null);
            }
        }
        #endregion
    }
}
