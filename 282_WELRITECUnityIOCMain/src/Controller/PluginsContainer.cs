/*
 * Loads plugin objects by reflection from assemblies listed in two XML config files and hands them
 * out by plugin name. The static constructor reads otherPlugins.xml into projectDetailsPlugins and
 * otherPluginsT.xml into projectDetailsTPlugins, and keeps the parsed T entries in pdinListT. The
 * Resolve overloads search that cache or, for NewInstance and LazyInstance, use pdinListT to load
 * a new object. ResolvePlugin rereads the T file on each call and replaces pdinListT, while
 * InitPlugins fills a separate projectDetails list that only ResolveDesk searches. Failures are
 * logged and give a null result instead of an exception.
 */
using WELRITEC.ProjectDetailsPlugin;
using System;
using WELRITEC.UnityIOC.Main.Common;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using WELRITEC.ProjectManagerV2Models;
using System.Collections.Generic;
using Comm.Library.XML;
using Comm.Library.Log;

namespace WELRITEC.UnityIOC.Main.Controller
{
    public class PluginsContainer
    {
        /// <summary>
        /// Parsed entries of otherPluginsT.xml. LoadPluginsTConfigFiles sets it at startup and each
        /// ResolvePlugin call replaces it, so Resolve's NewInstance and LazyInstance branches see
        /// whichever read happened last; it stays null when the file is missing.
        /// </summary>
        static List<ProjectDetailInfoNavi> pdinListT;
        static List<ProjectDetailInfoNavi> pdinList;
        /// <summary>
        /// Static field initializers run before the static constructor body, so this list and the T
        /// list already exist when the loaders add to them.
        /// </summary>
        public static List<IProjectDetails> projectDetailsPlugins = new List<IProjectDetails>();
        /// <summary>
        /// The cache that Resolve searches and that its LazyInstance branch grows. Find returns the
        /// first entry with a matching name, so a later duplicate name is never handed out.
        /// </summary>
        public static List<IProjectDetailsT> projectDetailsTPlugins = new List<IProjectDetailsT>();
        /// <summary>
        /// If either file is absent, its loader returns at once and its list stays empty.
        /// </summary>
        private static readonly string PluginConfigFileName = Path.Combine(Application.StartupPath, @"utils\welritec_projectmanager\Config\TenderMethods\otherPlugins.xml");
        private static readonly string PluginTConfigFileName = Path.Combine(Application.StartupPath, @"utils\welritec_projectmanager\Config\TenderMethods\otherPluginsT.xml");

        #region 构建指标插件

