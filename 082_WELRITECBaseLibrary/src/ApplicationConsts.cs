/*
 * Resolves local directory and config-file paths from the executable's startup folder, the
 * configured work path and the current user, and creates many of those directories on first
 * request. It also hashes passwords and URL-escapes or encodes request text according to
 * configured modes, and sends WM_COPYDATA messages to a host window that it finds by its exact
 * title. Most path getters build on GetApplicationStartupRootPath. Per-user paths build on
 * GetApplicationResDataPath, which fixes UserName the first time it runs without one. Settings
 * come from SettingConfig.SystemConfigManager(), either directly or through the cache behind
 * GetSystemConfig().
 */
using Comm.Library.Log;
using Comm.Library.Security;
using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using WELRITEC.BaseModel;
using System.IO;


namespace WELRITEC.BaseLibrary
{
    public class ApplicationConsts
    {
        #region  Constant
        /// <summary>
        /// 应用程序名称
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                // Nothing is cached here: each access goes back through
                // SettingConfig.SystemConfigManager().
                return SettingConfig.SystemConfigManager().GetAppSettingsAppName();
            }
        }
        /// <summary>
        /// 应用程序标识
        /// </summary>
        public const string ApplicationId = "WELRITEC.MainV3";
        /// <summary>
        /// 资源路径(不带斜杠)
        /// </summary>
        public readonly static string ImageResourcePath = "";
        /// <summary>
        /// 默认的系统配置文件名
        /// </summary>
        private const string ConfigFileName = "Setting.config";
        /// <summary>
        /// GetServiceConfigFile and GetMessageCenterConfigFile resolve Services.config and
        /// MessageCenter.xml inside the Config folder. GetCAConfigFile and GetPDFConfigFile resolve
        /// CA.config and PDF.config inside the CA folder, and both folders sit under the root path.
        /// </summary>
        private const string ServiceConfigFileName = "Services.config";
        private const string CAConfigFileName = "CA.config";
        private const string PDFConfigFileName = "PDF.config";
        private const string MessageCenterConfigFileName = "MessageCenter.xml";

        /// <summary>
        /// 投标文件附件
        /// </summary>
        private const string BiddingAttachment = "BiddingAttachment";
        /// <summary>
        /// 出让文件
        /// </summary>
        private const string ChuRangFile = "ChuRangFile";
        /// <summary>
        /// 报名信息附件
        /// </summary>
        private const string ApplyInfoAttachment = "ApplyInfoAttachment";
        /// <summary>
        /// 中标通知书附件
        /// </summary>
        private const string PayAttachment = "PayAttachment";
        /// <summary>
        /// 成交结果公告/中标结果公告附件
        /// </summary>
        private const string ResultNoticeAttachment = "ResultNoticeAttachment";
        /// <summary>
        /// 非招标投标报价附件
        /// </summary>
        private const string NonTenderQuotedPriceAttachment = "QuotedPriceAttachment";


        /// <summary>
        /// 用户名称
        /// </summary>
        private static string userName = null;

        /// <summary>
        /// 版本号
        /// </summary>
        public static string Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// 启动路径
        /// </summary>
        public static string StartupPath = GetApplicationStarupPath();
        #endregion

        /// <summary>
        /// Cache behind GetSystemConfig. It stays null until the first call and then holds that
        /// SettingConfig. Several members skip it and call SettingConfig.SystemConfigManager()
        /// directly.
        /// </summary>
        private static SettingConfig _systemConfig = null;

        /// <summary>
        /// Static field initializers run before this body, so StartupPath is already set when
        /// GetApplicationImagesPath resolves the root folder. First use of the class therefore
        /// creates &lt;root&gt;\Images. ImageResourcePath becomes
        /// &lt;root&gt;\Images\WELRITEC.Main, and that last subfolder is not created.
        /// </summary>
        static ApplicationConsts()
        {
            ImageResourcePath = Path.Combine(GetApplicationImagesPath(), "WELRITEC.Main");
        }

        /// <summary>
        /// 通过参数启动打开标书
        /// </summary>
        #region SendMessage
        /// <summary>
        /// 发送给GXT.Main的消息常量
        /// 消息代表：带参数打开
        /// </summary>
        private const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// 带第三方参数打开
        /// </summary>
        private const int WParam_RUN = 0;
        /// <summary>
        /// 消息传递相关的API声明
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        static extern int SendMessage(int hWnd, int Msg, int wParam, ref WindowsMessageItem lParam);

        /// <summary>
        /// Returns the handle of a top-level window whose title matches, or 0 when none does. With
        /// a null class name only the title is compared, and the SendMessage helpers treat 0 as
        /// host window not found.
        /// </summary>
        [DllImport("User32.dll")]
        static extern int FindWindow(string lpClassName, string lpWindowName);
        #endregion SendMessage

        #region  Property
        /// <summary>
        /// 用户名
        /// </summary>
        public static string UserName
        {
            get
            {
                return userName;
            }
            // Changing the name moves every later GetApplicationResDataPath result to another
            // folder. Paths already handed out are not updated.
            set
            {
                userName = value;
            }
        }
        #endregion

        #region 设置窗口获取焦点
        /// <summary>  
        /// 切换窗口到前台  
        /// </summary>  
        /// <param name="hWnd"></param>  
        /// <param name="fAltTab"></param>  
        /// <returns></returns>  
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        //显示窗口的Api函数，SW_NORMAL表示为一般窗口  
        [DllImport("user32.dll", CharSet = CharSet.Auto)]   
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
        #endregion

        #region MyRegion

        /// <summary>
        /// The first call stores the result of SettingConfig.SystemConfigManager() in
        /// _systemConfig, and later calls return that stored instance.
        /// </summary>
        public static SettingConfig GetSystemConfig()
        {
            if (_systemConfig != null)
                return _systemConfig;
            _systemConfig = SettingConfig.SystemConfigManager();
            return _systemConfig;
        }

        #endregion

        /// <summary>
        /// 获取应用程序名称
        /// </summary>
        /// <returns></returns>
        public static string GetAppName()
        {
            // Example: C:\app\WELRITEC.MainV3.exe gives WELRITEC.MainV3, which
            // GetApplicationStartupRootPath compares with the main-program names.
            string appName = Path.GetFileName(System.Windows.Forms.Application.ExecutablePath);
            if (Path.HasExtension(appName))
            {
                appName = appName.Replace(Path.GetExtension(appName), "");
            }
            return appName;
        }

        /// <summary>
        /// 获取应用程序启动路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationStarupPath()
        {
            // The path is lowercased, so every path built from StartupPath has a lowercase prefix.
            // The utils check in GetApplicationStartupRootPath lowercases its side as well.
            string startPath = Application.StartupPath.ToLower();
            return startPath;
        }
        /// <summary>
        /// 获取应用程序启动目录的RES资源目录
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationStartupRootResPath()
        {
            // The res folder is taken from the root folder, not from StartupPath, so tools started
            // from a utils subfolder use the main program's resources.
            return Path.Combine(GetApplicationStartupRootPath(), "res");
        }
        /// <summary>
        /// 获取应用程序启动目录的RES资源目录（分系统版本型号）
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationStartupRootResPlatformPath()
        {
            string ResPath = GetApplicationStartupRootResPath();
            // Adds the configured platform type as a subfolder, giving <root>\res\<platform type>;
            // nothing is created on disk.
            return Path.Combine(ResPath, SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());
        }

        /// <summary>
        /// 获取应用程序启动目录
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationStartupRootPath()
        {
            string appName = GetAppName();
            if (appName == ApplicationConsts.ApplicationId || appName == "WELRITEC.BiddingFileMakerV2" || appName=="WELRITEC.BiddingFileMaker")
            {
                return StartupPath;
            }
            else
            {
                string strPath = Path.GetDirectoryName(StartupPath);
                if (Path.GetFileName(strPath).ToLower() == "utils")
                {
                    strPath = Path.GetDirectoryName(strPath);
                    return strPath;
                }
            }
            return StartupPath;
        }

        /// <summary>
        /// 获取正式环境数据路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationNormalData()
        {
            // A non-empty configured work path wins; otherwise <root>\Data is returned. Neither
            // path is created here.
            string WorkPath = GetSystemConfig().GetWorkPath();
            if (!string.IsNullOrEmpty(WorkPath))
            {

                return WorkPath;
            }
            return GetApplicationStartupRootPath() + @"\Data";
        }

        public static string GetApplicationResTempPath()
        {
            // The temp, report and utils folders hang off StartupPath, while Config, ocxfiles, CA,
            // Buffer, Images and Template hang off the root folder. The two bases differ only for
            // tools running from a utils subfolder.
            return ApplicationConsts.StartupPath + @"\temp";
        }

        public static string GetApplicationReportPath()
        {
            return ApplicationConsts.StartupPath + @"\report";
        }

        public static string GetApplicationResConfigPath()
        {
            return GetApplicationStartupRootPath() + @"\Config";
        }

        public static string GetApplicationResOcxfilesPath()
        {
            return GetApplicationStartupRootPath() + @"\ocxfiles";
        }

        /// <summary>
        /// CA临时文件夹
        /// </summary>
        /// <returns></returns>
        public static string GetCAPDFResConfigPath()
        {
            return GetApplicationStartupRootPath() + @"\CA";
        }
        /// <summary>
        /// 获取应用工具目录
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationResPluginsPath()
        {
            return ApplicationConsts.StartupPath + @"\utils";
        }

        /// <summary>
        /// 获取一个默认的账户名
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultUserName()
        {
            // Builds guest_ plus the letters and digits of the MAC address and a fixed suffix,
            // then lowercases it. A WMI value 00:1A:2B:3C:4D:5E yields guest_001a2b3c4d5e before
            // the suffix, and the System.Net form 001A2B3C4D5E gives the same text because
            // separators are dropped. The guest_ prefix is what GetApplicationResDataPath tests to
            // send the user to the shared guest folder. Without any MAC address the result is
            // plain guest, which has no underscore and so does not take that route.
            string userName = "guest_";
            string macAddress = GetMACAddress();
            if (!string.IsNullOrEmpty(macAddress))
            {
                foreach (char c in macAddress)
                {
                    if (Char.IsNumber(c) || Char.IsLetter(c))
                    {
                        userName += c;
                    }
                }
                userName += "@bidclient.example";
                userName = userName.ToLower();
            }
            else
            {
                userName = "guest";
            }
            return userName;
        }

        /// <summary>
        /// 获取GUEST账户存放数据文件目录
        /// </summary>
        /// <returns></returns>
        public static string GetGustWorkPath()
        {
            // Creates <work path>\guest if it is missing. With an empty configured work path,
            // Path.Combine returns the relative path guest, which resolves against the process's
            // current directory.
            string workPath = GetSystemConfig().GetWorkPath();
            string gustWorkPath = System.IO.Path.Combine(workPath, "guest");
            if (!Directory.Exists(gustWorkPath))
                Directory.CreateDirectory(gustWorkPath);
            return gustWorkPath;
        }
        /// <summary>
        /// 获取公告PDF存放路径
        /// </summary>
        public static string GetBulletinPdfFilePath()
        {
            // Each of these PDF folders is a fixed subfolder of the guest work folder, created on
            // demand. The location does not depend on UserName.
            string gustWorkPath = GetGustWorkPath();
            string bulletinPdfFilePath = System.IO.Path.Combine(gustWorkPath, "bulletinPdfFilePath");
            if (!Directory.Exists(bulletinPdfFilePath))
                Directory.CreateDirectory(bulletinPdfFilePath);
            return bulletinPdfFilePath;
        }

        /// <summary>
        /// 获取招标文件PDF存放路径
        /// </summary>
        public static string GetBiddingDocumentPdfFilePath()
        {
            string gustWorkPath = GetGustWorkPath();
            string biddingDocumentPdfFilePath = System.IO.Path.Combine(gustWorkPath, "biddingDocumentPdfFilePath");
            if (!Directory.Exists(biddingDocumentPdfFilePath))
                Directory.CreateDirectory(biddingDocumentPdfFilePath);
            return biddingDocumentPdfFilePath;
        }


        /// <summary>
        /// 获取发票PDF存放路径
        /// </summary>
        public static string GetInvoicePdfFilePath()
        {
            string gustWorkPath = GetGustWorkPath();
            string invoicePdfFilePath = System.IO.Path.Combine(gustWorkPath, "invoicePdfFilePath");
            if (!Directory.Exists(invoicePdfFilePath))
                Directory.CreateDirectory(invoicePdfFilePath);
            return invoicePdfFilePath;
        }

        /// <summary>
        /// 获取用户账户存放数据文件目录
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationResDataPath()
        {
            // Returns the per-user data root without creating it. Callers that append a subfolder
            // create the whole chain at once, because Directory.CreateDirectory also creates
            // missing parents.
            string workPath = GetSystemConfig().GetWorkPath();
            // The first call without a user name fixes one: the configured anonymous account, or
            // else the MAC-based default. It is stored in UserName, so later calls reuse it.
            if (string.IsNullOrEmpty(UserName))
            {
                UserName = SettingConfig.SystemConfigManager().GetAnonymousAccount();
                if (string.IsNullOrEmpty(UserName))
                {
                    UserName = GetDefaultUserName();
                }
            }
            // A MAC-based default name and any configured account starting with guest_ both share
            // <work path>\guest.
            if (userName.StartsWith("guest_"))
            {
                return System.IO.Path.Combine(workPath, "guest");
            }
            // Other users get <work path>\<user>_<MD5 of service host>, so the same account used
            // against different servers keeps separate data.
            string host = SettingConfig.SystemConfigManager().GetSysConfigurationServiceHost();
            // The trailing slash is added before hashing so that hosts written with and without it
            // give the same folder.
            if (!host.EndsWith("/"))
            {
                host = host + "/";
            }
            if (host.Substring(0, host.IndexOf("//") + 2).ToLower() == "https://")
            {
                host = "http://" + host.Substring(host.IndexOf("//") + 2, host.Length - host.LastIndexOf("//") - 2);
            }
            host = StringCryptography.StringTo32MD5(host);
            string appDataFileName = userName + "_" + host;
            return System.IO.Path.Combine(workPath, appDataFileName);
        }

        /// <summary>
        /// 获取应用基础业务数据暂存区
        /// </summary>
        public static string GetApplicationBufferPath()
        {
            // Buffer is created if it is missing. GetApplicationProjectBufferPath adds one folder
            // per project id below it.
            string path = GetApplicationStartupRootPath() + @"\Buffer";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 获取图片路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationImagesPath()
        {
            string path = GetApplicationStartupRootPath() + @"\Images";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 获取投标模板目录
        /// </summary>
        /// <returns></returns>
        public static string GetBidMakerTemplatePath()
        {
            // Every template folder lives under <root>\Template and is created on demand.
            string path = GetApplicationStartupRootPath() + @"\Template\BidMaker";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 获取招标制标模板目录
        /// </summary>
        /// <returns></returns>
        public static string GetBiddingMakerTemplatePath()
        {
            // Passes an empty phase type, which selects BiddingMaker.
            return GetBiddingMakerTemplatePath("");
        }

        /// <summary>
        /// 获取招标制标模板目录（按文件阶段类型）
        /// </summary>
        /// <param name="filePhaseType">文件阶段类型</param>
        /// <returns></returns>
        public static string GetBiddingMakerTemplatePath(string filePhaseType)
        {
            string path = "";
            // Only phase type 00 selects the Prequalification templates; any other value,
            // including empty, selects BiddingMaker. filePhaseType must not be null, since Equals
            // is called on it.
            if (filePhaseType.Equals("00"))
            {
                path = GetApplicationStartupRootPath() + @"\Template\Prequalification";
            }
            else
            {
                path = GetApplicationStartupRootPath() + @"\Template\BiddingMaker";
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
        /// <summary>
        /// 获取招标制标模板目录
        /// </summary>
        /// <returns></returns>
        public static string GetBiddingFileMakerTemplatePath()
        {
            string path = "";
            path = GetApplicationStartupRootPath() + @"\Template\BiddingFileMaker";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
        /// <summary>
        /// 获取通用招标制标模板目录
        /// </summary>
        /// <returns></returns>
        public static string GetGeneralFileMakerTemplatePath()
        {
            string path = "";
            path = GetApplicationStartupRootPath() + @"\Template\GeneralFileMaker";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }


        /// <summary>
        /// 获取公告数据目录
        /// </summary>
        public static string GetApplicationAnnouncementListDataPath()
        {
            // The announcement and project folders depend on the current user through
            // GetApplicationResDataPath. CreateDirectory also creates that per-user parent when it
            // is absent.
            string path = GetApplicationResDataPath() + @"\Announcement";
            
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 获取项目数据目录
        /// </summary>
        public static string GetApplicationProjectDataPath()
        {
            string path = GetApplicationResDataPath() + @"\Project";

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 获取公共资源中心公告保存目录
        /// </summary>
        public static string GetApplicationAnnouncementListDataPathBySupplierId()
        {

            // Resolves to the same folder as GetApplicationAnnouncementListDataPath, which has
            // already created it. No further part is added to the path.
            string path = GetApplicationAnnouncementListDataPath();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }


        /// <summary>
        /// 获取应用程序缓存服务器数据路径
        /// </summary>
        public static string GetApplicationProjectBufferPath(string projectId)
        {
            // Example: project id P1 gives <root>\Buffer\P1. An empty id yields <root>\Buffer
            // followed by a separator.
            string path = GetApplicationBufferPath() + System.IO.Path.DirectorySeparatorChar + projectId;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 获取完整业务数据的目录
        /// </summary>
        /// <param name="path">目录</param>
        /// <returns></returns>
        public static string GetFullResDataPath(string path)
        {
            // Plain concatenation under the per-user data root; nothing is created or checked.
            return GetApplicationResDataPath() + System.IO.Path.DirectorySeparatorChar + path;
        }

        /// <summary>
        /// 获取完整业务数据的Configuration目录
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFullResConfigPath(string path)
        {
            return System.IO.Path.Combine(GetApplicationResConfigPath(), path);
        }

        /// <summary>
        /// 获取CA驱动配置目录
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetCAPDFResConfigPath(string path)
        {
            return System.IO.Path.Combine(GetCAPDFResConfigPath(), path);
        }

        /// <summary>
        /// 完整业务数据的Configuration/Setting.config文件
        /// </summary>
        /// <returns></returns>
        public static string GetConfigFile()
        {
            return GetFullResConfigPath(ConfigFileName);
        }
        public static string GetServiceConfigFile()
        {
            return GetFullResConfigPath(ServiceConfigFileName);
        }

        public static string GetPDFConfigFile()
        {
            return GetCAPDFResConfigPath(PDFConfigFileName);
        }

        public static string GetCAConfigFile()
        {
            return GetCAPDFResConfigPath(CAConfigFileName);
        }

        /// <summary>
        /// 获取消息中心文件目录
        /// </summary>
        /// <returns></returns>
        public static string GetMessageCenterConfigFile()
        {
            return GetFullResConfigPath(MessageCenterConfigFileName);
        }

        /// <summary>
        /// 报名信息附件
        /// </summary>
        /// <returns></returns>
        public static string GetApplyInfoAttachmentFile()
        {
            // Each attachment folder ends with a directory separator, so a file name can be
            // appended directly. Each is a fixed subfolder of the per-user data root and is
            // created if missing.
            string path = GetApplicationResDataPath() +
                System.IO.Path.DirectorySeparatorChar + ApplyInfoAttachment + System.IO.Path.DirectorySeparatorChar;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
        /// <summary>
        /// 中标结果公告/成交结果公告
        /// </summary>
        /// <returns></returns>
        public static string GetResultNoticeAttachmentFile()
        {
            string path = GetApplicationResDataPath() +
                System.IO.Path.DirectorySeparatorChar + ResultNoticeAttachment + System.IO.Path.DirectorySeparatorChar;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 固定中标通知书支付信息排头
        /// </summary>
        /// <returns></returns>
        public static string GetPayAttachmentFile()
        {
            string path = GetApplicationResDataPath() +
                System.IO.Path.DirectorySeparatorChar + PayAttachment + System.IO.Path.DirectorySeparatorChar;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 投标文件附件
        /// </summary>
        /// <returns></returns>
        public static string GetBiddingAttachmentFile()
        {
            string path = GetApplicationResDataPath() +
                System.IO.Path.DirectorySeparatorChar + BiddingAttachment + System.IO.Path.DirectorySeparatorChar;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 出让材料附件
        /// </summary>
        /// <returns></returns>
        public static string GetBiddingChuRangFilePath()
        {
            string path = GetApplicationResDataPath() +
                System.IO.Path.DirectorySeparatorChar + ChuRangFile + System.IO.Path.DirectorySeparatorChar;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 非招标安装的用户目录
        /// </summary>
        /// <returns></returns>
        public static string GetUserInfoFile()
        {
            string path = GetApplicationResDataPath() +
                System.IO.Path.DirectorySeparatorChar + "UserInfoFile" + System.IO.Path.DirectorySeparatorChar;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }


        #region 非招标

        /// <summary>
        /// 报价附件存放目录
        /// </summary>
        /// <returns></returns>
        public static string GetNonTenderQuotedPriceFilePath()
        {
            string path = GetApplicationResDataPath() +
                System.IO.Path.DirectorySeparatorChar + NonTenderQuotedPriceAttachment + System.IO.Path.DirectorySeparatorChar;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
        #endregion

        #region 密码处理
        /// <summary>
        /// 处理密码
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string GetPasswordHash(string password)
        {
            // The hash mode is read from configuration on each call. The SHA modes pass the width
            // from the mode name to StringToSHA, and 32-MD5 hashes the password alone. None means
            // Base64 of the UTF-8 bytes, not an unchanged password. Any other value, including
            // empty, returns the password unchanged.
            string passwordHastType = SettingConfig.SystemConfigManager().GetAppSettingsPasswordHashType();
            string passwordHash = string.Empty;
            switch (passwordHastType)
            {
                case "40-SHA":
                    passwordHash = StringCryptography.StringToSHA(password, 40);
                    break;
                case "64-SHA":
                    passwordHash = StringCryptography.StringToSHA(password, 64);
                    break;
                case "96-SHA":
                    passwordHash = StringCryptography.StringToSHA(password, 96);
                    break;
                case "128-SHA":
                    passwordHash = StringCryptography.StringToSHA(password, 128);
                    break;
                case "32-MD5":
                    passwordHash = StringCryptography.StringTo32MD5(password);
                    break;
                case "None":
                    passwordHash = EncodingBase64.EncodeBase64("utf-8", password);
                    break;
                default:
                    passwordHash = password;

                    break;

            }
            return passwordHash;
        }

        /// <summary>
        /// 处理密码
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        public static string GetPasswordHash(string userName, string password)
        {
            // Same modes as the one-argument overload plus an explicit plaintext case, which gives
            // the same result as the default. The two overloads therefore differ only under
            // 32-MD5.
            string passwordHastType = SettingConfig.SystemConfigManager().GetAppSettingsPasswordHashType();
            string passwordHash = string.Empty;
            switch (passwordHastType)
            {
                case "plaintext":
                    passwordHash = password;
                    break;
                case "40-SHA":
                    passwordHash = StringCryptography.StringToSHA(password, 40);
                    break;
                case "64-SHA":
                    passwordHash = StringCryptography.StringToSHA(password, 64);
                    break;
                case "96-SHA":
                    passwordHash = StringCryptography.StringToSHA(password, 96);
                    break;
                case "128-SHA":
                    passwordHash = StringCryptography.StringToSHA(password, 128);
                    break;
                case "32-MD5":
                    //此处以用户名拼接密码，防止不同账户密码一致的情况下看到对方文件。
                    passwordHash = StringCryptography.StringTo32MD5(userName + "|" + password);
                    break;
                case "None":
                    passwordHash = EncodingBase64.EncodeBase64("utf-8", password);
                    break;
                default:
                    passwordHash = password;

                    break;

            }
            return passwordHash;
        }
        #endregion

        public static string GetHttpEscape(string stringToEscape)
        {
            // The escape mode comes from configuration. Input of 32766 characters or more is
            // escaped in consecutive slices of that size plus a remainder, and the escaped pieces
            // are joined in order.
            string httpEscape = SettingConfig.SystemConfigManager().GetAppSettingsHttpEscape();
            string result = string.Empty;
            int maxLength = 32766;
            switch (httpEscape)
            {
                // EscapeUriString leaves reserved characters such as + unescaped, so + is replaced
                // with %2B afterwards.
                case "EscapeUriString":
                    if (stringToEscape.Length < maxLength)
                    {
                        result = Uri.EscapeUriString(stringToEscape);
                    }
                    else
                    {
                        // Example: 70000 characters gives count 2, slices 0–32765 and 32766–65531,
                        // then a remainder of 4468 characters starting at 65532. At exactly 32766
                        // characters count is 1 and the remainder is empty.
                        int count = stringToEscape.Length / maxLength;
                        //分段URLEscape
                        for (int i = 0; i < count; i++)
                        {
                            string parameter = stringToEscape.Substring(i * maxLength, maxLength);
                            result += Uri.EscapeUriString(parameter);
                        }
                        string endParameter = stringToEscape.Substring(count * maxLength, stringToEscape.Length - count * maxLength);
                        result += Uri.EscapeUriString(endParameter);
                    }
                    //六月四号按服务要求去除
                    result = result.Replace("+", "%2B");
                    break;
                // This branch has no + replacement because EscapeDataString already turns + into
                // %2B.
                case "EscapeDataString":
                    //分段URLEscape
                    if (stringToEscape.Length < maxLength)
                    {
                        result = Uri.EscapeDataString(stringToEscape);
                    }
                    else
                    {
                        int count = stringToEscape.Length / maxLength;
                        //分段URLEscape
                        for (int i = 0; i < count; i++)
                        {
                            string parameter = stringToEscape.Substring(i * maxLength, maxLength);
                            result += Uri.EscapeDataString(parameter);
                        }
                        string endParameter = stringToEscape.Substring(count * maxLength, stringToEscape.Length - count * maxLength);
                        result += Uri.EscapeDataString(endParameter);
                    }
                    break;
                // None and unknown modes encode only +; every other character is sent as it is.
                case "None":
                    result = stringToEscape;
                    //六月四号按服务要求去除
                    result = result.Replace("+", "%2B");
                    break;
                default:
                    result = stringToEscape;
                    //六月四号按服务要求去除
                    result = result.Replace("+", "%2B");
                    break;
            }

            return result;
        }

        public static byte[] GetHttpEncodingBytes(string stringToBytes)
        {
            // An empty, missing or None setting falls back to utf-8. A name that
            // Encoding.GetEncoding does not know throws ArgumentException, and the catch then uses
            // UTF-8 as well.
            string httpEncoding = SettingConfig.SystemConfigManager().GetAppSettingsHttpEncoding();
            if (string.IsNullOrEmpty(httpEncoding) || httpEncoding.Equals("None"))
            {
                httpEncoding = "utf-8";
            }
            Encoding encoding = null;
            try
            {
                encoding = Encoding.GetEncoding(httpEncoding);
            }
            catch (ArgumentException)
            {
                encoding = new UTF8Encoding(false);
            }

            byte[] buffer = encoding.GetBytes(stringToBytes);
            return buffer;
        }

        /// <summary>
        /// 获取应用程序本地版本
        /// </summary>
        /// <returns></returns>
        public static string GetLocalVersion()
        {
            // Reads the text of the Version/Local element from version.client in the root folder.
            // A missing file, malformed XML or a missing element (ver is then null and reading it
            // throws) all reach the catch, which logs and returns an empty string.
            string localVersion = string.Empty;
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                //从客户端初始化版本
                string startupPath = ApplicationConsts.GetApplicationStartupRootPath();
                string versionkeyFilePath = Path.Combine(startupPath + Path.DirectorySeparatorChar, "version.client");

                //Load document from the xml file
                xmlDocument.Load(versionkeyFilePath);
                if (!string.IsNullOrEmpty(xmlDocument.InnerXml))
                {
                    XmlNode ver = xmlDocument.SelectSingleNode("//Version/Local");
                    localVersion = ver.InnerXml;
                    XmlNode xmlNode = xmlDocument.SelectSingleNode("//Version/Application/Name");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                localVersion = string.Empty;
            }
            return localVersion;
        }

        public static string GetApplicationTitle()
        {
            string currentVersion = GetLocalVersion();
            string[] verList = currentVersion.Split('.');
            if (verList.Length >= 2)
                currentVersion = verList[0] + "." + verList[1];

            string title = string.Format("{0} - {1}", ApplicationName, currentVersion);
            string selectedVersionName = ServicesConfig.ServicesConfigManager().GetSelectedServiceName();
            if (!string.IsNullOrEmpty(selectedVersionName))
            {
                title += "（" + selectedVersionName + "）";
            }
            return title;
        }

        /// <summary>
        /// 获取电脑的Mac地址
        /// </summary>
        /// <returns></returns>
        public static string GetMACAddress()
        {
            // Both branches keep the last qualifying adapter rather than the first. Both return an
            // empty string when no adapter qualifies.
            string macAddress = "";
            // WMI is Windows's: elsewhere (Mono) the adapters are read through System.Net.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // PhysicalAddress.ToString gives hex digits without separators, while WMI gives
                // colon-separated pairs. GetDefaultUserName drops the separators, so both forms
                // produce the same name.
                foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up && nic.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                        macAddress = nic.GetPhysicalAddress().ToString();
                }
                return macAddress;
            }
            using (ManagementClass mng = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            using (ManagementObjectCollection moc = mng.GetInstances())
            {
                foreach (ManagementObject mo in moc)
                {
                    // Only adapter configurations whose IPEnabled is true are taken.
                    if ((bool)mo["IPEnabled"])
                        macAddress = mo["MacAddress"].ToString();
                    mo.Dispose();
                }
            }
            return macAddress;
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="message"></param>
        private static void SendMessage(string message)
        {
            //调用查找窗口   
            string title = ApplicationConsts.GetApplicationTitle();
            // The target is the window whose title is exactly what GetApplicationTitle() builds.
            // That title is logged before the search.
            LogHelper.WriteLog(title);

            // user32只在Windows上有：其他系统上找不到宿主窗体
            int WINDOW_HANDLER = Environment.OSVersion.Platform == PlatformID.Win32NT ? FindWindow(null, title) : 0;
            // On other platforms the handle is set to 0 without calling user32, so the message is
            // dropped after logging, the same as when no window matches.
            if (WINDOW_HANDLER == 0) //查找窗口失败   
            {
                LogHelper.WriteLog("没有找到宿主的主窗体");
                return;
            }
            // cbData is the UTF-8 byte count plus one, for example 10 for the nine-character ASCII
            // message a|p|n|run. dwData is always 100, and the return value of SendMessage is
            // ignored.
            byte[] sarr = System.Text.Encoding.UTF8.GetBytes(message);
            int len = sarr.Length;


            WindowsMessageItem appData;
            appData.dwData = (IntPtr)100;
            appData.lpData = message;
            appData.cbData = len + 1;

            //调用修改过找到的窗口标题   
            SendMessage(WINDOW_HANDLER, WM_COPYDATA, WParam_RUN, ref appData); //发送消息   
           
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="app"></param>
        /// <param name="pram"></param>
        /// <param name="appname"></param>
        /// <param name="action"></param>
        /// <param name="extraParams">额外参数列表，如果为空或不传，那么将不处理</param>
        public static void SendMessage(string app, string pram, string appname, string action, params string[] extraParams)
        {
            
            // Message format: app|pram|appname|action, then !item for each extra parameter in
            // order, so extras x and y give a|p|n|run!x!y. With no extras the params array is
            // empty and nothing is appended.
            string message = app + '|' + pram + '|' + appname + '|' + action;
           
            foreach (string item in extraParams)
            {
                message = message + '!' + item;
            }
            // Delivered to the host window found by the title from GetApplicationTitle().
            SendMessage(message);
        }

        /// <summary>
        /// 指定窗口标题发送消息
        /// </summary>
        /// <param name="title"></param>
        /// <param name="app"></param>
        /// <param name="pram"></param>
        /// <param name="appname"></param>
        /// <param name="action"></param>
        /// <param name="extraParams"></param>
        public static void SendMessageWithTitle(string title, string app, string pram, string appname, string action, params string[] extraParams)
        {

            // Builds the same format as SendMessage but delivers it to the window with the given
            // title.
            string message = app + '|' + pram + '|' + appname + '|' + action;

            foreach (string item in extraParams)
            {
                message = message + '!' + item;
            }
            SendMessage(title, message);
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="title">窗口标题</param>
        private static void SendMessage(string title, string message)
        {
            //调用查找窗口   
            string windowTitle = title; 
            // Apart from using the title as given, this follows the same steps as the one-argument
            // overload.
            int WINDOW_HANDLER = Environment.OSVersion.Platform == PlatformID.Win32NT ? FindWindow(null, windowTitle) : 0;
            if (WINDOW_HANDLER == 0) //查找窗口失败   
            {
                LogHelper.WriteLog("没有找到宿主的主窗体");
                return;
            }
            byte[] sarr = System.Text.Encoding.UTF8.GetBytes(message);
            int len = sarr.Length;


            WindowsMessageItem appData;
            appData.dwData = (IntPtr)100;
            appData.lpData = message;
            appData.cbData = len + 1;

            //调用修改过找到的窗口标题   
            SendMessage(WINDOW_HANDLER, WM_COPYDATA, WParam_RUN, ref appData); //发送消息   

        }

        /// <summary>
        /// 将指定标题的窗体前置显示
        /// </summary>
        /// <param name="process"></param>
        public static void BringWindowToFront(System.Diagnostics.Process process)
        {
            #region 新方法
            // Uses the process's MainWindowHandle. fAltTab true makes the switch behave like
            // Alt+Tab, which also restores a minimized window.
            SwitchToThisWindow(process.MainWindowHandle, true);
            #endregion
        }

        /// <summary>
        /// 激活一个窗口
        /// </summary>
        /// <param name="process"></param>
        /// <returns></returns>
        public static int ShowWindowMax(System.Diagnostics.Process process)
        {
            // nCmdShow 3 is SW_SHOWMAXIMIZED, so the main window is activated and maximized. The
            // result is nonzero if the window was visible before the call and 0 if it was hidden.
            int result = ShowWindow(process.MainWindowHandle, 3); //此函数与下面的函数有一个返回值int.  
            return result;
        }
    }
}
