/*
 * Finds a control by name in an XML list of LoadType entries and creates it from its assembly by
 * reflection. LoadXmlFileReflexPlugin resets the static fields, reads Config\xmlName under
 * applicationStartPath into List<T>, and takes the first entry whose ControlName matches. It then
 * loads ControlPath from the startup folder and creates the type named by ControlName. The static
 * fields belong to each closed T, so calls with the same T share and overwrite them.
 */
using System.Collections.Generic;
using WELRITEC.ProjectManagerV2Models;
using System.IO;
using Comm.Library.XML;
using System.Windows.Forms;
using System.Reflection;
using Comm.Library.Log;

namespace WELRITEC.UnityIOC.Main.Controller
{
    /// <summary>
    /// LoadType依赖注入器(以此类使用LoadTypeController)
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class UtilizePluginOfLoadController<T> where T : LoadType
    {
        static List<T> _loadTypeList = null;
        static T _reflexPlugin = default(T);//默认值

        public UtilizePluginOfLoadController()
        {
          UtilizePluginOfLoadController<T>._loadTypeList = new List<T>();
        }
        /// <summary>
        /// 插件反射器用于打开项目附属列表数据
        /// </summary>
        /// <typeparam name="P">本系统项目父控键</typeparam>
        /// <param name="xmlName">该控键所使用的xml名称</param>
        /// <param name="applicationStartPath">本系统启动路径</param>
        /// <param name="pluginName">使用反射的控键名称</param>
        /// <returns></returns>
        public static P LoadXmlFileReflexPlugin<P>(string applicationStartPath,string xmlName,string pluginName) where P : class
        {
            // Resetting here keeps a match from an earlier call from being returned when this call
            // finds none.
            UtilizePluginOfLoadController<T>._loadTypeList = new List<T>();
            UtilizePluginOfLoadController<T>._reflexPlugin = default(T);//默认值

            // applicationStartPath only locates the XML file, while the dll path below uses
            // Application.StartupPath.
            string cxmlRename = Path.Combine(applicationStartPath, @"Config\"+xmlName);
            string controlPath = "";

            _loadTypeList = XmlSerializerHelper.DeserializerFromFile<List<T>>(cxmlRename, "loadTypeList");
            foreach (T tp in _loadTypeList)
            {
                if (tp != null)
                {
                    if (tp.ControlName == pluginName)
                    {
                        _reflexPlugin = tp;
                        break;
                    }
                }
                else {
                    LogHelper.WriteLog("泛型T:"+typeof(T).Name+"没有派生自基类：LoadType，无法使用此方法反射插件");
                     return default(P);
                }
               
            }
           if (_reflexPlugin != null)
            {
                controlPath = Path.Combine(Application.StartupPath, _reflexPlugin.ControlPath);
                // ControlName serves as the full type name. CreateInstance gives null if that type
                // is not found, and the cast throws if the object is not a P.
                return (P)Assembly.LoadFile(controlPath).CreateInstance(_reflexPlugin.ControlName);
           
            }
           LogHelper.WriteLog("未匹配到对应插件");
                return default(P);
        }
    }
}
