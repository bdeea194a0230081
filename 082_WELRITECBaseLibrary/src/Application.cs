/*
 * Resolves the folders and files the client uses, and creates many of those folders when they are
 * first asked for. Most paths come from one of two roots. GetApplicationStartupRootPath turns the
 * lowercased startup folder into the program root. GetApplicationResDataPath picks a per-user
 * folder under the configured work path, and fills UserName if it is unset. Settings come from
 * SettingConfig: many methods call SettingConfig.SystemConfigManager() directly, while
 * GetSystemConfig keeps one cached instance. The class also hashes passwords and escapes or
 * encodes HTTP text according to configured modes, builds the window title from the local version
 * file, and uses that exact title to find the host window and send it a WM_COPYDATA message.
 */
using System;
using System.Text;
using System.IO;
using Comm.Library.Security;
using System.Management;
using System.Runtime.InteropServices;
using WELRITEC.BaseModel;
using System.Xml;

namespace WELRITEC.BaseLibrary {
    /// <summary>
    /// 与应用程序运行环境有关的公共方法
    /// </summary>
    public class Application {
        /// <summary>
        /// Compared with GetAppName() when choosing the root path, and used by the static
        /// constructor as the folder name under Images for ImageResourcePath.
        /// </summary>
        public const string ApplicationId = "WELRITEC.Main";
        /// <summary>
        /// Not assigned in this class. It is only read by GetApplicationTitle, where a null value
        /// formats as empty, so the title would begin with " - ".
        /// </summary>
        public static string ApplicationName;
        /// <summary>
        /// The empty initializer is replaced by the static constructor, which is allowed because
        /// readonly statics may be assigned there.
        /// </summary>
        public static readonly string ImageResourcePath = "";
        /// <summary>
        /// Backing field for UserName. GetApplicationResDataPath fills it through the property when
        /// it is empty, then reads the field directly for the guest test.
        /// </summary>
        private static string userName;

        public static string UserName {
            get { return Application.userName; }
            set { Application.userName = value; }
        }
        /// <summary>
        /// 应用程序配置文件
        /// </summary>
        private const string ConfigFileName = "Setting.config";
        /// <summary>
        /// 服务器配置文件
        /// </summary>
        private const string ServiceConfigFileName = "Services.config";
        /// <summary>
        /// Each file name is resolved by a getter below: CA and PDF under the CA folder,
        /// MessageCenter and Tools under the Config folder.
        /// </summary>
        private const string CAConfigFileName = "CA.config";
        private const string PDFConfigFileName = "PDF.config";
        private const string MessageCenterConfigFileName = "MessageCenter.xml";
        private const string ToolsConfigFileName = "Tools.config";

        /// <summary>
        /// 响应投标单位的投标响应文件
        /// </summary>
        private const string BiddingAttachment = "BiddingAttachment";
        /// <summary>
        /// 招标单位创建的未加密的招标文件
        /// </summary>
        private const string ChuRangFile = "ChuRangFile";
        /// <summary>
        /// 投标单位提交的报名信息中的附件资料
        /// </summary>
        private const string ApplyInfoAttachment = "ApplyInfoAttachment";
        /// <summary>
        /// 投标单位提交的支付方式
        /// </summary>
        private const string PayAttachment = "PayAttachment";
        /// <summary>
        /// 投标单位提交的保证金信息中的附件资料
        /// </summary>
        private const string BondAttachment = "BondAttachment";

        /// <summary>
        /// 评标结果公示的附件
        /// </summary>
        private const string ResultNoticeAttachment = "ResultNoticeAttachment";

        /// <summary>
        /// 版本
        /// </summary>
        public static string Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        #region 发送消息

        /// <summary>
        /// Win32 SendMessage. lParam is passed by ref, so the address of the WindowsMessageItem
        /// reaches the receiving window for the duration of the synchronous call.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, // handle to destination window 
            int Msg, // message 
            int wParam, // first message parameter 
            ref WindowsMessageItem lParam // second message parameter 
            );

