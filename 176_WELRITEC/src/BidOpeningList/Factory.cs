/*
 * Holds one shared instance that creates and caches the helper objects used for bid opening lists.
 * Each Create method builds its object on the first call, stores it in a field and returns it
 * through a private property. That property logs and throws NullReferenceException if the field is
 * still null. CreateProjectBasicInfo picks an IProjectBasicInfo subclass by reflection from the
 * configured platform name and falls back to DefaultProjectBasicInfo. CreatePriceTableType instead
 * builds a new handler on every call from the item's PriceTableType code.
 */
using Comm.Library;
using WELRITEC.BaseModel;
using WELRITEC.BiddingFileMaker.BidOpeningList.BusinessLogic.BidPriceTableType;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using System;
using System.Reflection;

namespace WELRITEC.BidOpeningList
{
    /// <summary>
    /// 工厂管理类
    /// </summary>
    public class Factory
    {
        /// <summary>
        /// Read from configuration on the first CreateProjectBasicInfo call and used only there to
        /// build the class name.
        /// </summary>
        private static string _platformName;
        /// <summary>
        /// Created on the first access to Manager and returned for every later access.
        /// </summary>
        private static Factory _instance;
        private IProjectBasicInfo _projectBasicInfo = null;
        private FileAndPathHelper _fileAndPathHelper = null;
        private WordHelperBase _wordAndPdfHelper = null;
        /// <summary>
        /// Holds the handler from the latest CreatePriceTableType call; each call replaces it.
        /// </summary>
        private PriceTableMethodBase _bidPriceTemplateMethodBase = null;


        /// <summary>
        /// Private, so the only instance is the one handed out by Manager.
        /// </summary>
        private Factory() { }

        /// <summary>
        /// 获取工厂管理类
        /// </summary>
        public static Factory Manager
        {
            get
            {
                if (_instance == null)
                    _instance = new Factory();
                return _instance;
            }
        }

        /// <summary>
        /// 获取项目基本信息类
        /// </summary>
        IProjectBasicInfo ProjectBasicInfoInstance
        {
            get
            {
                // Logs the message before throwing, so the failure appears in the log as well as
                // reaching the caller.
                if (_projectBasicInfo == null)
                {
                    string exMessage = "项目基本信息类初始化失败";
                    LogHelper.WriteLog(exMessage);
                    throw new NullReferenceException(exMessage);
                }
                return _projectBasicInfo;
            }
        }

        /// <summary>
        /// 文件路径帮助对象
        /// </summary>
        FileAndPathHelper FileAndPathHelperInstance
        {
            get
            {
                if (_fileAndPathHelper == null)
                {
                    string exMessage = "文件路径帮助类对象初始化失败";
                    LogHelper.WriteLog(exMessage);
                    throw new NullReferenceException(exMessage);
                }
                return _fileAndPathHelper;
            }
        }
        /// <summary>
        /// word文件帮助对象
        /// </summary>
        WordHelperBase WordAndPdfHelperInstance
        {
            get
            {
                if (_wordAndPdfHelper == null)
                {
                    string exMessage = "word文件帮助类对象初始化失败";
                    LogHelper.WriteLog(exMessage);
                    throw new NullReferenceException(exMessage);
                }
                return _wordAndPdfHelper;
            }
        }
        /// <summary>
        /// 创建文件路径帮助类
        /// </summary>
        /// <returns></returns>
        public FileAndPathHelper CreateFileAndPathHelper()
        {
            if(_fileAndPathHelper == null)
            {
                _fileAndPathHelper = new FileAndPathHelper();
            }
            // After the first call the same FileAndPathHelper is returned every time.
            return FileAndPathHelperInstance;
        }
        /// <summary>
        /// 创建word文件帮助类
        /// </summary>
        /// <returns></returns>
        public WordHelperBase CreateWordAndPdfHelper()
        {
            if (_wordAndPdfHelper == null)
            {
                // AsposeWordAndPdfHelper is the only implementation this factory creates; callers
                // see it only as WordHelperBase.
                _wordAndPdfHelper = new AsposeWordAndPdfHelper();
            }
            return WordAndPdfHelperInstance;
        }

        /// <summary>
        /// 根据清单类型创建清单表主类
        /// </summary>
        /// <returns></returns>
        public PriceTableMethodBase CreatePriceTableType(BidPriceTableItemInfo bpti)
        {
            // Codes "01", "02" and "03" select SinglePriceTemplateMethod, MulPriceTemplateMethod
            // and MasterDetailTemplateMethod; any other code, including null, gets the
            // single-price default. A null bpti throws before the switch.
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
                    break;//默认单清单
            }
            return _bidPriceTemplateMethodBase;
        }

        /// <summary>
        /// 创建项目基本信息类
        /// </summary>
        /// <returns></returns>
        public IProjectBasicInfo CreateProjectBasicInfo()
        {
            // The platform lookup runs once; later calls return the cached object even if the
            // configured platform changes.
            if (_projectBasicInfo == null)
            {
                //平台名称
                _platformName = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();
                // The class name is built from the platform name: for example, "NORRETRAService"
                // becomes WELRITEC.BidOpeningList.NORRETRAServiceProjectBasicInfo in this same
                // assembly.
                string className = string.Format(".{0}ProjectBasicInfo", _platformName);
                // The assembly name and namespace both come from Factory, so a platform class must
                // live in this assembly and directly in Factory's namespace.
                string anamespace = typeof(Factory).Assembly.GetName().Name;
                string aclass = typeof(Factory).Namespace + className;
                // CreateInstance returns null when no type has that name, which leads to the
                // default below; a type that exists but does not derive from IProjectBasicInfo
                // makes the cast throw InvalidCastException.
                _projectBasicInfo = (IProjectBasicInfo)Assembly.Load(anamespace).CreateInstance(aclass); // 创建对象
                if (_projectBasicInfo == null) //默认
                {
                    // Reached for any platform name without a matching class, so the base defaults
                    // apply.
                    _projectBasicInfo = new DefaultProjectBasicInfo();
                }
            }
            return ProjectBasicInfoInstance;
        }
    }

}
