/*
 * Gathers the clarification module's shared state and helpers: the current tender project packs,
 * login membership, the module language pack, local storage paths and file download objects.
 * Several members read the static _tenderProjectPacks without a null check, so it must be assigned
 * before _UploadFileInfo, GetFileSavePath or ISNoCaTender are used. Instance is a lazily created
 * singleton, and its instance methods build the local folder tree as project root, then tender
 * number, then stage type. The nested enums give codes for list types, menu states, receipt send
 * status and receipt types.
 */
using System;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Model;
using WELRITEC.ProjectService.Model;
using Comm.Library.FileTransferV3;

namespace WELRITEC.QueryClarifyForPM.Common
{
    /// <summary>
    /// 全局变量。
    /// </summary>
    public class Consts
    {

        #region 全局变量

        /// <summary>
        /// Current tender shared by the whole module; _UploadFileInfo, GetFileSavePath and
        /// ISNoCaTender dereference it directly.
        /// </summary>
        public static TenderProjectPacks _tenderProjectPacks;
        /// <summary>
        /// Holds the object last returned by GetDownloadFileInf; each call replaces it.
        /// </summary>
        private IDownloadFile _fileDownload;
        /// <summary>
        /// Lock target used only when the singleton is first created.
        /// </summary>
        private static readonly object obj = new object();
        private static Consts instance = null;
        public static CtrlPDFSignature PDFSignature = null;
        public static CtrlPDFPreview PDFPreview = null;

        /// <summary>
        /// 528 is 0x0210, the Win32 WM_PARENTNOTIFY message number.
        /// </summary>
        public const int WM_PARENTNOTIFY = 528;
        /// <summary>
        /// 英文
        /// </summary>
        public const string English = "en-gb";
        /// <summary>
        /// 日文。
        /// </summary>
        public const string Japanese = "ja-jp";
        /// <summary>
        /// 中文
        /// </summary>
        public const string Chinese = "zh-cn";
        /// <summary>
        /// 中文高铁。
        /// </summary>
        public const string ChineseHD = "zh-cn-hd";

        /// <summary>
        /// 获取语言类型的语言包
        /// </summary>
        private static WELRITEC.Internationalized.LangHelper langHelper;


        /// <summary>
        /// 是否开启可视化澄清回执的功能。
        /// </summary>
        public static bool IsClarifyReceipt
        {
            get
            {
                // Fixed to true; nothing in this class reads a setting for it.
                return true;
            }
        }

        /// <summary>
        /// 登录信息
        /// </summary>
        /// <returns></returns>
        public static WELRITEC.Membership.IMemberShip MeberShip
        {
            // Nothing is cached here; each read asks Membership.GetIMemberShip again.
            get { return Membership.Membership.GetIMemberShip(); }
        }

        /// <summary>
        /// 获取提交是否可以撤回的功能 （投标人）
        /// </summary>
        /// <returns></returns>
        public string SubmitTipFuction()
        {
            try
            {
                // Looks up the key "lblMessage" in the module language pack. If the lookup throws,
                // the error is logged and an empty string is returned, so callers get "" rather
                // than an exception.
                return GetLangHelperInstance().GetValueByKey("lblMessage");
            }
            catch (Exception e)
            {
                Comm.Library.Log.LogHelper.WriteLog("读取是否有提示投标人提交后无法撤回的功能的语言文件发生错误" + e.Message, e);
                return "";
            }
        }

        public static bool ClarificationisMustSign
        {
            get
            {
                // Fixed to true, so signing a clarification is always required.
                return true;
            }
        }
        /// <summary>
        /// 获取上传文件所需要的boby信息。
        /// </summary>
        /// <returns></returns>
        public static UploadFileInfo _UploadFileInfo
        {

            get
            {
                // A new object is built on every read, so changing one returned instance does not
                // affect later reads. Mode "00" and UseStatus "01" are fixed, and the stage and
                // organisation fields are left empty.
                var fileUploadInfo = new UploadFileInfo();
                // MeberShip is read twice here, and each read calls GetIMemberShip again.
                fileUploadInfo.AccessToken = MeberShip.LoginAccount.AccessToken;
                fileUploadInfo.UserName = MeberShip.LoginAccount.LoginAccount;
                fileUploadInfo.TenderNo = _tenderProjectPacks.TenderNo;
                fileUploadInfo.TenderNoNumber = _tenderProjectPacks.TenderNoNumber;
                fileUploadInfo.StageType = "";
                fileUploadInfo.OrgCode = "";
                fileUploadInfo.Mode = "00";
                fileUploadInfo.OpenStageType = "";
                fileUploadInfo.UseStatus = "01";
                return fileUploadInfo;
            }
        }

