/*
 * Inter-step messaging and reflective plugin loading for step navigation. StepNaviBroadMsg is a
 * serializable message with sender, receiver, action and payload fields, and it is passed through
 * the StepNaviPluginSendMessage delegate type. The helper checks that a plugin file exists,
 * confirms that a named class in an assembly implements ISetpNaviPluginInterfaceBase, and creates
 * an instance of that class by name. Every failure in the reflective steps is logged and turned
 * into false or null instead of being thrown.
 */
using System;
using System.Reflection;
using Comm.Library.Log;
using System.IO;
using System.Security;
using System.Runtime.Remoting;
using System.Xml.Serialization;
using System.Runtime.Remoting.Messaging;


namespace WELRITEC.SecondPrice.SetpNavi
{
    // StepOperationType: one copy, in ISetpNaviPluginInterface.cs (the steps send PRICE_STATE/CLOSE_NAVIGATION).
    /// <summary>
    /// 共享数据类
    /// </summary>
    [Serializable]
    public class StepNaviBroadMsg
    {
        /// <summary>
        /// SenderName 消息发送方
        /// </summary>
        public string SenderName;
        /// <summary>
        /// 信息接受方
        /// </summary> 
        public string AccepterName;
        /// <summary>
        /// 消息内容
        /// </summary>
        public StepOperationType Action;
        public string Data;
        /// <summary>
        /// 其他消息，多种类型参数
        /// </summary>
        public string Extras;
        public string Flags;

        /// <summary>
        /// The type is marked [Serializable], so whatever object is stored here must itself be
        /// serializable whenever the message is serialized.
        /// </summary>
        public object ObjectData;
    }
    /// <summary>
    /// 调用插件帮助类
    /// </summary>
    public class SetpNaviPluginHelper
    {
        /// <summary>
        /// 判断dll是否存在
        /// </summary>
        /// <param name="pluginName"></param>
        /// <returns></returns>
        public static bool IsDllExists(string pluginName) {
            // A null or empty name returns false before any file system check. Otherwise
            // pluginName is treated as a file path here, relative to the current directory if it
            // is not rooted.
            if (!string.IsNullOrEmpty(pluginName) && File.Exists(pluginName))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检测dll文件是否合法
        /// </summary>
        /// <param name="pluginName"></param>
        /// <returns></returns>
        public static bool IsDllValid(string className, string pluginName, object[] param)
        {
            // The match is done on the full type name string, so an interface with the same full
            // name from any assembly counts as valid.
            string interfaceName = typeof(ISetpNaviPluginInterfaceBase).FullName;

            try
            {
                LogHelper.WriteLog("插件名称   "+pluginName);
                // Assembly.Load resolves pluginName as an assembly name, not a file path, so this
                // can fail for a value that IsDllExists accepted.
                Assembly assembly = Assembly.Load(pluginName);
                // If className is not found, GetType returns null and the call throws. The
                // exception is caught below, and the method returns false.
                Type[] interfaces = assembly.GetType(className).GetInterfaces();
                LogHelper.WriteLog("插件名称1   " + pluginName);
                foreach (Type inter1 in interfaces)
                {
                    if (inter1.FullName.Equals(interfaceName))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("插件校验[" + pluginName + "]失败", ex);
            }
            return false;
        }
        /// <summary>
        /// 获取dll实例
        /// </summary>
        /// <param name="pluginName"></param>
        /// <param name="className"></param>
        /// <returns></returns>
        public static object LoadDll(string pluginName, string className)
        {


            try
            {
                LogHelper.WriteLog("实例化[" + pluginName + "]插件开始");
                Assembly ass = Assembly.Load(pluginName);

                ObjectHandle handl = null;
                // Creates the type by assembly name and type name. This needs a public
                // parameterless constructor, and the result comes back wrapped in an ObjectHandle.
                handl = Activator.CreateInstance(ass.GetName().Name, className);
                object o = null;
                // Unwrap yields the actual plugin object, which callers are expected to cast to
                // the plugin interface.
                o = handl.Unwrap();
                LogHelper.WriteLog("实例化[" + pluginName + "]插件结束");

                return o;
            }
            catch (Exception ex)
            {
                // Any load or construction failure ends here, and the caller receives null and
                // must check for it.
                LogHelper.WriteLog("实例化[" + pluginName + "]插件失败", ex);
            }
            return null;
        }
        /// <summary>
        /// 调用插件发送消息
        /// </summary>
        /// <param name="stepNaviBroadMsg"></param>
        public delegate void StepNaviPluginSendMessage(StepNaviBroadMsg stepNaviBroadMsg);
    }


}
