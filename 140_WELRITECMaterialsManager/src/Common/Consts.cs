/*
 * Holds static state shared across the materials manager: the host container, the logged-in
 * account's name, password and token, the template-approver flag and the upload tool directory.
 */
using System.IO;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;

namespace WELRITEC.MaterialsManager.Common
{
    public partial class Consts
    {
        #region 宿主

        /// <summary>
        /// 当前宿主应用程序(对象)。
        /// </summary>
        private static ISmartPluginContainer bi;
        /// <summary>
        /// 当前宿主应用程序(对象)。 注意：实际是宿主应用程序自动赋值，不需要手动修改。
        /// </summary>
        public static ISmartPluginContainer HostApp
        {
            // The backing field is static, so assigning replaces the host for every caller in the
            // process, and no null check is made.
            set
            {
                bi = value;
            }
            get
            {
                // Returns null until the host has assigned a value.
                return bi;
            }
        }
        #endregion 宿主

        #region 登录账号
        /// <summary>
        /// 当前登录的账号、密码和令牌（素材库界面从宿主的登录信息取得）：165 的 userName、password、accessToken
        /// </summary>
        public static string UserName { get { return userName; } set { userName = value; } }
        public static string Password { get { return password; } set { password = value; } }
        /// <summary>
        /// Like the two properties above, this is a plain pass-through with no validation.
        /// </summary>
        public static string AccessToken { get { return accessToken; } set { accessToken = value; } }

        /// <summary>
        /// 当前账号是范本库的审核人（审核页只对审核人开放）
        /// </summary>
        public static bool IsTemplateApprover = false;
        #endregion 登录账号

        /// <summary>
        /// 本地素材上传程序（SingleFileUpload.exe）所在目录
        /// </summary>
        public static string TemplateManage_welritecScglUploadpath = Application.GetZBGJStartupRootPath()
            + Path.DirectorySeparatorChar + "utils\\welritec_scgl\\upload";

    }
}
