/*
 * Looks up a plugin's navigation entry by name in an XML configuration file under the
 * application's startup folder. The file is read and deserialized again on every call. A missing
 * file, an empty list, no matching name or an exception all give null. The constructor also
 * creates an empty public list of project-detail plugins.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ProjectDetailsPlugin;
using System.IO;
using Comm.Library.XML;
using Comm.Library.Log;
using System.Windows.Forms;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    public class PluginsController
    {
        private static readonly object _obj = new object();
        private static PluginsController instance = null;

        //单件模式
        public System.Collections.Generic.List<WELRITEC.ProjectDetailsPlugin.IProjectDetails> projectOperationList = null;
        public  static  PluginsController Instance
        {
            get
            {

                if (instance == null)
                {
                    lock (_obj)
                    {
                        // The instance is created on first access through Instance, since the
                        // constructor is private.
                        instance = new PluginsController();
                    }
                }

                return instance;
            }
        }

        private PluginsController()
        {
            // The list starts empty, so readers never see null.
            projectOperationList = new List<IProjectDetails>();
        }


        /// <summary>
        /// 从本地配置档获取指定模块
        /// </summary>
        /// <param name="pluginName"></param>
        /// <returns></returns>
        public ProjectDetailInfoNavi GetPlugin(string pluginName)
        {
            try
            {
                // The file is located relative to Application.StartupPath and read on each call,
                // so edits to it take effect on the next lookup.
                string strMenuPath = Path.Combine(Application.StartupPath + "\\utils\\welritec_projectmanager\\Config\\TenderMethods\\", "otherPlugins.xml");
                if (File.Exists(strMenuPath))
                {
                    // The second argument names the XML root element expected to hold the list.
                    List<ProjectDetailInfoNavi> projectDetailInfoNaviList = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(strMenuPath, "projectDetailInfoNaviList");
                    if (projectDetailInfoNaviList != null && projectDetailInfoNaviList.Count > 0)
                    {
                        // Returns the first entry whose PluginName equals pluginName exactly, case
                        // included.
                        ProjectDetailInfoNavi projectDetailInfoNavi = projectDetailInfoNaviList.Find(x => x.PluginName == pluginName);
                        if (projectDetailInfoNavi != null)
                        {
                            return projectDetailInfoNavi;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Deserialization or file errors are logged and fall through to the null return.
                LogHelper.WriteLog("获取指定模块失败", exp);
            }

            return null;
        }
    }
}
