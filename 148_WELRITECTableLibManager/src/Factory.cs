/*
 * Holds one lazily created Factory, reached through Manager, that builds and caches the helper
 * objects used by the table library. CreateProjectBasicInfo picks a platform-specific
 * IBidOpeningListInfo subclass by reflection from the configured platform type, and falls back to
 * WELRITECServiceProjectBasicInfo when none is found. The file-path and Word/PDF helpers are plain
 * cached instances. Each Create method fills its field on the first call, then returns it through
 * a private property that logs and throws NullReferenceException if the field is still null.
 */
using System;
using System.Reflection;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library;
using WELRITEC.BaseModel;
using WELRITEC.BidPriceLibrary.FileHelper;

namespace WELRITEC.TableLibManager
{
    public class Factory
    {
        /// <summary>
        /// 平台名称
        /// </summary>
        static string _platformName;

        static Factory _instance;
        IBidOpeningListInfo _projectBasicInfo = null;
        FileAndPathHelper _fileAndPathHelper = null;
        WordHelperBase _wordAndPdfHelper = null;

        private Factory()
        {
        }

        public static Factory Manager
        {
            get 
            {
                // Created on first access and reused afterwards; the constructor is private, so
                // this is the only way to get an instance.
                if (_instance == null) _instance = new Factory();
                return _instance;
            }
        }

        #region 属性
        public string PlatformName
        {
            get { return _platformName; }
        }
        IBidOpeningListInfo ProjectBasicInfoInstance
        {
            get
            {
                if (_projectBasicInfo == null)
                {
                    string msg = "项目基本信息类初始化失败";
                    LogHelper.WriteLog(msg);
                    throw new NullReferenceException(msg);
                }
                return _projectBasicInfo;
            }
        }

        FileAndPathHelper FileAndPathHelperInstance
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

        WordHelperBase WordAndPdfHelperInstance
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
        #endregion

        /// <summary>
        /// 为当前投标文件特性实例化ProjectBasicInfo
        /// </summary>
        public IBidOpeningListInfo CreateProjectBasicInfo()
        {
            if (_projectBasicInfo == null)
            {
                _platformName = SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();
                string className = string.Format(".{0}ProjectBasicInfo", _platformName);
                string dllName = Assembly.GetAssembly(typeof(Factory)).GetName().Name;
                // Example: platform "Abc" gives "WELRITEC.TableLibManager.AbcProjectBasicInfo",
                // looked up in this same assembly.
                string fullClassName = typeof(Factory).Namespace + className;
                // CreateInstance returns null when no type with that name exists, which leads to
                // the default below; a type that exists but does not derive from
                // IBidOpeningListInfo makes the cast throw.
                _projectBasicInfo = (IBidOpeningListInfo)Assembly.Load(dllName).CreateInstance(fullClassName);

                #region 加载默认的项目基本信息类
                if (_projectBasicInfo == null)
                {
                    _projectBasicInfo = new WELRITECServiceProjectBasicInfo();
                }
                #endregion 加载默认的项目基本信息类

            }
            return ProjectBasicInfoInstance;
        }

        /// <summary>
        /// 提供文件路径等
        /// </summary>
        /// <returns></returns>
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
            // The license load runs on every call, before the cache check, not only when the
            // helper is first created.
            AsposeWordEx.LoadLicense();

            if (_wordAndPdfHelper == null)
            {
                _wordAndPdfHelper = new AsposeWordAndPdfHelper();
            }
            return WordAndPdfHelperInstance;
        }


    }
}
