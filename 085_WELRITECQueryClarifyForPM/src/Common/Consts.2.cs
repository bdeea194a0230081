/*
 * Holds shared settings and helpers for the clarification module: language codes, fixed flags, the
 * logged-in membership, the current tender project pack and local file paths. Callers must assign
 * the static _tenderProjectPacks before reading _UploadFileInfo or ISNoCaTender or calling
 * GetFileSavePath, because each of these dereferences it. Instance methods are reached through the
 * lazily created singleton Instance, and GetFileSavePath builds its path on GetLocalProjectPath.
 * GetDownloadFileInf adds the access token to the URL and keeps the downloader in a field, so each
 * call replaces the one stored before.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WELRITEC.Internationalized;
using WELRITEC.QueryClarifyForPM.Model;
using WELRITEC.ProjectService.Model;
using Comm.Library.TaskParallel;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo.Model;
using Comm.Library.Log;
using WELRITEC.ProjectManagerCommonInfo;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectManagerCommonInfo.PluginApplet;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PDFAndSign.Model;

namespace WELRITEC.QueryClarifyForPM.Common
{
    /// <summary>
    /// 常量类
    /// </summary>
    public class Consts
    {
        public const int WM_PARENTNOTIFY = 528;
        public const string English = "en-gb";
        public const string Japanese = "ja-jp";
        public const string Chinese = "zh-cn";
        public const string ChineseHD = "zh-cn-hd";

        #region 是否启用澄清回执
        //false 代表启用澄清回执功能
        //true 代表不启用澄清回执功能
        public static bool IsClarifyReceipt
        {
            get
            {
                // Returns true on every read; no setting or input is consulted.
                return true;
            }
        }
        #endregion

        #region 登录信息
        public static IMemberShip MeberShip
        {
            get
            {
                // Fetched again on each access rather than cached, so callers always get whatever
                // Membership currently returns.
                return Membership.GetIMemberShip();
                
            }
        }
        #endregion

        #region 工程访问包
        /// <summary>
        /// 工程访问包
        /// </summary>
        public static TenderProjectPacks _tenderProjectPacks;
        #endregion

        #region 澄清函是否必须签章

        public static bool ClarificationisMustSign
        {
            get
            {
                
                    // Always true; no condition is evaluated.
                    return true;
                
            }
        }
        #endregion
        #region 信息

        public static UploadFileInfo _UploadFileInfo
        {
            get
            {
                // A new object is built on every read, so edits to one returned instance never
                // reach the next. MeberShip is read twice and _tenderProjectPacks once, so a
                // missing project pack throws NullReferenceException here.
                UploadFileInfo _uploadFileInfo = new UploadFileInfo();
                _uploadFileInfo.AccessToken = MeberShip.LoginAccount.AccessToken;
                _uploadFileInfo.UserName = MeberShip.LoginAccount.LoginAccount;
                _uploadFileInfo.TenderNo = _tenderProjectPacks.TenderNo;
                _uploadFileInfo.TenderNoNumber = _tenderProjectPacks.TenderNoNumber;
                _uploadFileInfo.StageType = "";
                _uploadFileInfo.OrgCode = "";
                // Mode gets "00" through Not00, the same value that property returns elsewhere.
                _uploadFileInfo.Mode = Common.Consts.Not00;
                _uploadFileInfo.OpenStageType = "";
                //使用状态：01
                _uploadFileInfo.UseStatus = "01";

                return _uploadFileInfo;
            }
        }
        public static WELRITEC.PDFSignatureLibrary.CtrlPDFSignature PDFSignature = null;

        public static WELRITEC.PDFSignatureLibrary.CtrlPDFPreview PDFPreview = null;

        public static Consts Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the outer test from each
                // creating one.
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new Consts();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion


        public static string Not00 { get { return "00"; } }
        public static string Yse01 { get { return "01"; } }

        private static LangHelper langHelper;
        /// <summary>
        /// 获取语言资源帮助类实例
        /// </summary>
        /// <returns></returns>
        public static LangHelper GetLangHelperInstance()
        {
            // Created on the first call and the same helper is returned on later calls.
            if (langHelper == null) langHelper = new LangHelper("WELRITEC.QueryClarifyForPM");
            return langHelper;
        }
        /// <summary>
        /// 读取配置文件的语言设置
        /// </summary>
        public static string language
        {
            get
            {
                // Read from the system configuration on every access, with no caching.
                return SettingConfig.SystemConfigManager().GetLanguage();
            }
        }

        /// <summary>
        /// 获取本地文件存放路径
        /// </summary>
        /// <returns></returns>
        public string GetLocalProjectPath()
        {
            string appPath = ApplicationConsts.GetApplicationProjectDataPath();

            // A trailing separator is added so callers can append folder names directly, as
            // GetFileSavePath does.
            appPath = appPath + Path.DirectorySeparatorChar;
            if (!Directory.Exists(appPath)) Directory.CreateDirectory(appPath);

            return appPath;
        }

        public string GetFileSavePath()
        {
            // For example, with TenderNoNumber "T1" and StageType "S", the result is the project
            // data path followed by T1, a separator, S and a final separator.
            string path = Instance.GetLocalProjectPath() + _tenderProjectPacks.TenderNoNumber + Path.DirectorySeparatorChar + ProjectContext.StageType + Path.DirectorySeparatorChar;
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                    return path;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("创建路径失败",ex);
                    // On failure the error is logged and an empty string is returned instead of
                    // throwing, so callers must check for "".
                    return "";
                }

            }
            return path;
        }
        /// <summary>
        ///附件下载
        /// </summary>
        /// <param name="downloadUrl">下载路径</param>
        /// <param name="savePath">保存目录</param>
        /// <returns></returns>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath,string accessToken)
        {
            int maxTransferringCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            // The token is joined with "&", so downloadUrl is expected to already carry a query
            // string; a URL ending in "?id=1" becomes "?id=1&accessToken=" plus the token.
            downloadUrl = downloadUrl + "&accessToken=" + accessToken;
            // Thread count and retry count come from the system configuration and are read again
            // on every call.
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxTransferringCount, exceptionRetryTimes );

            return _fileDownload;
        }

        private IDownloadFile _fileDownload;

        public enum ApplyType
        {
            ApplyDefult,
            ApplyBulltin,
            ApplyBidDocument,
            ApplyReceipt,
            ApplyBidClarify
        }

        public enum GetListType
        {
            GetQuestionList, //提问列表
            GetClarifyList,//澄清列表
            GetBidClarifyList
        }

        public enum ReceiptSendStatusEnum
        {
            FinishedReceipt = 1,
            NoFinishedReceipt = 2,
        }

        public enum ReceiptTypeEnum
        {
            ClarifyReceipt = 1, //澄清回执
            ClarifyLetter = 2, //澄清函
            ClarifyBiddingDoc = 4 //澄清文件
        }

        /// <summary>
        /// 是否无CA招投标
        /// </summary>
        public static bool ISNoCaTender
        {
            get
            {
                // A null or empty value gives false; only the exact text "01" gives true, so "1"
                // or "01 " also give false.
                if (!string.IsNullOrEmpty(_tenderProjectPacks.ISNoCaTender))
                {
                    return _tenderProjectPacks.ISNoCaTender.Equals("01");
                }
                else
                {
                    return false;
                }

            }

        }
        public string SubmitTipFuction()
        {
            try
            {
                // Any error while looking up "lblMessage" is logged and turned into an empty
                // string, so callers receive an empty tip rather than an exception.
                return GetLangHelperInstance().GetValueByKey("lblMessage");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否有提示投标人提交后无法撤回的功能的语言文件发生错误" + ex.Message, ex);
                return "";
            }
        }
        /// <summary>
        /// Used only as the lock for creating the singleton in Instance.
        /// </summary>
        private static readonly object obj = new object();
        private static Consts instance = null;

    }
}
