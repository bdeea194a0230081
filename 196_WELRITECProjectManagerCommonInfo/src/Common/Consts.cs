/*
 * Holds shared settings and lookup helpers for the project-manager module. A static constructor
 * fills two key/value dictionaries from comma-separated "key|value" settings before any static
 * member of Consts is used. The lazily created singleton only builds a config-file reader next to
 * the assembly. Static properties carry the plugin host, the selected TenderProjectPacks and
 * localized labels from one cached LangHelper. fileType translates a file-type code through a
 * setting or a built-in table, and AttachmentFilePath builds and creates a per-project attachment
 * folder, so tenderProjectPacks must be set before it is read.
 */
using System;
using System.Collections.Generic;
using WELRITEC.Membership;
using System.IO;
using WELRITEC.Internationalized;
using WELRITEC.GetProjectConfigFile;
using System.Windows.Forms;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using Comm.Library;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.ProjectManagerCommonInfo.Common
{
    public class Consts
    {
        /// <summary>
        /// Runs once, before the first access to any static property or method or the first
        /// Instance creation; the const fields below are compiled into callers and do not trigger
        /// it. If either setting is empty or parsing throws, the matching dictionary stays null or
        /// partly filled, and the error is only logged.
        /// </summary>
        static Consts()
        {
            InitTenderMethod();
            InitCurrentProcess();
        }
        private static Consts instance = null;

        private GetConfigFile getConfigFile = null;
        private static readonly object _obj = new object();
        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both saw null from each creating an instance.
        /// </summary>
        public static Consts Instance
        {
            get
            {
                if (instance == null)
                    lock (_obj)
                        if (instance == null)
                            instance = new Consts();
                return instance;
            }
        }
        /// <summary>
        /// Creating the singleton only builds the config reader; the static constructor has already
        /// run by this point.
        /// </summary>
        private Consts()
        {
            NewConfigFileClass();
        }

        /// <summary>
        /// Resolves Config\ProjectManagerCommonInfo.config relative to the folder of the assembly
        /// that defines Consts, not the working directory; calling this again replaces the reader
        /// held in getConfigFile.
        /// </summary>
        public void NewConfigFileClass()
        {
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\ProjectManagerCommonInfo.config"));

        }

        /// <summary>
        /// 获取当前进度
        /// </summary>
        private static void InitCurrentProcess()
        {
            try
            {
                string dicCurrentProcessStr = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetCurrentProcess();
                if (!string.IsNullOrEmpty(dicCurrentProcessStr))
                {
                    // The setting is comma-separated pairs, so "a|1,b|2" gives {a:1, b:2}; a piece
                    // such as "c" or "d|3|4" is skipped because it does not split into exactly two
                    // parts. A repeated key makes Add throw, which the catch logs, keeping the
                    // entries added so far.
                    string[] arrayCurrPro = dicCurrentProcessStr.Split(',');
                    // Created only when the setting is non-empty, so readers of DicCurrentProcess
                    // must handle null.
                    Consts.DicCurrentProcess = new Dictionary<string, string>();
                    foreach (string p in arrayCurrPro)
                    {
                        string[] kv = p.Split('|');
                        if (kv.Length == 2)
                        {
                            Consts.DicCurrentProcess.Add(kv[0], kv[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("项目上下文-获取项目进度说明失败", ex);
            }
        }

        private static void InitTenderMethod()
        {
            try
            {
                string tenderMethosStr = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GettenderMethodStr(); ;
                if (!string.IsNullOrEmpty(tenderMethosStr))
                {
                    // Same pair parsing as InitCurrentProcess, into DicTenderMethodType, with the
                    // same behavior on a repeated key.
                    string[] array = tenderMethosStr.Split(',');
                    Consts.DicTenderMethodType = new Dictionary<string, string>();
                    foreach (string p in array)
                    {
                        string[] kv = p.Split('|');
                        if (kv.Length == 2)
                        {
                            Consts.DicTenderMethodType.Add(kv[0], kv[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("项目上下文-获取项目类型失败", ex);
            }
        }
        /// <summary>
        /// Two-character flag codes, also used as the first two cases of the fileType fallback
        /// table; as consts their values are copied into every compiled caller, so changing them
        /// needs a rebuild of dependent assemblies.
        /// </summary>
        public const string _IS = "01";
        public const string _NOT = "00";

        public const string BIDDINGDOCUMENT_XML = "BiddingFileIndex.xml";
        public const string APPENDIX_XML = "BiddingAppendixIndex.xml";
        public const string TECHNOLOGYSTANDARD_XML = "TechnologyStandardIndex.xml";
        public const string DOCPROPS_XML = "DocProps.xml";

        /// <summary>
        /// Identifier strings; being const, they are likewise compiled into callers.
        /// </summary>
        public const string BidMakerId = "WELRITEC.BidFileMakingTool";
        public const string DeliveryBidId = "WELRITEC.DeliveryBidFileV3";
        public const string BidOpeningId = "WELRITEC.BatchPacksBidOpeningV4";

        /// <summary>
        /// 当前使用的 SmartPluginContainer
        /// </summary>
        public static WELRITEC.AppFrame.ISmartPluginContainer Host { get; set; }

        /// <summary>
        /// 当前用户
        /// </summary>
        public static IMemberShip MeberShip
        {
            // Not cached: each read calls Membership.GetIMemberShip again.
            get { return WELRITEC.Membership.Membership.GetIMemberShip(); }
        }

        private static LangHelper langHelper = null;
        /// <summary>
        /// 语言帮助类
        /// </summary>
        /// <returns></returns>
        public static LangHelper GetLangHelperInstance()
        {
            string majorKey = BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage(); ;

            // Built once, on first call, for the "WELRITEC.BiddingDocument" resources.
            if (langHelper == null) langHelper = new LangHelper("WELRITEC.BiddingDocument");

            return langHelper;
        }
        /// <summary>
        ///获取【全部】
        /// </summary>
        public static string All
        {
            get
            {
                // Each label getter passes its key and a Chinese literal by ref to the shared
                // LangHelper and returns that call's result; the two leading spaces in this
                // literal are part of the text.
                string temp = "  全部";
                return Consts.GetLangHelperInstance().GetValueByKey("selectAll", ref temp);
            }
        }
        /// <summary>
        /// 获取【已获取】
        /// </summary>
        public static string Geted
        {
            get
            {
                string temp = "已获取";
                return Consts.GetLangHelperInstance().GetValueByKey("geted", ref temp);
            }
        }
        /// <summary>
        /// 获取【未获取】
        /// </summary>
        public static string NotGet
        {
            get
            {
                string temp = "未获取";
                return Consts.GetLangHelperInstance().GetValueByKey("notGet", ref temp);
            }
        }

        /// <summary>
        /// 文件类型
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public static string fileType(string fileType)
        {
            // The file-type setting is read and parsed again on every call, in the same
            // "key|value" format as the static dictionaries; with "01|X,02|Y", an argument of "02"
            // returns "Y" and "09" returns "未知". A repeated key throws out of this method, since
            // nothing here catches it.
            string temp = BaseLibrary.SettingConfig.SystemConfigManager().GetFileType();

            if (!string.IsNullOrEmpty(temp))
            {
                string[] array = temp.Split(',');

                Dictionary<string, string> currProcess = new Dictionary<string, string>();
                foreach (string p in array)
                {
                    string[] kv = p.Split('|');
                    if (kv.Length == 2)
                    {
                        currProcess.Add(kv[0], kv[1]);
                    }
                }
                // The ?? keeps ContainsKey from throwing on a null argument, so a null fileType
                // yields "未知".
                if (currProcess.ContainsKey(fileType ?? "")) return currProcess[fileType];
                else return "未知";
            }
            else
            {
                // Reached only when the setting is empty: a fixed table over four codes, where
                // _NOT and _IS double as the first two; a null argument falls to default.
                switch (fileType)
                {
                    case Consts._NOT:
                        return "招标文件";
                    case Consts._IS:
                        return "采购文件";
                    case "02":
                        return "谈判文件";
                    case "03":
                        return "询价文件";
                    default:
                        return "未知";
                }
            }
        }


        /// <summary>
        /// 招标文件索引 根节点名称
        /// </summary>
        public static string BiddingDocumentIndexRootName
        {
            get { return "bidFileIndexItemList"; }
        }
        /// <summary>
        /// 招标文件索引 文件名称
        /// </summary>
        public static string BiddingDocumentFileIndexFileName
        {
            get { return "BidFileIndexItem.xml"; }
        }
        /// <summary>
        /// 招标类型 (key-招标方式名称，Value-招标方式)
        /// </summary>
        public static Dictionary<string, string> DicTenderMethodType
        {
            get;
            set;
        }
        /// <summary>
        /// 当前进度 (key-当前进度名称，Value-当前进度)
        /// </summary>
        public static Dictionary<string, string> DicCurrentProcess
        {
            get;
            set;
        }
        /// <summary>
        /// 上传文件类型
        /// </summary>
        public static string UploadFileExt
        {
            get { return "zip"; }
        }

        /// <summary>
        /// 项目信息
        /// </summary>
        public static TenderProjectPacks tenderProjectPacks { get; set; }

        /// <summary>
        /// 获取保存路径
        /// </summary>
        public static string AttachmentFilePath
        {
            get
            {
                // Builds <local project path>\<TenderNoNumber>\temp\fj\ and creates it on each
                // read if it is absent, along with any missing parent folders; a null
                // tenderProjectPacks throws NullReferenceException here.
                string fjPath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), tenderProjectPacks.TenderNoNumber + "\\temp\\fj\\");
                if (!Directory.Exists(fjPath))
                {
                    Directory.CreateDirectory(fjPath);
                }
                return fjPath;
            }
        }
    }

    /// <summary>
    /// Plain data holder for one downloadable bidding-file entry, with no behavior of its own.
    /// </summary>
    public class DownloadBiddingFile
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public string StageId { get; set; }
        /// <summary>
        /// ControlIndex
        /// </summary>
        public int ControlIndex { get; set; }
        /// <summary>
        /// 是否展开
        /// </summary>
        public bool IsExpand { get; set; }

        public string biddingFile { get; set; }
    }
}
