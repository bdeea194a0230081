/*
 * Finds a plugin by name in Config\Plugins.xml under the application startup folder, reads its
 * class and file names, and checks that a matching .dll or .exe exists. It then confirms the class
 * implements IPluginInterfaceBase before creating an instance. InvokeDll looks for the file under
 * a caller-supplied folder and runs the creation through BaseCommonHelper.ControlInvoke against
 * the main form. GetLoadDllObj looks under the startup folder and creates the instance directly.
 * Each failure is logged and returns null instead of throwing.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Xml;
using System.IO;
using Comm.Library.Log;
using WELRITEC.EditorPlugins;
using System.Windows.Forms;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseHelper;

namespace WELRITEC.PluginHelper
{
    public class PluginHelper
    {
        #region 加载插件

        /// <summary>
        /// 加载插件并初始化参数
        /// </summary>
        public static object InvokeDll(string stratPath, string pluginName)
        {
            try
            {
                //找到插件所在XmlNode
                XmlNode xmlNode = GetDllXmlNode(pluginName);
                if (xmlNode == null)
                    return null;

                //名称
                string className = xmlNode.Attributes["className"] != null ? xmlNode.Attributes["className"].Value : string.Empty;
                //文件
                string dllFileName = xmlNode.Attributes["filename"] != null ? xmlNode.Attributes["filename"].Value : string.Empty;

                //路径
                string dllPath = Path.Combine(stratPath, dllFileName + ".dll");
                // The .dll name is tried first and the .exe name only as a fallback, so when both
                // exist the .dll path is the one that passes the check.
                if (!IsDllExists(dllPath))
                {
                    dllPath = Path.Combine(stratPath, dllFileName + ".exe");
                    if (!IsDllExists(dllPath))
                    {
                        LogHelper.WriteLog(string.Format("{0}插件未找到！", dllPath));
                        return null;
                    }
                }

                //是否可用
                if (!IsDllValid(className, dllFileName, null))
                {
                    LogHelper.WriteLog(string.Format("{0}插件不可用！", dllPath));
                    return null;
                }

                object pluginObj = null;

                // Creation goes through ControlInvoke with the main form; the delegate writes into
                // the captured pluginObj, which is what gets returned.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(delegate()
                {
                    pluginObj = LoadDll(dllFileName, className);
                }), false);

                return pluginObj;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("检查插件失败!", ex);
                return null;
            }
        }

        /// <summary>  
        /// 插件是否在目录下
        /// </summary>  
        /// <param name="pluginName">插件名</param>  
        /// <returns>true-在,false-不在</returns>  
        public static bool IsDllExists(string pluginName)
        {
            if (!string.IsNullOrEmpty(pluginName) && File.Exists(pluginName))
                return true;
            return false;
        }

        /// <summary>  
        /// 插件是否合法  
        /// </summary>  
        /// <param name="className">插件类名</param>    
        /// <param name="pluginName">插件类所在的Dll名</param>  
        /// <param name="param">插件类所构造方法参数</param>  
        /// <returns>true-合法,false-不合法</returns>  
        public static bool IsDllValid(string className, string pluginName, object[] param)
        {
            string interfaceName = typeof(IPluginInterfaceBase).FullName;

            try
            {
                // The file name without extension is passed as an assembly name, so the runtime's
                // own resolution locates it, independent of the path checked earlier.
                Assembly assembly = Assembly.Load(pluginName);
                // An unknown className makes GetType return null; the resulting exception is
                // logged below and counts as invalid.
                Type[] types = assembly.GetType(className).GetInterfaces();
                // The interfaces come from the class's GetInterfaces, which also lists those it
                // inherits. They are compared by full name string, so one declared on a base class
                // also counts.
                foreach (Type t in types)
                {
                    if (t.FullName.Equals(interfaceName))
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
        /// 加载插件并初始化
        /// </summary>  
        /// <param name="dllFileName">插件Dll名</param>  
        /// <param name="className">插件类名</param>  
        /// <returns>插件接口.如果加载失败则返回null.</returns>  
        public static object LoadDll(string dllFileName, string className)
        {
            try
            {  //生成插件对象并初始化
                Assembly assembly = Assembly.Load(dllFileName);
                ObjectHandle handle = null;

                // This overload needs the simple assembly name and a public parameterless
                // constructor. It returns an ObjectHandle, which must be unwrapped to get the
                // object.
                handle = Activator.CreateInstance(assembly.GetName().Name, className);

                object dllObj = null;

                dllObj = handle.Unwrap();

                return dllObj;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("实例化[" + dllFileName + "]插件失败", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取对应插件的节点
        /// </summary>
        public static XmlNode GetDllXmlNode(string name)
        {
            XmlNode xmlNode = null;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the config file are
                // not fetched while loading.
                xmlDoc.XmlResolver = null;

                string configFile = Path.Combine(Application.StartupPath, "Config\\Plugins.xml");

                // A missing config file returns null silently. Only load or query errors reach the
                // log.
                if (!File.Exists(configFile))
                {
                    return xmlNode;
                }
                xmlDoc.Load(configFile);

                // The name is quoted through ToXPathLiteral so quotes in it cannot break the
                // query. When several Plugin elements share the name, only the first is used.
                XmlNodeList plugins = xmlDoc.SelectNodes("//Plugin[@name=" + ToXPathLiteral(name) + "]");

                if (plugins != null && plugins.Count > 0)
                {
                    xmlNode = plugins[0];
                    return xmlNode;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取插件配置失败!", ex);
            }

            return xmlNode;
        }

        /// <summary>
        /// Builds an XPath string literal from any text. For a'b the result is "a'b". For a'b"c,
        /// which holds both quote kinds, it is concat('a',"'",'b"c').
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
                return "''";
            if (!value.Contains("'"))
                return "'" + value + "'";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            // Each single quote closes the current literal, inserts "'" as its own argument, and
            // reopens a new single-quoted literal.
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }
        #endregion


        /// <summary>
        /// Repeats InvokeDll's lookup and checks against Application.StartupPath, but calls LoadDll
        /// on the current thread. Unlike InvokeDll, it has no try/catch of its own.
        /// </summary>
        public static object GetLoadDllObj(string pluginName)
        {
            //找到插件所在XmlNode
            XmlNode xmlNode = GetDllXmlNode(pluginName);
            if (xmlNode == null)
                return null;

            //名称
            string className = xmlNode.Attributes["className"] != null ? xmlNode.Attributes["className"].Value : string.Empty;
            //文件
            string dllFileName = xmlNode.Attributes["filename"] != null ? xmlNode.Attributes["filename"].Value : string.Empty;

            //路径
            string dllPath = Path.Combine(Application.StartupPath, dllFileName + ".dll");
            if (!IsDllExists(dllPath))
            {
                dllPath = Path.Combine(Application.StartupPath, dllFileName + ".exe");
                if (!IsDllExists(dllPath))
                {
                    LogHelper.WriteLog(string.Format("{0}插件未找到！", dllPath));
                    return null;
                }
            }

            //是否可用
            if (!IsDllValid(className, dllFileName, null))
            {
                LogHelper.WriteLog(string.Format("{0}插件不可用！", dllPath));
                return null;
            }

            return LoadDll(dllFileName, className);
        }
    }
}
