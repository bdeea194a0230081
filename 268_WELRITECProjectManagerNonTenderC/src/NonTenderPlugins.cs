/*
 * Loads a list of plugin descriptors from an XML file for each tender method code and caches it.
 * That cache is then used to find a plugin by name and create its class from the plugin assembly
 * by reflection. GetPlugin returns the created instance, while RunSoft starts the file as a
 * process. All calls go through the one object from Instance, whose dictionary keeps one
 * descriptor list per method code. InitPlugins must run for a project's TenderMethod before
 * RunSoft or GetPlugin, because both do nothing when that code is not in the dictionary.
 */
using System.Collections.Generic;
using WELRITEC.ProjectManagerV2Models;
using Comm.Library.XML;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using WELRITEC.ProjectDetailsPlugin;
using Comm.Library.Log;
using WELRITEC.ProjectManager.NonTender.Models;

namespace WELRITEC.ProjectManager.NonTender.Context
{
    public class NonTenderPlugins
    {
        #region 静态变量
        /// <summary>
        /// Lock object used only while the single instance is created in Instance.
        /// </summary>
        private static readonly object obj = new object();
        private static NonTenderPlugins nonTenderPlugins = null;
        /// <summary>
        /// Replaced by each list that InitPlugins reads from disk; the lists for each method are
        /// kept in dicNonTenderPlugins.
        /// </summary>
        public static List<ProjectDetailInfoNavi> NonTenderPluginList = new List<ProjectDetailInfoNavi>();
        /// <summary>
        /// 记录当前单例对象是否已经实例化了插件（同一个单例对象只能实例化一次）
        /// </summary>
        private Dictionary<string, List<ProjectDetailInfoNavi>> dicNonTenderPlugins = new Dictionary<string, List<ProjectDetailInfoNavi>>();
        #endregion
        /// <summary>
        /// 获取采购插件单例实例
        /// </summary>
        public static NonTenderPlugins Instance
        {
            get
            {
                // The null check runs outside the lock and is repeated inside it, so only one
                // instance is built.
                if (nonTenderPlugins == null)
                {
                    lock (obj)
                    {
                        if (nonTenderPlugins == null)
                        {
                            nonTenderPlugins = new NonTenderPlugins();
                        }
                    }
                }
                return nonTenderPlugins;
            }
        }
        /// <summary>
        /// 初始化插件
        /// </summary>
        /// <param name="tenderMethod"></param>
        public void InitPlugins(string tenderMethod)
        {
            if (dicNonTenderPlugins != null)
            {
                // A method that is already loaded returns here, which also keeps Dictionary.Add
                // below from throwing on a duplicate key; NonTenderPluginList then still holds
                // whichever list was loaded last.
                if (dicNonTenderPlugins.ContainsKey(tenderMethod))
                {
                    return;
                }
            }
            string configPath = "";
            switch (tenderMethod)
            {
                case "11"://竞价采购
                    configPath = Path.Combine(Application.StartupPath + "\\utils\\welritec_projectmanager_nontender\\Config\\TenderMethods", "Inquiry.xml");
                    break;
                case "12"://单一来源
                    configPath = Path.Combine(Application.StartupPath + "\\utils\\welritec_projectmanager_nontender\\Config\\TenderMethods", "SingleSource.xml");
                    break;
                case "13"://竞争性磋商
                    configPath = Path.Combine(Application.StartupPath + "\\utils\\welritec_projectmanager_nontender\\Config\\TenderMethods", "CompetitiveNegotiation.xml");
                    break;
                default:
                    break;
            }
            // When the file is missing nothing is cached, so a later call for the same code tries
            // again. A deserialization error is not caught here and reaches the caller.
            if (File.Exists(configPath))
            {
                NonTenderPluginList = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(configPath, "projectDetailInfoNaviList");
                dicNonTenderPlugins.Add(tenderMethod, NonTenderPluginList);
            }
        }

