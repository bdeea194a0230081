/*
 * Shows a web page in an embedded browser control when the form loads. The page address comes from
 * the configured service URL and carries the login token, plus the tender id in edit mode.
 */
using WELRITEC.ProjectManage.Common;
using Xilium.CefGlue.WindowsForms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManageService;
using WELRITEC.ShowDoc;
using System;
using System.Windows.Forms;

#pragma warning disable CS8618
namespace WELRITEC.ProjectManage.Views.ProjectApproval.MasterForm
{
    /// <summary>
    //  独立招标修改页
    /// </summary>
    public partial class FrmPrjApprovalWithWebkit : Form
    {
        /// <summary>
        /// Read only when the form loads, so set it before showing the form; when true,
        /// Constants.tenderId is added as the id parameter.
        /// </summary>
        public bool IsEditMode = false;
        public FrmPrjApprovalWithWebkit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化web浏览器
        /// </summary>
        private void InitializeWebBrowser()
        {
            try
            {
                CefWebBrowser webControl = new CefWebBrowser();
                // Both context menu properties are cleared so no WinForms right-click menu is
                // attached to the browser.
                webControl.ContextMenuStrip = null;
                webControl.ContextMenu = null;

                // A service URL containing "/bidprocurement/" becomes one ending in "/new_web/#/";
                // without that segment the URL stays unchanged.
                string baseUrl = SettingConfig.SystemConfigManager().GetServiceUrl().Replace("/bidprocurement/", "/new_web/#/");

                if (IsEditMode)
                {
                    webControl.StartUrl = baseUrl + "independentBid/excessivePage?token=" + Constants.MembershipApp.LoginAccount.AccessToken + "&id=" + Constants.tenderId;
                }
                else
                {
                    webControl.StartUrl = baseUrl + "independentBid/excessivePage?token=" + Constants.MembershipApp.LoginAccount.AccessToken;
                }                
                FrmMainControl.Manager.EmbedControl(webControl, this);
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the form stays open without a browser.
                LogHelper.WriteLog("初始化立项流程编辑界面容器异常，", ex);
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPrjApprovalWithWebkit_Load(object sender, EventArgs e)
        {
            InitializeWebBrowser();
        }
    }
}