        /// <summary>
        /// Filled only by InitPlugins and searched only by ResolveDesk.
        /// </summary>
        private static List<IProjectDetails> projectDetails = new List<IProjectDetails>();
        #endregion
        /// <summary>
        /// Runs once, before the first use of any static member, so the first Resolve call starts
        /// both config reads and all the assembly loads. Each loader catches its own errors, so a
        /// bad file or assembly is logged and does not stop the other loader.
        /// </summary>
        static PluginsContainer()
        {
            LoadPluginsConfigFiles();
            LoadPluginsTConfigFiles();
        }
        #region 构建其他插件
        /// <summary>
        /// 反射插件(适用于招标方法）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pluginName"></param>
        /// <returns></returns>
        public static T ResolvePlugin<T>(string pluginName) where T : class
        {
            // Stays null when the T file is missing, no entry matches, the type is not found or is
            // not a T, or loading throws.
            T t = default(T);
            if (!File.Exists(PluginTConfigFileName))
            {
                return t;
            }
            try
            {
                pdinListT = XmlSerializerHelper.DeserializerFromFile<List<ProjectManagerV2Models.ProjectDetailInfoNavi>>(PluginTConfigFileName, "projectDetailInfoNaviList");
                if (pdinListT != null)
                {
                    // The loop does not stop at a match, so every entry named pluginName is
                    // instantiated and the last one wins. For example, with two entries named "x"
                    // that point at A and then B, the B object is returned. A throw ends the loop
                    // and leaves t as any earlier match.
                    foreach (ProjectDetailInfoNavi p in pdinListT)
                    {
                        if (p.PluginName == pluginName)
                        {
                            // Paths here are relative to the startup folder, unlike LazyInstance
                            // and InitPlugins, which add the utils\welritec_projectmanager prefix.
                            string dllName = Path.Combine(Application.StartupPath, p.Path);
                            // Assembly.CreateInstance returns null when the type name is not
                            // found, and "as T" turns an object of the wrong type into null, so no
                            // cast exception reaches the caller.
                            t = Assembly.LoadFile(dllName).CreateInstance(p.ClassType) as T;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("项目管理-获取插件列表失败", exp);
            }
            return t;
        }

    #endregion
    
    #region 构建公共控键
        /// <summary>
        /// 构建其他类插件（项目详情的左侧目录）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pluginName"></param>
        /// <returns></returns>
        public static T Resolve<T>(string pluginName) where T : class
        {
            var result = default(T);
            try
            {
                // Reads only the cache filled at startup and loads nothing. The result is null if
                // no plugin has that name or the plugin does not implement T.
                result = projectDetailsTPlugins.Find(x => x.PluginName == pluginName) as T;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("IOC实例化插件失败", ex);
            }
            return result;
        }
       
        /// <summary>
        /// 构建其他类插件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lifeType"></param>
        /// <returns></returns>
        public static T Resolve<T>(string pluginName, IOCConsts.LifeType lifeType) where T : class
        {
            var result = default(T);
            try
            {
                // An enum value not listed here falls to default and returns null.
                switch (lifeType)
                {
                    #region 单例
                    case IOCConsts.LifeType.Singleton:
                        result = projectDetailsTPlugins.Find(x => x.PluginName == pluginName) as T;
                        break;
                    #endregion

                    #region 每次创建新对象
                    case IOCConsts.LifeType.NewInstance:
                        // This checks and searches pdinListT, so a NewInstance result depends on
                        // the T config file having loaded entries.
                        if (pdinListT != null && pdinListT.Count > 0)
                        {
                            // Loads a new object on each call and does not cache it, so two calls
                            // give two separate instances.
                            ProjectDetailInfoNavi info = pdinListT.Find(x => x.PluginName == pluginName);
                            if (info != null)
                            {
                                string dllName = Path.Combine(Application.StartupPath, info.Path);
                                result = Assembly.LoadFile(dllName).CreateInstance(info.ClassType) as T;
                            }
                        }
                        break;
                    #endregion

                    #region 延迟创建(从指定程序集加载指定对象后，缓存该对象，以供后续使用)
                    case IOCConsts.LifeType.LazyInstance:

                        // If the cached list is empty, the plugin is created from the config
                        // entry.
                        if (projectDetailsTPlugins != null)
                        {
                            // A cached instance, from startup or from an earlier lazy call, is
                            // returned without touching the config entries.
                            IProjectDetailsT t = projectDetailsTPlugins.Find(x => x.PluginName == pluginName);
                            if (t != null)
                            {
                                result = t as T;
                                break;
                            }

                            if (pdinListT != null && pdinListT.Count > 0)
                            {
                                ProjectDetailInfoNavi info = pdinListT.Find(x => x.PluginName == pluginName);
                                if (info != null)
                                {
                                    // Resolves the configured path against the startup folder,
                                    // as NewInstance and the startup loader do.
                                    string dllName = Path.Combine(Application.StartupPath, info.Path);
                                    result = Assembly.LoadFile(dllName).CreateInstance(info.ClassType) as T;
                                    // Only objects that also implement IProjectDetailsT are
                                    // cached. A T that does not is still returned, but it is
                                    // created again on every LazyInstance call.
                                    if (result != null)
                                    {
                                        IProjectDetailsT created = result as IProjectDetailsT;
                                        if (created != null)
                                        {
                                            // After this, Singleton and one-argument Resolve calls
                                            // for the same name return this same object.
                                            projectDetailsTPlugins.Add(created);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    #endregion

                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                // Errors from Assembly.LoadFile or CreateInstance, such as a missing dll, land
                // here, and result stays null when the load itself threw.
                LogHelper.WriteLog("IOC实例化插件失败2", ex);
            }
            return result;
        }
     #endregion

        #region 仅供招标方法使用
        /// <summary>
        /// Reads otherPluginsT.xml in the same way LoadPluginsConfigFiles reads its file, and keeps
        /// the parsed entries in pdinListT for later lookups. Calling it again appends duplicates
        /// to projectDetailsTPlugins, and Resolve still returns the first of them.
        /// </summary>
        internal static void LoadPluginsTConfigFiles()
        {
            if (!File.Exists(PluginTConfigFileName))
            {
                return;
            }
            try
            {
                pdinListT = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(PluginTConfigFileName,
                  "projectDetailInfoNaviList");
                if (pdinListT != null)
                {
                    foreach (ProjectDetailInfoNavi p in pdinListT)
                    {
                        // Each entry has its own try, so one bad path or type is logged and the
                        // remaining entries still load.
                        try
                        {
                            string dllName = Path.Combine(Application.StartupPath, p.Path);
                            IProjectDetailsT detial = Assembly.LoadFile(dllName).CreateInstance(p.ClassType) as IProjectDetailsT;
                            if (detial != null)
                            {
                                projectDetailsTPlugins.Add(detial);
                            }
                        }
                        catch (Exception exp)
                        {
                            LogHelper.WriteLog("反射插件失败", exp);
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("项目管理-获取插件列表失败", exp);
            }
     
        }
        #endregion
        #region 供构建指标使用
        /// <summary>
        /// Fills projectDetailsPlugins from otherPlugins.xml; each entry has its own try, so one
        /// bad assembly does not stop the rest.
        /// </summary>
        internal static void LoadPluginsConfigFiles()
        {
            if (!File.Exists(PluginConfigFileName))
            {
                return;
            }
            try
            {
                pdinList = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(PluginConfigFileName,
                  "projectDetailInfoNaviList");
                if (pdinList != null)
                {
                    foreach (ProjectDetailInfoNavi p in pdinList)
                    {
                        try
                        {
                            string dllName = Path.Combine(Application.StartupPath, p.Path);
                            // An entry whose type is missing or does not implement IProjectDetails
                            // gives null and is skipped without a log line.
                            IProjectDetails detial = Assembly.LoadFile(dllName).CreateInstance(p.ClassType) as IProjectDetails;
                            if (detial != null)
                            {
                                projectDetailsPlugins.Add(detial);
                            }
                        }
                        catch (Exception exp)
                        {
                            LogHelper.WriteLog("反射插件失败", exp);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("项目管理-获取插件列表失败", exp);
            }
        }

        /// <summary>
        /// 初始化项目详情各个权限模块或菜单(仅打开一次后删除该段代码)
        /// </summary>
        /// <param name="detailList"></param>
        /// <param name="projectOperationList"></param>
        public static void InitPlugins(List<IProjectDetails> projectOperationList, List<ProjectDetailInfoNavi> detailList)
        {
            #region 反射各个信息指标编辑
            // Only the children in each entry's NaviList are loaded, so a top-level entry with a
            // null or empty NaviList adds nothing. Each call appends, so calling it twice puts two
            // instances of every child in projectDetails, and ResolveDesk keeps returning the
            // first.
            foreach (ProjectDetailInfoNavi p in detailList)
            {
                if (p.NaviList != null && p.NaviList.Count > 0)
                {
                    foreach (ProjectDetailInfoNavi sonNavi in p.NaviList)
                    {
                        try
                        {
                            string dllName = System.IO.Path.Combine(Application.StartupPath, @"utils\welritec_projectmanager\" + sonNavi.Path);
                            IProjectDetails pio = Assembly.LoadFile(dllName).CreateInstance(sonNavi.ClassType) as IProjectDetails;
                            if (pio != null)
                            {
                                projectDetails.Add(pio);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("ioc插件-初始化项目详情驱动失败", ex);
                        }

                    }

                }


            }
            #endregion
        }
        public static T ResolveDesk<T>(string pluginName) where T : class
        {
            var result = default(T);
            try
            {
                // Returns null for every name until InitPlugins has run.
                result = projectDetails.Find(x => x.PluginName == pluginName) as T;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("IOC实例化插件失败2", ex);
            }
            return result;
        }
        #endregion

    }
}