        /// <summary>
        /// 启动单独撮合插件
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        /// <param name="pluginName"></param>
        public void RunSoft(string pluginName, NonTenderTenderProjectPacks tenderProjectPacks)
        {
            // TryGetValue overwrites naviList. If InitPlugins has not loaded this project's
            // method, the whole body is skipped and the call does nothing.
            List<ProjectDetailInfoNavi> naviList = new List<ProjectDetailInfoNavi>();
            //判断插件是否存在
            if (dicNonTenderPlugins.TryGetValue(tenderProjectPacks.TenderMethod, out naviList))
            {
                if (naviList == null || naviList.Count < 1)
                {
                    return;
                }
                // Find returns the first descriptor whose PluginName matches, so later descriptors
                // with the same name are never used.
                ProjectDetailInfoNavi projectDetailInfoNavi = naviList.Find(x => x.PluginName == pluginName);
                if (projectDetailInfoNavi != null)
                {
                    // Descriptor paths are relative to the plugin folder under the application's
                    // startup directory.
                    string pluginPath = Path.Combine(Application.StartupPath + "\\utils\\welritec_projectmanager_nontender", projectDetailInfoNavi.Path);
                    if (File.Exists(pluginPath))
                    {
                        //反射生成插件实例

                        IProjectOperationNonTender assembly = Assembly.LoadFile(pluginPath).CreateInstance(projectDetailInfoNavi.ClassType) as IProjectOperationNonTender;
                        //如果实例化插件成功
                        if (assembly != null)
                        {
                            // The file is started only when its assembly yields an instance of
                            // ClassType that implements IProjectOperationNonTender. CreateInstance
                            // gives null for an unknown type, and the as cast gives null for other
                            // types. The instance is not kept, and load errors in this method are
                            // not caught.
                            System.Diagnostics.Process.Start(pluginPath);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取采购插件
        /// </summary>
        public IProjectOperationNonTender GetPlugin(string pluginName, NonTenderTenderProjectPacks tenderProjectPacks)
        {
            // Uses the same lookup as RunSoft, but returns the created instance to the caller
            // instead of starting a process.
            List<ProjectDetailInfoNavi> naviList = new List<ProjectDetailInfoNavi>();
            //判断插件是否存在
            if (dicNonTenderPlugins.TryGetValue(tenderProjectPacks.TenderMethod, out naviList))
            {
                if (naviList == null || naviList.Count < 1)
                {
                    return null;
                }
                // Failures during lookup, loading or instantiation are logged, and the method then
                // returns the null at its end.
                try
                {
                    ProjectDetailInfoNavi projectDetailInfoNavi = naviList.Find(x => x.PluginName == pluginName);
                    if (projectDetailInfoNavi != null)
                    {
                        string pluginPath = Path.Combine(Application.StartupPath + "\\utils\\welritec_projectmanager_nontender", projectDetailInfoNavi.Path);
                        if (File.Exists(pluginPath))
                        {
                            //反射生成插件实例
                            IProjectOperationNonTender assembly = Assembly.LoadFile(pluginPath).CreateInstance(projectDetailInfoNavi.ClassType) as IProjectOperationNonTender;
                            // Null when the type is missing or does not implement
                            // IProjectOperationNonTender. Each call loads the assembly and creates
                            // a new instance.
                            return assembly;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("获取采购插件失败", ex);
                }
            }
            return null;
        }
        /// <summary>
        /// 把消息和数据传到采购插件
        /// </summary>
        /// <param name="projectOperationNon"></param>
        /// <param name="messageType"></param>
        public void SendMessagePlugin(IProjectOperationNonTender projectOperationNon, NonTenderMessageEnum.MessageType messageType)
        {
            switch (messageType)
            {
                case NonTenderMessageEnum.MessageType.SignupSuccess:
                    break;
                case NonTenderMessageEnum.MessageType.SignupFail:
                    break;
                default:
                    break;
            }
        }
    }
}
