using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;
using ImageType = WELRITEC.BaseLibrary.ImageType;
using WELRITEC.BaseService;
using WELRITEC.BaseService.Model;
using WELRITEC.FrmMessageBox;

namespace NetUpgrade
{
    /// <summary>
    /// 升级程序：NetUpgrade.exe /launchstart [/1|/2]（1 手动，2 自动）。
    /// 向平台询问最新版本，与程序目录下 version.client 的本地版本比较，告知是否有新版本；
    /// 自动检查时只在有新版本时提示。
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ApplicationInfo info = GetApplicationInfo(Application.StartupPath);
            if (HasNewVersion(info))
            {
                FrmMessage.Show("当前版本 " + info.ApplicationLocalVersion + "\n发现新版本 " + info.ApplicationReleaseVersion, info.ApplicationIntro, "在线升级", FrmMessageType.OK, ImageType.noImg);
            }
            else if (Array.IndexOf(args, "/1") >= 0)
            {
                FrmMessage.Show("恭喜，您的投标管家已经是最新版本！", "在线升级", FrmMessageType.OK);
            }
        }

        /// <summary>
        /// 本地版本取自 version.client（//Version/Local），最新版本、说明和下载地址取自平台；
        /// 平台没有回答时 ApplicationReleaseVersion 为 null。
        /// </summary>
        public static ApplicationInfo GetApplicationInfo(string startupPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(startupPath, "version.client"));
            ApplicationInfo info = new ApplicationInfo();
            info.ApplicationName = Consts.ApplicationName;
            info.ApplicationLocalVersion = doc.SelectSingleNode("//Version/Local").InnerText;
            VersionInfo versionInfo = BaseServiceFactory.GetBaseService().GetToolUpdateVersionInfo(info.ApplicationLocalVersion);
            if (versionInfo != null)
            {
                info.ApplicationReleaseVersion = versionInfo.NewVersion;
                info.ApplicationIntro = versionInfo.Describe;
                info.ApplicationUpdateUrl = versionInfo.DownUrl;
            }
            return info;
        }

        /// <summary>
        /// 平台的版本号（如 1.0.0.2024020101）大于本地版本号时有新版本。
        /// </summary>
        public static bool HasNewVersion(ApplicationInfo info)
        {
            Version release, local;
            return Version.TryParse(info.ApplicationReleaseVersion, out release)
                && Version.TryParse(info.ApplicationLocalVersion, out local)
                && release > local;
        }
    }
}