        // API函数 

        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindow(string lpClassName, string lpWindowName);
        /// <summary>
        /// 0x4A is the Windows WM_COPYDATA message, which carries a block of data to another
        /// process's window.
        /// </summary>
        private const int WM_COPYDATA = 0x4A;
        /// <summary>
        /// Sent as wParam with every WM_COPYDATA from this class.
        /// </summary>
        private const int WParam_RUN = 0;

        #endregion
        /// <summary>
        /// 应用程序启动路径 bin
        /// </summary>
        public static string StartupPath = GetApplicationStarupPath();

        /// <summary>
        /// All static field initializers, including StartupPath and Version, run before this body.
        /// That means GetApplicationStartupRootPath already has StartupPath here. The first use of
        /// the class also creates the Images folder as a side effect.
        /// </summary>
        static Application() {
            ImageResourcePath = Path.Combine(GetApplicationImagesPath(), ApplicationId);
        }

        /// <summary>
        /// Filled on the first GetSystemConfig call. Methods that call
        /// SettingConfig.SystemConfigManager() directly do not go through this cache.
        /// </summary>
        private static SettingConfig _systemConfig = null;
        /// <summary>
        /// 得到系统配置（Setting.config）
        /// </summary>
        /// <returns>系统配置信息对象</returns>
        public static SettingConfig GetSystemConfig() {
            // Once set, the same instance is returned for the life of the process, so later
            // changes are only seen through direct SystemConfigManager() calls.
            if (_systemConfig != null)
                return _systemConfig;
            _systemConfig = SettingConfig.SystemConfigManager();
            return _systemConfig;
        }
        /// <summary>
        /// 获得应用程序名称,过滤掉扩展名
        /// </summary>
        /// <returns></returns>
        public static string GetAppName() {
            // Takes the executable's file name without its folder. For example,
            // "...\WELRITEC.Main.exe" gives "WELRITEC.Main", which matches ApplicationId.
            string appName = Path.GetFileName(System.Windows.Forms.Application.ExecutablePath);
            if (Path.HasExtension(appName)) {
                // String.Replace removes every occurrence of the extension text, not only the
                // trailing one.
                appName = appName.Replace(Path.GetExtension(appName), "");
            }
            return appName;
        }