        /// <summary>
        /// 单例。
        /// </summary>
        public static Consts Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the object exists.
                // The inner test stops a second thread that waited on the lock from building
                // another instance.
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                            instance = new Consts();
                    }
                }
                return instance;
            }
        }
        #endregion

        #region  方法
        /// <summary>
        /// 实例化语言包
        /// </summary>
        /// <returns></returns>
        public static LangHelper GetLangHelperInstance()
        {
            // Created on first call with the module name as its pack name, then reused for all
            // later lookups.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.QueryClarifyForPM");

            return langHelper;
        }

        public static string language
        {
            get
            {
                // Read from the system configuration on every access, so a language change is seen
                // at once.
                var LangType = SettingConfig.SystemConfigManager().GetLanguage();
                return LangType;
            }
        }

        /// <summary>
        /// 获取本地项目路径。
        /// </summary>
        /// <returns></returns>
        public string GetLocalProjectPath()
        {
            var projectPath = ApplicationConsts.GetApplicationProjectDataPath();
            // A trailing separator is added so callers can append folder names directly. The
            // folder is created if it does not exist.
            projectPath += Path.DirectorySeparatorChar;
            if (!Directory.Exists(projectPath))
                Directory.CreateDirectory(projectPath);
            return projectPath;
        }
        /// <summary>
        /// 获取本地文件保存路径。
        /// </summary>
        /// <returns></returns>
        public string GetFileSavePath()
        {


            // Example: a root of "D:\Data\", tender number "T001" and stage type "02" give
            // "D:\Data\T001\02\", ending with a separator.
            string filePath = Consts.Instance.GetLocalProjectPath() + _tenderProjectPacks.TenderNoNumber +
                              Path.DirectorySeparatorChar +
                              WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType + Path.DirectorySeparatorChar;


            // An existing folder is returned as is. If creation throws, the error is logged and ""
            // is returned, so callers must check for an empty path before saving.
            if (!Directory.Exists(filePath))
            {
                try
                {
                    Directory.CreateDirectory(filePath);
                    return filePath;
                }
                catch (Exception e)
                {
                    Comm.Library.Log.LogHelper.WriteLog("创建路径失败", e);
                    return "";
                }

            }
            return filePath;
        }

        /// <summary>
        /// 获取下载对象
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="savePath"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath, string accessToken)
        {
            // The thread count and retry count come from the system configuration on each call.
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int maxRetryTime = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            // The token is joined with "&", so downloadUrl is expected to already carry a query
            // string.
            downloadUrl = downloadUrl + "&accessToken=" + accessToken;
            // The created downloader is kept in _fileDownload as well as being returned.
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThreadCount, maxRetryTime);
            return _fileDownload;
        }

        public static bool ISNoCaTender
        {
            get
            {
                // Only the exact code "01" gives true. Null, empty or any other value, such as
                // "00", gives false.
                if (!string.IsNullOrEmpty(_tenderProjectPacks.ISNoCaTender))
                {
                    return _tenderProjectPacks.ISNoCaTender.Equals("01");
                }
                return false;
            }
        }

        public static string Not00
        {
            // "00" and "01" are the no/yes codes; ISNoCaTender tests for the same "01".
            get { return "00"; }
        }

        public static string Yse01
        {
            get { return "01"; }
        }

        /// <summary>
        /// 是否显示查看回复按钮
        /// </summary>
        public string GetIsViewReply()
        {
            // The raw string from the language pack is returned. Unlike SubmitTipFuction, a failed
            // lookup is not caught here.
            return GetLangHelperInstance().GetValueByKey("isViewReply");
        }

        #endregion

        #region 枚举

        /// <summary>
        /// 获取列表类型
        /// </summary>
        public enum GetListType
        {
            /// <summary>
            ///提出问题/获取已发送列表
            /// </summary>
            GetQuestionList,
            /// <summary>
            /// 答复问题/获取接受列表。
            /// </summary>
            GetClarifyList,
            /// <summary>
            /// 业主-获取投标截止时间后提出的问题接受答复列表
            /// </summary>            
            GetBidClarifyList,
        }
        /// <summary>
        /// 显示菜单状态
        /// </summary>
        public enum ApplyType
        {
            /// <summary>
            /// 默认，投标人
            /// </summary>
            ApplyDefult,
            /// <summary>
            /// 公告
            /// </summary>
            ApplyBulltin,
            /// <summary>
            /// 招标文件
            /// </summary>
            ApplyBidDocument,
            /// <summary>
            /// 回执
            /// </summary>
            ApplyReceipt,
            /// <summary>
            /// 投标截止时间后的澄清。
            /// </summary>
            ApplyBidClarify
        }

        /// <summary>
        /// 答复回执发送状态
        /// </summary>
        public enum ReceiptSendStatusEnum
        {
            /// <summary>
            ///已发送
            /// </summary>
            FinishedReceipt = 1,
            /// <summary>
            /// 草稿
            /// </summary>
            NoFinishedReceipt = 2
        }

        /// <summary>
        /// 回执类型
        /// </summary>
        public enum ReceiptTypeEnum
        {
            /// <summary>
            /// 问题
            /// </summary>
            ClarifyReceipt = 1,
            /// <summary>
            /// 答复
            /// </summary>
            ClarifyLetter = 2,
            /// <summary>
            /// 标书修改
            /// </summary>
            ClarifyBiddingDoc = 4
        }

        #endregion
    }

}
