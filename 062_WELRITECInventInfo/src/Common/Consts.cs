/*
 * Holds the invitation module's shared state and its settings. Static properties carry the current
 * project pack, bookmarks, the PDF signing and preview controls and the time-zone options. Folder
 * paths are built from the local project path and the current pack's TenderNoNumber, so
 * tenderProjectPacks must be assigned before any path or no-CA property is read. A lazily created
 * singleton loads InventInfo.config once. Its instance methods turn the config keys into typed
 * flags or raw strings, which is why config reads go through Instance while everything else is
 * static.
 */
using System;
using System.IO;
using System.Collections.Generic;
using WELRITEC.Internationalized;
using WELRITEC.AppFrame;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.InventInfo.Model;
using WELRITEC.PDFSignModels;
using WELRITEC.Membership;
using WELRITEC.GetProjectConfigFile;
using Comm.Library.Log;
using WELRITEC.ProjectManagerCommonInfo.Controller;


namespace WELRITEC.InventInfo.Common
{
    /// <summary>
    /// 常量
    /// </summary>
    public class Consts
    {
        #region 单例声明

        private static readonly object _obj = new object();

        private static Consts instance = null;

        public static Consts Instance
        {
            get
            {

                // The null test is repeated inside the lock, so concurrent first access constructs
                // one instance and reads the config file once.
                if (Consts.instance == null)
                {
                    lock (Consts._obj)
                    {
                        if (Consts.instance == null)
                            Consts.instance = new Consts();
                    }
                }
                return Consts.instance;
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        private Consts()
        {
            // The config file is read once, when the singleton is first built; calling
            // NewConfigFileClass again later replaces the reader.
            NewConfigFileClass();
        }

        private static LangHelper langHelper;

        public static ISmartPluginContainer Host { get; set; }

        /// <summary>
        /// 获取当前用户信息
        /// </summary>
        public static IMemberShip MeberShip { get { return Membership.Membership.GetIMemberShip(); } }

        /// <summary>
        /// 获取多语言
        /// </summary>
        /// <returns></returns>
        public static LangHelper GetLangHelperInstance()
        {
           string lang = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
            // The helper is created on the first call and the same object is returned on every
            // later call.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.InventInfo");
        
            return langHelper;
        }

        private static int inventInfoTitleDefaultWidth = 243;

        /// <summary>
        /// 邀请信息标题默认宽度
        /// </summary>
        public static int InventInfoTitleDefaultWidth
        {
            get
            {
                // Only positive values are kept; after setting 0 or -5 the getter returns 243.
                if (inventInfoTitleDefaultWidth > 0)
                {
                    return inventInfoTitleDefaultWidth;
                }
                else
                {
                    return 243;
                }
            }
            set
            {
                inventInfoTitleDefaultWidth = value;
            }
        }

        
        public static string InventAttachmentFilePath
        {
            get
            {
                // With local project path P and TenderNoNumber "T1" this gives P\T1\temp. A null
                // tenderProjectPacks throws NullReferenceException here.
                string path = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), tenderProjectPacks.TenderNoNumber + "\\temp");

                // The folder is created on every read where it is missing, so callers can write
                // into the returned path at once.
                if (!Directory.Exists(path))
                { Directory.CreateDirectory(path); }

                return path; 

            }
        }

        public static string InventPdfFilePath
        {
            get
            {
                string path=Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(),tenderProjectPacks.TenderNoNumber+"\\InventPdfFilePath");

                if (!Directory.Exists(path))
                {Directory.CreateDirectory(path);}

                return path;
            }
        }
        //获取当前项目包
        public static TenderProjectPacks tenderProjectPacks { get; set;}

        /// <summary>
        /// 邀请情况书签列表
        /// </summary>
        public static List<BookMarkItem> ListBookMarkItem { get; set; }

        /// <summary>
        /// PDF编辑控件公用
        /// </summary>
        public static CtrlPDFSignature PDFEditorSign { get; set; }

        /// <summary>
        /// 当前选择的PDF签章类型
        /// </summary>
        public static string CurrKeyPDFSignType { get; set; }

        /// <summary>
        /// PDF预览控件公用
        /// </summary>
        public static CtrlPDFPreview PDFShow { get; set; }