        /// <summary>
        /// 得到应用程序启动路径，盘符全部小写
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationStarupPath() {
            // Lowercasing means every path built from StartupPath is lowercase, and the "utils"
            // folder check in GetApplicationStartupRootPath compares against lowercase text.
            string result = System.Windows.Forms.Application.StartupPath.ToLower();
            return result;
        }
        /// <summary>
        /// 获取应用程序目录res的路径
        /// </summary>
        /// <returns>info_output\res</returns>
        public static string GetApplicationStartupRootResPath() {
            // Always "res" directly under the root path; the folder is not created here.
            return Path.Combine(GetApplicationStartupRootPath(), "res");
        }
        /// <summary>
        /// 获取应用程序目录res/platformType的路径
        /// </summary>
        /// <returns>info_output\res</returns>
        public static string GetApplicationStartupRootResPlatformPath() {
            string path = GetApplicationStartupRootResPath();
            // Appends the configured platform type as a subfolder, read from a fresh
            // SystemConfigManager() call each time.
            return Path.Combine(path, SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());
        }
        /// <summary>
        /// 获取应用程序根目录的路径，如果当前是插件开发且直接插入utils目录中启动编译的，
        /// 就要截取utils的上级目录
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationStartupRootPath() {
            string appFileName=GetAppName();
            // These three executables run from the root itself, so their startup folder is
            // returned unchanged.
            if (appFileName==ApplicationId ||appFileName == "WELRITEC.BiddingFileMakerV2" || appFileName == "WELRITEC.BiddingFileMaker") {
                return StartupPath;
            }
            string rootPath = Path.GetDirectoryName(StartupPath);
            if (Path.GetFileName(rootPath).ToLower()=="utils") {
                rootPath = Path.GetDirectoryName(rootPath);
                return rootPath;
            }
            // Any other layout keeps the startup folder as the root.
            return StartupPath;
        }
        /// <summary>
        /// 得到使用者账户路径集中存储目录
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationNormalData() {
            // A non-empty configured work path wins; otherwise the result falls back to "Data"
            // under the root, which is not created here.
            string configWorkPath = GetSystemConfig().GetWorkPath();
            if (!String.IsNullOrEmpty(configWorkPath)) {
                return configWorkPath;
            }
            return Application.GetApplicationStartupRootPath() + "\\Data";
        }
        public static string GetApplicationQualificationsDataPath() {
            // Same choice as GetApplicationNormalData, but with a "Qualifications" subfolder on
            // either branch.
            string configWorkPath = GetSystemConfig().GetWorkPath();
            if (!String.IsNullOrEmpty(configWorkPath)) {
                return configWorkPath + "\\Qualifications";
            }
            return Application.GetApplicationStartupRootPath() + "\\Qualifications";
        }
        public static string GetApplicationResTempPath() {
            // Built from StartupPath, not the root, so a plugin running from utils gets its own
            // temp folder.
            return Application.StartupPath + "\\temp";
        }
        /// <summary>
        /// 应用程序报表路径（暂不用）
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationReportPath() {
            return Application.StartupPath + "\\report";
        }
        /// <summary>
        /// 应用程序配置文件存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationResConfigPath() {
            // Config lives under the root, so Setting.config and the other config files are shared
            // by the main program and plugins started from utils.
            return Application.GetApplicationStartupRootPath() + "\\Config";
        }
        /// <summary>
        /// 在线加载模块的时候需要下载的dll（含外部控件）或ocx放在此文档路径下
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationResOcxfilesPath() {
            return Application.GetApplicationStartupRootPath() + "\\ocxfiles";
        }
        /// <summary>
        /// CA、PDF 配置文件存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetCAPDFResConfigPath() {
            // Folder for CA.config and PDF.config, also under the root.
            return Application.GetApplicationStartupRootPath() + "\\CA";
        }
        /// <summary>
        /// 应用程序插件存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationResPluginsPath() {
            // Plugins are looked for in "utils" under StartupPath, which is the layout
            // GetApplicationStartupRootPath detects and climbs out of.
            return Application.StartupPath + "\\utils";
        }
        /// <summary>
        /// 当没有指定任何账户的时候，默认会给一个guest账户名
        /// guest账户名=guest_mac地址，以保证账户的唯一性
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultUserName() {
            string userName = "guest_";
            // The MAC comes from ApplicationConsts, not from this class's own GetMACAddress.
            string macAddress = ApplicationConsts.GetMACAddress();
            if (!string.IsNullOrEmpty(macAddress)) {
                // Only letters and digits are kept. For example, "00:1A:2B:3C:4D:5E" adds
                // "001A2B3C4D5E", and after the suffix and lowercasing the name starts
                // "guest_001a2b3c4d5e".
                foreach (char c in macAddress) {
                    if (Char.IsNumber(c) || Char.IsLetter(c)) {
                        userName = userName + c.ToString();
                    }
                }
                userName = userName + "@guest-user.example";
                userName = userName.ToLower();
            }
            else {
                // Plain "guest" lacks the "guest_" prefix, so GetApplicationResDataPath treats it
                // like a named account and uses the host-hash folder.
                userName = "guest";
            }
            return userName;
        }
        /// <summary>
        /// 无账户登录时，该路径为guest账户的工作区
        /// </summary>
        /// <returns></returns>
        public static string GetGustWorkPath() {
            string worlPath = GetSystemConfig().GetWorkPath();
            // An empty work path makes this the relative path "guest", resolved against the
            // current directory.
            string guestWorkPath = Path.Combine(worlPath, "guest");
            if (!Directory.Exists(guestWorkPath)) Directory.CreateDirectory(guestWorkPath);
            return guestWorkPath;
        }

        /// <summary>
        /// 政府采购物资公告下载pdf文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetBulletinPdfFilePath() {
            // Bulletin PDFs always go under the guest workspace, whoever is logged in, and both
            // folders are created if missing.
            string guestWorkPath = GetGustWorkPath();
            string path = Path.Combine(guestWorkPath, "bulletinPdfFilePath");
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            return path;
        }
        /// <summary>
        /// 政府采购物资政府采购三联单发票路径
        /// </summary>
        /// <returns></returns>
        public static string GetInvoicePdfFilePath() {
            // Invoice PDFs share the guest workspace in the same way as bulletins.
            string guestWorkPath = GetGustWorkPath();
            string path = Path.Combine(guestWorkPath, "invoicePdfFilePath");
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// 工作目录存放路径 C:\Documents and Settings\***\Local Settings\Application Data\ebidding目录下
        /// </summary>
        /// <returns>返回用户登陆所设置的工作目录，若用户没有设工作目录则返回local目录，若当前用户是匿名登陆，
        /// 则返回Local_Settings\Application_Data\WELRITEC.BaseModel.Ebidding目录下guest_mac文件夹作为工作目录</returns>
        public static string GetApplicationResDataPath() {
            string configWorkPath = GetSystemConfig().GetWorkPath();
            // When no user is set, the configured anonymous account is tried first, then the
            // MAC-based default. The chosen name stays in UserName for later calls.
            if (String.IsNullOrEmpty(UserName)) {
                UserName = SettingConfig.SystemConfigManager().GetAnonymousAccount();
                if (String.IsNullOrEmpty(UserName)) {
                    UserName = Application.GetDefaultUserName();
                }
            }
            //如果使用匿名guest用户登录，则，工作目录为 工作路径\\guest；如果使用具体用户名登录，则工作目录为  工作目录\\用户名+_+平台地址MD5
            if (userName.StartsWith("guest_")) {
                // Every "guest_" user shares one guest folder. Unlike GetGustWorkPath, this does
                // not create it.
                return Path.Combine(configWorkPath, "guest");
            } else {
                // Named users get a folder per server, so one account used against two servers
                // keeps separate data.
                string host = SettingConfig.SystemConfigManager().GetSysConfigurationServiceHost();
                if (!host.EndsWith("/")) {
                    host = host + "/";
                }
                if (host.Substring(0, host.IndexOf("//") + 2).ToLower() == "https://") {
                    host = "http://" + host.Substring(host.IndexOf("//") + 2, host.Length - host.LastIndexOf("//") - 2);
                }
                host = StringCryptography.StringTo32MD5(host);
                // For example, user "user1" gives the folder "user1_" followed by the
                // StringTo32MD5 result for the normalised host.
                string subDirectory = UserName + "_" + host;
                return Path.Combine(configWorkPath, subDirectory);
            }
        }

        /// <summary>
        /// 临时文件存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationBufferPath() {
            // Shared temporary folder under the root, created on demand.
            string bufferPath = GetApplicationStartupRootPath() + "\\Buffer";
            if (!System.IO.Directory.Exists(bufferPath))
            {
                System.IO.Directory.CreateDirectory(bufferPath);
            }
            return bufferPath;
        }

        /// <summary>
        /// 图片存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationImagesPath() {
            // Also reached from the static constructor, so this folder exists once the class is
            // first used.
            string imagesPath = GetApplicationStartupRootPath() + "\\Images";
            if (!System.IO.Directory.Exists(imagesPath))
            {
                System.IO.Directory.CreateDirectory(imagesPath);
            }
            return imagesPath;
        }

        /// <summary>
        /// 投标排序工具模板文件存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetBidMakerTemplatePath() {
            string path = GetApplicationStartupRootPath() + "\\Template\\BidMaker";
            if (!System.IO.Directory.Exists(path)) {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }
        public static string GetBiddingMakerTemplatePath() {
           // An empty phase type is not "00", so the BiddingMaker folder is chosen.
           return GetBiddingMakerTemplatePath("");
        }

        /// <summary>
        /// 投标文件制作工具模板存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetBiddingMakerTemplatePath(string filePhaseType) {
            string path = "";
            // Phase "00" selects the Prequalification template folder; any other value selects
            // BiddingMaker. A null argument throws at Equals.
            if (filePhaseType.Equals("00")) {
                path = GetApplicationStartupRootPath() + "\\Template\\Prequalification";
            } else {
                path = GetApplicationStartupRootPath() + "\\Template\\BiddingMaker";
            }
            if (!System.IO.Directory.Exists(path)) {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 招标工具（ZBGJ）的程序根目录：各程序同在一个目录，即应用程序根目录。
        /// </summary>
        public static string GetZBGJStartupRootPath() {
            // Kept as a separate name but returns exactly the root path.
            return GetApplicationStartupRootPath();
        }
        /// <summary>
        /// 应用程序根目录（模板制作工具中的名称）。
        /// </summary>
        public static string GetApplicationStartupRootPath2() {
            // Another name for the root path, with no extra logic.
            return GetApplicationStartupRootPath();
        }
        /// <summary>
        /// 招标文件制作工具模板存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetBiddingFileMakerTemplatePath() {
            string path = "";
            path = GetApplicationStartupRootPath() + "\\Template\\BiddingFileMaker";
            if (!System.IO.Directory.Exists(path)) {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }
        /// <summary>
        /// 招标管家（代理机构端）的模板存放路径（公告模板、数据项等）
        /// </summary>
        /// <returns></returns>
        public static string GetZBGJTemplatePath() {
            string path = GetApplicationStartupRootPath() + "\\Template\\ZBGJ";
            if (!System.IO.Directory.Exists(path)) {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 招标文件制作工具模板存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetGeneralFileMakerTemplatePath() {
            string path = "";
            path = GetApplicationStartupRootPath() + "\\Template\\GeneralFileMaker";
            if (!System.IO.Directory.Exists(path)) {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 得到用户公告列表数据存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationAnnouncementListDataPath() {
            // Per-user folder, because it is built on GetApplicationResDataPath; this call may
            // also set UserName.
            string path = GetApplicationResDataPath() + "\\Announcement";
            if (!System.IO.Directory.Exists(path)) {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// (工作目录下)项目信息数据存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationProjectDataPath() {
            string path = GetApplicationResDataPath() + "\\Project";
            if (!System.IO.Directory.Exists(path)) {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 得到包含供应商信息的用户公告列表数据存放路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationAnnouncementListDataPathBySupplierId() {
            // Returns the same folder as GetApplicationAnnouncementListDataPath; the supplier id
            // plays no part in the path.
            string path = GetApplicationAnnouncementListDataPath();
            if (!System.IO.Directory.Exists(path)) {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 获得项目缓存路径
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public static string GetApplicationProjectBufferPath(string projectId) {
            // Each project gets its own subfolder of Buffer, and both levels are created if
            // missing.
            string path = GetApplicationBufferPath()+Path.DirectorySeparatorChar+projectId;
            if (!System.IO.Directory.Exists(path)) {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }
        /// <summary>
        ///  根据参数，返回应用程序工作路径下的目录
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFullResDataPath(string path) {
            // Only joins the text; nothing is created, and the argument is appended as given.
            return GetApplicationResDataPath() + Path.DirectorySeparatorChar + path;
        }

        /// <summary>
        /// 根据参数，返回应用程序配置路径下的文件的绝对路径
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFullResConfigPath(string path) {
            // If path is absolute, Path.Combine returns it unchanged instead of placing it under
            // Config.
            return Path.Combine(GetApplicationResConfigPath(), path);
        }
        /// <summary>
        /// 根据参数，返回CA或PDF配置路径下的文件的绝对路径
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetCAPDFResConfigPath(string path) {
            return Path.Combine(GetCAPDFResConfigPath(), path);
        }

        /// <summary>
        /// 应用程序配置文件 绝对路径
        /// </summary>
        /// <returns></returns>
        public static string GetConfigFile() {
            // Returns the full path even when Setting.config does not exist; callers must handle a
            // missing file.
            return GetFullResConfigPath(ConfigFileName);
        }

        /// <summary>
        /// 服务器配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetServiceConfigFile() {
            return GetFullResConfigPath(ServiceConfigFileName);
        }

        /// <summary>
        /// pdf配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetPDFConfigFile() {
            // PDF and CA settings resolve under the CA folder, not under Config.
            return GetCAPDFResConfigPath(PDFConfigFileName);
        }
        /// <summary>
        /// CA配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetCAConfigFile() {
            return GetCAPDFResConfigPath(CAConfigFileName);
        }


        /// <summary>
        /// 消息中心配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetMessageCenterConfigFile() {
            return GetFullResConfigPath(MessageCenterConfigFileName);
        }

        /// <summary>
        /// 工具配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetToolsConfigFile() {
            return GetFullResConfigPath(ToolsConfigFileName);
        }

        /// <summary>
        /// 供应商文件  用于报名审核
        /// </summary>
        /// <returns></returns>
        public static string GetApplyInfoAttachmentFile() {
            // The trailing separator lets callers append a file name directly. Like the other
            // attachment folders, this one is per user.
            string path = GetApplicationResDataPath() + Path.DirectorySeparatorChar + ApplyInfoAttachment + Path.DirectorySeparatorChar;
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 评标结果公示文件 
        /// </summary>
        /// <returns></returns>
        public static string GetResultNoticeAttachmentFile() {
            string path = GetApplicationResDataPath() + Path.DirectorySeparatorChar + ResultNoticeAttachment + Path.DirectorySeparatorChar;
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }
            return path;
        }


        /// <summary>
        /// 供应商汇款凭证  用于报名审核
        /// </summary>
        /// <returns></returns>
        public static string GetPayAttachmentFile() {
            string path = GetApplicationResDataPath() + Path.DirectorySeparatorChar + PayAttachment + Path.DirectorySeparatorChar;
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }
            return path;
        }
        /// <summary>
        /// 供应商保证金汇款凭证  用于保证金审核
        /// </summary>
        /// <returns></returns>
        public static string GetBondAttachmentFile() {
            string path = GetApplicationResDataPath() + Path.DirectorySeparatorChar + BondAttachment + Path.DirectorySeparatorChar;
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 投标响应文件
        /// </summary>
        /// <returns></returns>
        public static string GetBiddingAttachmentFile() {
            string path = GetApplicationResDataPath() + Path.DirectorySeparatorChar + BiddingAttachment + Path.DirectorySeparatorChar;
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public static string GetBiddingChuRangFilePath() {
            // The ChuRangFile folder is per user, like the other attachment folders, and is
            // created with a trailing separator.
            string path = GetApplicationResDataPath() + Path.DirectorySeparatorChar + ChuRangFile + Path.DirectorySeparatorChar;
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 获取当前用户的用户信息文件
        /// </summary>
        /// <returns></returns>
        public static string GetUserInfoFile() {
            // A folder, not a file, despite the method name; it is per user and created on demand.
            string path = GetApplicationResDataPath() + Path.DirectorySeparatorChar + "UserInfoFile" + Path.DirectorySeparatorChar;
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 根据密码加密方式，得到加密后的密码
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string GetPasswordHash(string password) {
            // The hash mode is read from configuration on every call, so a changed setting applies
            // at once.
            string phashtype = SettingConfig.SystemConfigManager().GetAppSettingsPasswordHashType();
            string pText = string.Empty;
            switch (phashtype) {
                // The number in the mode name is passed straight to StringToSHA as its length
                // argument.
                case "40-SHA":
                    pText = StringCryptography.StringToSHA(password, 40);
                    break;

                case "64-SHA":
                    pText = StringCryptography.StringToSHA(password, 64);
                    break;

                case "96-SHA":
                    pText = StringCryptography.StringToSHA(password, 96);
                    break;

                case "128-SHA":
                    pText = StringCryptography.StringToSHA(password, 128);
                    break;

                case "32-MD5":
                    pText = StringCryptography.StringTo32MD5(password);
                    break;

                // "None" still changes the text: the password is sent as Base64 of its UTF-8
                // bytes.
                case "None":
                    pText = EncodingBase64.EncodeBase64("utf-8", password);
                    break;

                default:
                    // Any unrecognised mode, including null, returns the password unchanged.
                    pText = password;
                    break;
            }
            return pText;
        }
        /// <summary>
        /// 根据密码加密方式，得到加密后的密码  
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string GetPasswordHash(string userName,string password) {
            // Same modes as the one-argument overload; only "32-MD5" uses the user name.
            string phashtype = SettingConfig.SystemConfigManager().GetAppSettingsPasswordHashType();
            string pText = string.Empty;
            switch (phashtype) {
                case "40-SHA":
                    pText = StringCryptography.StringToSHA(password, 40);
                    break;

                case "64-SHA":
                    pText = StringCryptography.StringToSHA(password, 64);
                    break;

                case "96-SHA":
                    pText = StringCryptography.StringToSHA(password, 96);
                    break;

                case "128-SHA":
                    pText = StringCryptography.StringToSHA(password, 128);
                    break;

                case "32-MD5":
                    // The user name is joined with a bar before hashing. For example, "user1" and
                    // "pw" hash "user1|pw", so the same password gives different results per
                    // account.
                    pText = StringCryptography.StringTo32MD5(userName+"|"+password); //加入账户名
                    break;

                case "None":
                    pText = EncodingBase64.EncodeBase64("utf-8", password);
                    break;

                default:
                    pText = password;
                    break;
            }
            return pText;
        }
        public static string GetHttpEscape(string stringToEscape) {
            // The escape mode is read from configuration on every call.
            string httpEscape = SettingConfig.SystemConfigManager().GetAppSettingsHttpEscape();
            string escapeResult = string.Empty;
            // Each Uri escape call gets at most this many characters; longer input is escaped in
            // slices and the pieces concatenated.
            int max = 32766;
            switch (httpEscape) {
                case "EscapeUriString":
                    if (stringToEscape.Length < max) {
                        escapeResult = Uri.EscapeUriString(stringToEscape);
                    } else {
                        // For example, a 70000-character string gives count 2: two 32766-character
                        // slices, then a 4468-character remainder. An input of exactly 32766 takes
                        // this branch and ends with an empty remainder.
                        int count = stringToEscape.Length / max;
                        for (int i = 0; i < count; i++) {
                            string subString = stringToEscape.Substring(i * max, max);
                            escapeResult = escapeResult + Uri.EscapeUriString(subString);
                        }
                        //处理剩下的
                        string lastSubString = stringToEscape.Substring(count * max, stringToEscape.Length - count * max);
                        escapeResult = escapeResult + Uri.EscapeUriString(lastSubString);
                    }
                    // EscapeUriString leaves "+" as is, so it is encoded by hand to keep a server
                    // from reading it as a space.
                    escapeResult = escapeResult.Replace("+", "%2B");
                    break;

                case "EscapeDataString":
                    if (stringToEscape.Length < max) {
                        escapeResult = Uri.EscapeDataString(stringToEscape);
                    } else {
                        int count = stringToEscape.Length / max;
                        for (int i = 0; i < count; i++) {
                            string subString = stringToEscape.Substring(i * max, max);
                            escapeResult = escapeResult + Uri.EscapeDataString(subString);
                        }
                        //处理剩下的
                        string lastSubString = stringToEscape.Substring(count * max, stringToEscape.Length - count * max);
                        escapeResult = escapeResult + Uri.EscapeDataString(lastSubString);
                    }
                    // EscapeDataString already encodes "+", so no replacement follows.
                    break;

                case "None":
                    escapeResult = stringToEscape;
                    // Even with no escaping, "+" is encoded so it survives form decoding.
                    escapeResult = escapeResult.Replace("+", "%2B");
                    break;

                default:
                    escapeResult = stringToEscape;
                    escapeResult = escapeResult.Replace("+", "%2B");
                    break;
            }
            return escapeResult;
        }

        /// <summary>
        /// Turns text into request bytes using the configured encoding, falling back to UTF-8 when
        /// none is usable.
        /// </summary>
        public static byte[] GetHttpEncodingBytes(string stringToBytes) {
            string httpEncoding = SettingConfig.SystemConfigManager().GetAppSettingsHttpEncoding();
            // An empty or "None" setting means UTF-8.
            if (string.IsNullOrEmpty(httpEncoding) || httpEncoding.Equals("None")) {
                httpEncoding = "utf-8";
            }
            Encoding encoding;
            try {
                encoding = Encoding.GetEncoding(httpEncoding);
            } catch (ArgumentException) {
                // An encoding name the runtime does not know falls back to UTF-8 instead of
                // throwing.
                encoding = new UTF8Encoding(false);
            }
            byte[] encodingBytes = encoding.GetBytes(stringToBytes);
            return encodingBytes;
        }

        /// <summary>
        /// 获取当前本地客户端版本
        /// </summary>
        /// <returns></returns>
        public static string GetLocalVersion() {
            string local = string.Empty;
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            try {
                string path = Application.GetApplicationStartupRootPath();
                // Reads version.client from the root folder, so plugins started from utils read
                // the main program's version.
                string versionPath = Path.Combine(path + Path.DirectorySeparatorChar, "version.client");
                xmlDoc.Load(versionPath);
                if (!String.IsNullOrEmpty(xmlDoc.InnerXml)) {
                    XmlNode node1 = xmlDoc.SelectSingleNode("//Version/Local");
                    // A missing file, bad XML or missing Local node (null here) is caught below,
                    // so the method never throws.
                    local = node1.InnerXml;
                    XmlNode node2 = xmlDoc.SelectSingleNode("//Version/Application/Name");
                }
            } catch (Exception ee) {
                // Failures are logged and an empty version is returned.
                Comm.Library.LogHelper.WriteLog("异常", ee);
                local = string.Empty;
            }
            return local;
        }
        /// <summary>
        /// 获取应用程序信息
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationTitle() {
            //V项目名称 客户端 - 系统版本号（仅显示前面两个版本标识，后面两个版本标识不显示）
            string local = Application.GetLocalVersion();
            string[] versionParts = local.Split('.');
            if (versionParts.Length >= 2) local = versionParts[0] + "." + versionParts[1];
            string title = String.Format("{0} - {1}", Application.ApplicationName, local);
            string selectedServerName = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceName();
            if (!string.IsNullOrEmpty(selectedServerName)) {
                // The server name is wrapped in full-width parentheses, so the title must match
                // them character for character.
                title += "（" + selectedServerName + "）";
            }
            return title;
        }
        /// <summary>
        /// 得到主机Mac地址
        /// </summary>
        /// <returns></returns>
        public static string GetMACAddress() {
            // Returns the MAC of an IP-enabled adapter, or an empty string if there is none.
            string mac = "";
            ManagementClass mc;
            mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            using (mc)
            using (ManagementObjectCollection moc = mc.GetInstances()) {
            foreach (ManagementObject mo in moc) {
                // Adapters are checked in turn, and each IP-enabled one overwrites mac, so the
                // last one listed wins.
                if ((bool)mo["IPEnabled"]) mac = mo["MacAddress"].ToString();
                mo.Dispose();
            }
            }
            return mac;
        }

        private static void SendMessage(string message) {
            // FindWindow matches on this exact title, so the host window must be titled with the
            // same name, version and server as this process builds.
            string appTitle = GetApplicationTitle();
            Comm.Library.LogHelper.WriteLog(appTitle);
            int iHandle = FindWindow(null, appTitle);
            // When no window matches, the message is dropped and only a log line is written.
            if (iHandle == 0) {
                Comm.Library.LogHelper.WriteLog("没有找到宿主的主窗体");
            }
            else {
                // The byte count is measured in UTF-8, and cbData adds one for a terminator.
                byte[] sarr = System.Text.Encoding.UTF8.GetBytes(message);
                int len = sarr.Length;
                WindowsMessageItem cds;
                // A fixed marker of 100 is sent as dwData with every message.
                cds.dwData = (IntPtr)100;
                cds.lpData = message;
                cds.cbData = len + 1;
                SendMessage(iHandle, WM_COPYDATA, WParam_RUN, ref cds);
            }
        }
        public static void SendMessage(string app, string pram, string appname, string action) {
            // The four parts are joined with "|", for example "app|p|name|run", and sent as one
            // string.
            string message = app + "|" + pram + "|" + appname + "|" + action;
            SendMessage(message);
        }
    }
}
