/*
 * Provides one shared Factory and, through it, one cached IProjectBasicInfo whose concrete type is
 * chosen by the platform name in the app settings. CreateProjectBasicInfo finds the type by
 * reflection on its first successful call. It falls back to WELRITECServiceProjectBasicInfo when
 * no instance results, and later calls return the cached object.
 */
using Comm.Library;
using WELRITEC.GeneralFileMaker.Common;
using System;
using System.Reflection;

namespace WELRITEC.GeneralFileMaker
{
    /// <summary>
    /// 工厂类
    /// </summary>
    public class Factory
    {
        private static Factory _instance = null;

        /// <summary>
        /// Set only while the info object is first built and not read anywhere else in this class.
        /// </summary>
        private static string _platformName;

        /// <summary>
        /// 通用服务类
        /// </summary>
        private IProjectBasicInfo _projectBasicInfo = null;

        /// <summary>
        /// Private, so instances come only from Manager.
        /// </summary>
        private Factory()
        {
            
        }


        /// <summary>
        /// 管理类
        /// </summary>
        public static Factory Manager
        {
            get
            {
                // The first read creates the instance and later reads return that same one.
                if (_instance == null)
                {
                    _instance = new Factory();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 获取服务基础信息类
        /// </summary>
        /// <returns></returns>
        public IProjectBasicInfo CreateProjectBasicInfo()
        {
            // Once an object is cached, the platform setting is no longer read, so changing it has
            // no effect until a new process starts.
            if (_projectBasicInfo == null)
            {
                _platformName = BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();

                //拼接服务名称
                string className = string.Format(".{0}ProjectBasicInfo", _platformName);

                //服务所在的程序集名称
                string assmname = this.GetType().Assembly.GetName().Name;

                //创建对象需要的参数
                //命名空间加上类名称
                string fullName = this.GetType().Namespace + className;

                try
                {
                    // The type is looked up in this assembly as namespace plus
                    // ".<platform>ProjectBasicInfo". For platform "X" that is
                    // "WELRITEC.GeneralFileMaker.XProjectBasicInfo". CreateInstance returns null
                    // when no such type exists.
                    _projectBasicInfo = (IProjectBasicInfo)System.Reflection.Assembly.Load(assmname).CreateInstance(fullName);
                }
                catch (Exception ex)
                {
                    // Load and cast failures are logged and not rethrown, so the fallback below
                    // still runs.
                    LogHelper.WriteLog("加载对应的serviceBaseInfo异常，" + ex.Message, ex);
                }

                if (_projectBasicInfo == null)
                {
                    // Covers both a platform name with no matching type and a failed load.
                    _projectBasicInfo = new WELRITECServiceProjectBasicInfo();
                }
            }

            return ProjectBasicInfoInstance;
        }

        private IProjectBasicInfo ProjectBasicInfoInstance
        {
            get
            {
                if (_projectBasicInfo == null)
                {
                    string desc = "项目基本信息类初始化失败";

                    LogHelper.WriteLog(desc);
                    // Throws rather than handing a null back to callers.
                    throw new NullReferenceException(desc);
                }
                return _projectBasicInfo;
            }
        }

    }
}