        /// <summary>
        /// 获取邀请函确认书路径
        /// </summary>
        public static string InventConfirmFilePath
        {
            get
            {
                // Same layout as the other paths, ending in InventPath, but this getter does not
                // create the folder.
                string localPath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), tenderProjectPacks.TenderNoNumber + "\\InventPath");
                return localPath; 
            }
        }


        /// <summary>
        /// XML根节点名称
        /// </summary>
        public static string TenderMethodsRootName
        {
            get
            {
                // Root element name that QuestionsController passes to XmlSerializerHelper when it
                // reads the navigation list.
                return "projectDetailInfoNaviList";
            }
        }
        
        /// <summary>
        /// 附件文件索引
        /// </summary>
        public static string AttachmentIndexXmlFilePath
        {
            get 
            {
                return "AttachmentFileIndex.xml"; 
            }
        }

        /// <summary>
        /// XML根节点名称
        /// </summary>
        public static string InventAttachmentFileRootName
        {
            get
            {
                return "attachmentFileList";
            }
        }

        /// <summary>
        /// 时区设置类型
        /// </summary>
        public static Dictionary<string, string> DicTimeType { get; set; }

        /// <summary>
        /// 时区单位
        /// </summary>
        public static string TimeUnit { get; set; }

        #region 读取项目config配置文件

        private GetConfigFile getConfigFile;
        /// <summary>
        /// 重新定义配置文件对象
        /// </summary>
        public void NewConfigFileClass()
        {
            // Resolves to the Config\InventInfo.config file next to this assembly, whatever the
            // current working directory is.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location),"Config\\InventInfo.config"));
        }

        /// <summary>
        /// 获取签名类型配置
        /// </summary>
        /// <returns>签章类型</returns>
        internal NeedSignType GetNeedSign()
        {
            // This value is returned when reading the config fails.
            NeedSignType needSign = NeedSignType.NoNeedSign;

            try
            {
                //如果项目包中表示此项目是无ca项目
                if (Consts.ISNoCaTender)
                {
                    // Returns without reading the config. If tenderProjectPacks is null, the
                    // NullReferenceException is caught below and NoNeedSign is returned.
                    return NeedSignType.SignByCA;
                }

                // The config text is parsed as an integer and cast to the enum. Non-numeric text
                // throws, which is caught and logged and leaves NoNeedSign.
                needSign = (NeedSignType)Convert.ToInt32(getConfigFile.GetAppSettingsKeyValue("needSign"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请-获取是否需要签章失败", ex);
            }

            return needSign;

        }

        /// <summary>
        /// 是否为无ca项目
        /// </summary>
        public static bool ISNoCaTender
        {
            get
            {
                // The comparison with "01" is exact and case-sensitive; a null or empty flag means
                // false.
                if (!string.IsNullOrEmpty(tenderProjectPacks.ISNoCaTender))
                {
                    return tenderProjectPacks.ISNoCaTender.Equals("01");
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 获取邀请交互接口调用方式
        /// </summary>
        /// <returns>true：同步调用 ；false：异步调用</returns>
        public bool GetAppSettingsIsHalfProcess()
        {   
            string isHalfProcess = getConfigFile.GetAppSettingsKeyValue("isHalfProcess");
            // The comparison ignores case, so "True" or "TRUE" give true; a missing, empty or
            // other value gives false.
            if (!string.IsNullOrEmpty(isHalfProcess))
            {
                return "true" == isHalfProcess.ToLower();
            }
            return false;
        }


        /// <summary>
        /// 邀请是否保存联系方式 1=> 保存     2 => 不保存
        /// </summary>
        /// <returns>True 需要保存 False 不需要保存</returns>
        public bool GetAppSettingsSaveContact()
        {
            string isSaveContact = getConfigFile.GetAppSettingsKeyValue("saveContact");
            if (!string.IsNullOrEmpty(isSaveContact))
            {
                // Only the exact text "01" returns true; every other value, including empty,
                // returns false.
                return "01" == isSaveContact.ToLower();
            }
            return false;
        }


        /// <summary>
        /// 邀请投标时 是否是填写投标信息
        /// </summary>
        /// <returns>False 不填写  True 填写</returns>
        public bool GetIsFillInInformation()
        {
            string isFillInInformation = getConfigFile.GetAppSettingsKeyValue("isFillInInformation");
            if (!string.IsNullOrEmpty(isFillInInformation))
            {
                // The comparison ignores case; an empty or missing value gives false.
                return "true" == isFillInInformation.ToLower();
            }
            return false;
        }


        /// <summary>
        /// 首页上方标题 投标文件递交截止时间 改为 文件收受截止时间
        /// </summary>
        /// <returns></returns>
        public string SubmitEndTimeChangeToDocumentReceivedEndTime()
        {
            // The raw config string is returned as is; the caller interprets it.
            return getConfigFile.GetAppSettingsKeyValue("submitEndTimeChangeToDocumentReceivedEndTime");
        }
  
        /// <summary>
        /// 邀请是否需要发邮件通知投标人 True不需要 False需要
        /// </summary>
        /// <returns></returns>
        public string NeedNotEmail()
        {
            return getConfigFile.GetAppSettingsKeyValue("needNotEmail");
        }
        /// <summary>
        /// 邀请是否需要签章与确认  1, "签章确认"   2, "不需签章确认"
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsRefusedNeedNotSign()
        {
            try
            {
                // Any exception from the lookup is logged and turned into an empty string.
                return getConfigFile.GetAppSettingsKeyValue("isRefusedNeedNotSign");                
            }
            catch (Exception)
            {
                LogHelper.WriteLog("邀请-展示邀请开始1");
                return "";
            }
        }

        /// <summary>
        /// 投标时上传附件前是否需要弹窗提示
        /// </summary>
        /// <returns></returns>
        internal string NeedUpLoadAttachmentFileTip()
        {
            try
            {
                // As above, a failed lookup is logged with the exception and yields an empty
                // string.
                return getConfigFile.GetAppSettingsKeyValue("needUpLoadAttachmentFileTip");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传附件前是否需要弹窗提示的配置项发生错误",ex);
                return "";
            }
        }

        /// <summary>
        /// 获取投标时保存联系方式的控制开关
        /// </summary>
        /// <returns>如果为true则表示需要保存到邀请中，如果为false则不保存</returns>
        internal bool GetInventHavebidContact()
        {
            string isHaveContact = getConfigFile.GetAppSettingsKeyValue("InventHavebidContact");

            // Compared with "true" ignoring case; any other text gives false.
            return isHaveContact.ToLower() == "true";
        }

        #endregion

    }
}
