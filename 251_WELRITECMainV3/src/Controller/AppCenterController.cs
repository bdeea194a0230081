/*
 * Kills the running processes of plugins that the application's plugin XML file lists in the
 * "AppCenter" category. CloseApp reads utils\AppPlugins.xml under the startup root and keeps only
 * the App Center entries. For each entry it kills every process whose name matches that entry's
 * ProcessName. A missing file, a null deserialization result or no matching entries leave all
 * processes untouched. The one shared object comes from Instance and holds no state.
 */
using WELRITEC.AppCenterModels.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.MainV3.Common;
using WELRITEC.UserService;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.MainV3.Controller
{
    class AppCenterController {
        #region Singleton
        //在第一次引用CSingleton类的任何成员时创建instance 喊懒汉 
        //instance属性是一个静态加锁只读属性
        private static readonly object _obj = new object();
        public static AppCenterController Instance {
            get {
                // The object is built only while the field is still null; later reads return the
                // same object without taking the lock.
                if (instance == null) {
                    lock (_obj) {
                        instance = new AppCenterController();
                    }
                }
                return instance;
            }
        }

        private static AppCenterController instance = null;
        #endregion
        #region
        private AppCenterController() {

        }
        internal void CloseApp()
        {
            List<PluginItem> pluginList = new List<PluginItem>();
            var fullFileName = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), @"utils\AppPlugins.xml");
            if (File.Exists(fullFileName))
            {
                var tmpPluginList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<PluginItem>>(fullFileName, "Plugins");
                if (tmpPluginList != null)
                {
                    // Entries of other categories are ignored; FindAll returns an empty list, not
                    // null, when nothing matches, so the loop simply does not run.
                    pluginList = tmpPluginList.FindAll(o => o.PluginCategory == "AppCenter");
                    
                    if (pluginList != null && pluginList.Count > 0)
                    {
                        //关闭App进程

                        for (int i = 0; i < pluginList.Count; i++)
                        {
                            // Processes are matched by name alone, without the .exe extension, so
                            // every running process with that name is killed, whoever started it.
                            Process[] subProcesses = Process.GetProcessesByName(pluginList[i].ProcessName);
                            if (subProcesses != null && subProcesses.Length > 0)
                            {
                                for (int k = 0; k < subProcesses.Length; k++)
                                {
                                    // Kill raises Win32Exception when the process cannot be
                                    // terminated and InvalidOperationException when it has already
                                    // exited; both are swallowed so one failure does not stop the
                                    // remaining kills.
                                    try
                                    {
                                        subProcesses[k].Kill();
                                    }
                                    catch (System.ComponentModel.Win32Exception)
                                    {
                                    }
                                    catch (System.InvalidOperationException)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
