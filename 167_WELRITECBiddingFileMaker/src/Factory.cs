/*
 * Hands out shared service objects for the bidding tool: the project basic-info implementation
 * picked by platform name, file/path and Word/PDF helpers, the project control, the startup-type
 * object, and a new price-table template method on each call. Manager lazily creates the one
 * Factory, and each Create method fills its backing field on the first call and returns that same
 * object afterwards. Helpers come back through private getters that log and throw
 * NullReferenceException if the field is still null. CreateProjectBasicInfo also stores the
 * platform name that PlatformName reports, so PlatformName is null until that call.
 * GetStartTypeInfomation reads and writes the shared Consts settings, so its result depends on
 * them being filled first.
 */
using System;
using System.Linq;
using System.Reflection;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.StructuralIndicators;
using System.Windows.Forms;
using WELRITEC.ProjectService;
using WELRITEC.BaseLibrary;
using WELRITEC.UserService;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.BusinessLogic.StartType;
using WELRITEC.BiddingFileMaker.BidOpeningList.BusinessLogic.BidPriceTableType;
using Aspose.Words;

namespace WELRITEC.BiddingFileMaker
{
    public class Factory
    {
        /// <summary>
        /// Static and written only inside CreateProjectBasicInfo.
        /// </summary>
        private static String _platformName;
        private static Factory _instance;
        private Factory()
        { }
        public static Factory Manager
        {
            get
            {

                // The first access creates the instance, and every later access returns that same
                // object.
                if (_instance == null)
                    _instance = new Factory();
                return _instance;
            }
        }
        public string PlatformName
        {
            get
            {
                return _platformName;
            }
        }
        private IProjectBasicInfo _projectBasicInfo = null;
        /// <summary>
        /// This is the return path of CreateProjectBasicInfo. It logs and throws instead of
        /// returning null, so callers of the Create method never get null back.
        /// </summary>
        private IProjectBasicInfo ProjectBasicInfoInstance
        {
            get
            {
                if (_projectBasicInfo == null)
                {
                    String msg = "项目基本信息类初始化失败";
                    LogHelper.WriteLog(msg);
                    throw new NullReferenceException(msg);
                }
                return _projectBasicInfo;
            }
        }

        private FileAndPathHelper _fileAndPathHelper = null;
        /// <summary>
        /// Same guard pattern as ProjectBasicInfoInstance, used as the return path of
        /// CreateFileAndPathHelper.
        /// </summary>
        private FileAndPathHelper FileAndPathHelperInstance
        {
            get
            {
                if (_fileAndPathHelper == null)
                {
                    string msg = "文件路径帮助类对象初始化失败";
                    LogHelper.WriteLog(msg);
                    throw new NullReferenceException(msg);
                }
                return _fileAndPathHelper;
            }
        }
        private WordHelperBase _wordAndPdfHelper = null;
        /// <summary>
        /// Same guard pattern, used as the return path of CreateWordAndPdfHelper.
        /// </summary>
        private WordHelperBase WordAndPdfHelperInstance
        {
            get
            {
                if (_wordAndPdfHelper == null)
                {
                    string msg = "word文件帮助类对象初始化失败";
                    LogHelper.WriteLog(msg);
                    throw new NullReferenceException(msg);
                }
                return _wordAndPdfHelper;
            }
        }
        /// <summary>
        /// The implementation is chosen by name inside this assembly. For a platform type X, the
        /// class WELRITEC.BiddingFileMaker.XProjectBasicInfo is created.
        /// </summary>
        public IProjectBasicInfo CreateProjectBasicInfo()
        {
            // The lookup runs only once. Later calls return the cached object even if the
            // configured platform type has changed since.
            if (_projectBasicInfo == null)
            {
                _platformName = SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();
                // The leading dot joins the namespace to the class name. For example, platform "X"
                // gives ".XProjectBasicInfo" and then WELRITEC.BiddingFileMaker.XProjectBasicInfo.
                String className = String.Format(".{0}ProjectBasicInfo", _platformName);
                String assemblyName = typeof(Factory).Assembly.GetName().Name;
                String fullName = typeof(Factory).Namespace + className;

                // Assembly.CreateInstance returns null when no type of that name exists, which
                // leads to the fallback below. If the type exists but does not implement
                // IProjectBasicInfo, the cast throws instead.
                _projectBasicInfo = (IProjectBasicInfo)Assembly.Load(assemblyName).CreateInstance(fullName);
                if (_projectBasicInfo == null)
                {
                    // This fallback is used when no platform-specific class matched the configured
                    // name.
                    _projectBasicInfo = new WELRITECServiceProjectBasicInfo();
                }
            }
            return ProjectBasicInfoInstance;
        }
        public FileAndPathHelper CreateFileAndPathHelper()
        {
            if (_fileAndPathHelper == null)
            {
                _fileAndPathHelper = new FileAndPathHelper();
            }
            return FileAndPathHelperInstance;
        }
        public WordHelperBase CreateWordAndPdfHelper()
        {
            if (_wordAndPdfHelper == null)
            {
                // If the constructor throws, the message is logged and construction is tried once
                // more in the catch. A second failure there propagates to the caller.
                try
                {
                    string wordType = "";
                    if (wordType == "01")
                    {
                        _wordAndPdfHelper = new AsposeWordAndPdfHelper();
                    }
                    else
                    {
                        _wordAndPdfHelper = new AsposeWordAndPdfHelper();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);  
                    _wordAndPdfHelper = new AsposeWordAndPdfHelper();
                }
            }
            return WordAndPdfHelperInstance;
        }

