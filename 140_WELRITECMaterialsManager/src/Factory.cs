/*
 * Builds handler objects by reflection from names. The template-type handler is replaced on each
 * CreateProjectBasicInfo call. The platform-info object is created once from the platform type
 * setting. The single Factory is reached through Manager, which creates it on first access.
 * PlatformName stays null until PlatformBasicInfoInstance or CreatePlatformBasicInfo has run, so
 * read it after one of them. Names that match no class fall back to DefaultTemplateInfo and
 * WELRITECServiceBaseInfo.
 */
using System.Reflection;
using Comm.Library;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.BaseLibrary;

namespace WELRITEC.MaterialsManager
{
    public class Factory
    {

        /// <summary>
        /// Written only when _platformBasicInfo is first created.
        /// </summary>
        private static string _platformName;

        private static Factory _instance = null;

        private ITemplatePathInfo _projectBasicInfo = null;
        private IPlatfomBasicInfo _platformBasicInfo = null;
        /// <summary>
        /// Private constructor: instances come only through Manager.
        /// </summary>
        private Factory() { }

        /// <summary>
        /// 单例模式
        /// </summary>
        public static Factory Manager
        {
            get
            {
                if (null == _instance)
                {
                    _instance = new Factory();
                }
                return _instance;
            }
        }

        // 基本信息
        /// <summary>
        /// 基本操作类
        /// </summary>
        private ITemplatePathInfo ProjectBasicInfoInstance
        {
            // Logs when no handler has been created yet; in that case it returns null rather than
            // building one.
            get
            {
                if (null == _projectBasicInfo)
                {
                    string strLogInfo4 = "基本信息类初始化失败";
                    LogHelper.WriteLog(strLogInfo4);
                }
                return _projectBasicInfo;
            }
        }

        public string PlatformName 
        {
            get { return _platformName;}
        }

        /// <summary>
        ///本地templateType 存储指向具体范本类型处理操作类
        /// </summary>
        /// <param name="templateTypeName"></param>
        /// <returns></returns>
        public ITemplatePathInfo CreateProjectBasicInfo(string templateTypeName)
        {
            // Example: "BiddingFile" becomes "WELRITEC.MaterialsManager.BiddingFileInfo". The
            // class must sit in this assembly and namespace, have a public parameterless
            // constructor and derive from ITemplatePathInfo.
            string strClass = string.Format(".{0}Info", templateTypeName);
            string assemblyName = typeof(Factory).Assembly.GetName().Name;
            string classFullPath = typeof(Factory).Namespace + strClass;

            // Assembly.CreateInstance returns null when no type has that name, which triggers the
            // fallback below. A type that exists but is not an ITemplatePathInfo makes the cast
            // throw InvalidCastException.
            _projectBasicInfo = (ITemplatePathInfo)System.Reflection.Assembly.Load(assemblyName).CreateInstance(classFullPath);
            if (null == _projectBasicInfo)
            {
                _projectBasicInfo = new DefaultTemplateInfo();
            }

            // Each call overwrites the stored handler, so the latest call decides what later reads
            // return.
            return ProjectBasicInfoInstance;
        }


        /// <summary>
        /// 基本操作类
        /// </summary>
        public IPlatfomBasicInfo PlatformBasicInfoInstance
        {
            get
            {
                // The first read creates the object; later reads return the same one.
                if (null == _platformBasicInfo)
                {
                    CreatePlatformBasicInfo();
                }
                return _platformBasicInfo;
            }
        }

        /// <summary>
        ///本地templateType 存储指向具体范本类型处理操作类
        /// </summary>
        /// <returns></returns>
        public IPlatfomBasicInfo CreatePlatformBasicInfo()
        {
            // The guard makes repeat calls return the existing object without reading the platform
            // setting again.
            if (null == _platformBasicInfo)
            {
                // 默认运维端的BasicInfo
                _platformName = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();
                // Example: platform type "MELTANORService" gives MELTANORServiceBasicInfo.
                // WELRITECServiceBaseInfo does not end in "BasicInfo", so it is reached only as
                // the fallback.
                string strClass = string.Format(".{0}BasicInfo", _platformName);
                string assemblyName = typeof(Factory).Assembly.GetName().Name;
                string classFullPath = typeof(Factory).Namespace + strClass;

                _platformBasicInfo = (IPlatfomBasicInfo)System.Reflection.Assembly.Load(assemblyName).CreateInstance(classFullPath);
                if (null == _platformBasicInfo)
                {
                    _platformBasicInfo = new WELRITECServiceBaseInfo();
                }
            }
            
            return _platformBasicInfo;
        }
    }
}
