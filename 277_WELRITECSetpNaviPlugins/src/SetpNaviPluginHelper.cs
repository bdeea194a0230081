/*
 * Loads step-navigation plugin assemblies by name, checks that a named class in them implements
 * the plugin interface, and creates instances of that class through reflection. IsDllExists tests
 * a file path, IsDllValid compares interface full names, and LoadDll returns the unwrapped
 * instance. Both reflective methods log and swallow exceptions, returning false or null, so
 * callers must check their results. The delegate declared here is the type of a plugin's
 * message-sending event.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;

namespace WELRITEC.SetpNaviPlugins
{
    /// <summary>
    /// 模块帮助类
    /// </summary>
    public class SetpNaviPluginHelper
    {
        /// <summary>
        /// 设置消息代理
        /// </summary>
        /// <param name="stepNaviBroadMsg"></param>
        public delegate void StepNaviPluginSendMessage(StepNaviBroadMsg stepNaviBroadMsg);


        /// <summary>
        /// 文件是否存在
        /// </summary>
        /// <param name="pluginName"></param>
        /// <returns>true存在  false 不存在</returns>
        public static bool IsDllExists(string pluginName)
        {
            // A null or empty name returns false without touching the file system.
            if (!string.IsNullOrEmpty(pluginName) && File.Exists(pluginName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是有效的Dll
        /// </summary>
        /// <param name="className"></param>
        /// <param name="pluginName"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool IsDllValid(string className, string pluginName, object[] param)
        {
            string interfaceName = typeof(ISetpNaviPluginInterfaceBase).FullName;
            try
            {
                Comm.Library.Log.LogHelper.WriteLog("插件名称   " + pluginName);
                Assembly assembly = Assembly.Load(pluginName);
                // GetType returns null for an unknown class, so GetInterfaces then throws; the
                // catch below turns that into false.
                Type[] types = assembly.GetType(className).GetInterfaces();
                Comm.Library.Log.LogHelper.WriteLog("插件名称1   " + pluginName);
                foreach (Type type in types)
                {
                    // Matching by full name rather than type identity also accepts the interface
                    // when it comes from a separately loaded copy of the contract assembly.
                    if (type.FullName.Equals(interfaceName))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {	
                Comm.Library.Log.LogHelper.WriteLog("插件校验[" + pluginName + "]失败", ex);
            }
            // Any load or lookup failure is logged and reported as false.
            return false;
        }

        /// <summary>
        /// 动态加载程序集
        /// </summary>
        /// <param name="pluginName">程序集名称</param>
        /// <param name="className">模块名称</param>
        public static object LoadDll(string pluginName, string className)
        {
            try
            {
                Comm.Library.Log.LogHelper.WriteLog("实例化[" + pluginName + "]插件开始");
                Assembly assembly = Assembly.Load(pluginName);
                ObjectHandle oHandle = null;
                // Looks up the type by the assembly's simple name and runs its public
                // parameterless constructor.
                oHandle = Activator.CreateInstance(assembly.GetName().Name, className);
                object obj = null;
                obj = oHandle.Unwrap();
                Comm.Library.Log.LogHelper.WriteLog("实例化[" + pluginName + "]插件结束");
                return obj;
            }
            catch(Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("实例化[" + pluginName + "]插件失败",ex);
            }
            // A missing assembly or class, or a throwing constructor, all end here as null.
            return null;
        }
    }
}