        /// <summary>
        /// Builds the start-type object once and caches it together with its template source. An
        /// online start creates StartTypeOnline, loads pack codes and stage ids, and asks the
        /// platform for an existing bidding file path; if one is found, the user chooses whether to
        /// continue with it. An offline start never downloads. The source is chosen in order: an
        /// imported file first, then a downloaded file, otherwise the library template. A non-null
        /// templateFileSource argument is passed to Accept on every call, after the default source
        /// on the first call.
        /// </summary>
        public StartTypeBase GetStartTypeInfomation(TemplateFileSourceBase templateFileSource = null)
        {
            string templateFilePath = string.Empty;
            if (startType == null)
            {
                if (string.Equals(Consts.StartupType, "OnLine"))
                {
                    startType = new StartTypeOnline();
                    startType.GetPackCodesAndStageIds();

                    string errInfo = "";
                    LogHelper.WriteLog(">>>当前进度：开始获取招标文件下载地址");
                    templateFilePath = FrmMainControl.Manager.GetBiddingFileApply(Consts.UserName, Consts.AccessToken, Consts.Password, Consts.TenderNo, Consts.PackCodes, Consts.StageType, Consts.StageIds, Consts.TenderNoNumber, out errInfo);
                    LogHelper.WriteLog(">>>当前进度：获取招标文件下载地址[" + templateFilePath + "]");

                    // On a connection failure or a not-found response, a message is shown, the
                    // thread waits three seconds, and the process ends with exit code 0.
                    if (errInfo.Contains("无法连接到远程服务器") || errInfo.Contains("StatusCode：NotFound，StatusDescription：Not Found"))
                    {
                        FrmMessage.Show("无法连接到远程服务器");
                        System.Threading.Thread.Sleep(3000);
                        Environment.Exit(0);
                    }
                    if (!string.IsNullOrEmpty(templateFilePath))
                    {
                        // The splash screen is stopped while the OK/Cancel question is shown and
                        // started again after the answer.
                        FrmStartSplash.StopShow();
                        DialogResult result = MessageBox.Show("检查平台已有招标文件，是否下载之前上传招标文件继续编辑？", "文件检查", MessageBoxButtons.OKCancel);
                        if (result == DialogResult.OK)
                            Consts.IsHadDownloadBiddingFile = true;
                        else
                            Consts.IsHadDownloadBiddingFile = false;
                        FrmStartSplash.StartShow();
                    }
                    else
                        Consts.IsHadDownloadBiddingFile = false;
                }
                else
                {
                    startType = new StartTypeOffline();
                    Consts.IsHadDownloadBiddingFile = false;
                }
                // Records user activity with "01" for an online start and "00" otherwise.
                userService = UserService.UserServiceFactory.GetUserService();
                userService.SetUserActivity(Consts.UserName, Consts.StartupType == "OnLine" ? "01" : "00");

                // An imported package takes precedence over a platform download, even when the
                // user answered OK above.
                if (Consts.IsImprotEzbFile)
                {
                    templateFileSourceBase = new ImportTemplateFile();
                }
                else if (Consts.IsHadDownloadBiddingFile)
                {
                    templateFileSourceBase = new DownloadTemplateFile();
                    (templateFileSourceBase as DownloadTemplateFile).downLoadUrl = templateFilePath;
                    // Only the download path marks the session as started from the platform.
                    Consts.IsStartFromPlatform = true;
                }
                else
                {
                    templateFileSourceBase = new LibraryTemplateFile();
                }

                startType.Accept(templateFileSourceBase);
            }

            if (templateFileSource != null)
            {
                startType.Accept(templateFileSource);
            }

            return startType;
        }
        /// <summary>
        /// These fields are cached by GetStartTypeInfomation and are filled only on its first call.
        /// </summary>
        private StartTypeBase startType = null;
        private TemplateFileSourceBase templateFileSourceBase = null;
        private WELRITEC.UserService.IUserService userService;
        #region 投标价格表模板
        private PriceTableMethodBase _bidPriceTemplateMethodBase = null;
        /// <summary>
        /// Unlike the other Create methods, this builds a new object on every call and just
        /// overwrites the field. "01" gives single-price, "02" multi-price and "03" master-detail;
        /// any other code, including null, falls back to single-price.
        /// </summary>
        public PriceTableMethodBase CreatePriceTableType(BidPriceTableItemInfo bpti)
        {
            switch (bpti.PriceTableType)
            {
                case "01":
                    _bidPriceTemplateMethodBase = new SinglePriceTemplateMethod(bpti);
                    break;
                case "02":

                    _bidPriceTemplateMethodBase = new MulPriceTemplateMethod(bpti);
                    break;
                case "03":
                    _bidPriceTemplateMethodBase = new MasterDetailTemplateMethod(bpti);
                    break;
                default:
                    _bidPriceTemplateMethodBase = new SinglePriceTemplateMethod(bpti);
                    break;
            }
            return _bidPriceTemplateMethodBase;
        }
        #endregion
        #region 项目类
        private IProjectControl _projectControl = null;
        private IProjectControl ProjectControlInstance
        {
            get
            {
                if (_projectControl == null)
                {
                    String msg = "项目控制类初始化失败";
                    LogHelper.WriteLog(msg);
                    throw new NullReferenceException(msg);
                }
                return _projectControl;
            }
        }
        /// <summary>
        /// Uses the same lazy pattern as the other helpers, so the first object created is kept.
        /// </summary>
        public IProjectControl CreateProjectControl()
        {
            if (_projectControl == null)
            {
                _projectControl = new IProjectControl();
            }
            return ProjectControlInstance;
        }
        #endregion
    }
}
