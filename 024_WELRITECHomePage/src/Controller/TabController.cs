/*
 * Loads the home page's navigation tab definitions from XML files under Consts.StartUp\Config, and
 * loads the my-project navigation plugin. The singleton's constructor reads three lists once: top
 * and bottom categories, both from tenderType.xml, and the my-project list from myProject.xml. A
 * missing file leaves its list null. GetTabList and GetBottomTabList find the entry for the
 * current platform type and location, then read the tab list from the file that entry names. Other
 * tab lists are read from fixed files on each call, and errors inside the tab-list methods are
 * logged and give an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.XML;
using WELRITEC.ProjectManagerV2Models;
using Comm.Library.Log;
using WELRITEC.HomePage.Common;
using System.Windows.Forms;
using System.Reflection;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BiddingProject.BLL;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingProject.BLL.Model;

namespace WELRITEC.HomePage.Controller
{
    /// <summary>
    /// 二级目录控制器
    /// </summary>
    internal class TabController
    {
        private static readonly object _obj = new object();
        
        private static TabController instance = null;

        public static TabController Instance
        {
            get
            {
                // The null check is repeated inside the lock, so only one instance is built.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new TabController();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Filled once in the constructor. It stays null when tenderType.xml is missing, and
        /// GetTabList then returns an empty list.
        /// </summary>
        public List<ProjectDetailInfoNavi> PlatFormInfoNavis = null;

        /// <summary>
        /// Read from the same file as PlatFormInfoNavis, but as a separate list object.
        /// </summary>
        public List<ProjectDetailInfoNavi> PlatFormInfoNavisBottom = null;

        /// <summary>
        /// Only the first entry is used, by GetMyProjectMainNavigate.
        /// </summary>
        public List<MainNavi> PlatFormInfoNavisMyProject = null;

        private TabController()
        {
            // These reads run in the constructor outside any try. A deserialization exception here
            // escapes from the first read of Instance.
            GetTopCategoryList();
            GetBottomCategoryList();
            GetMyProjectList();
        }
        /// <summary>
        /// 获取我的项目主界面左侧导航列表
        /// </summary>
        private void GetMyProjectList()
        {
            string platFormPath = Path.Combine(Consts.StartUp, "Config\\myProject.xml");
            if (!File.Exists(platFormPath))
            {
                return;
            }
            PlatFormInfoNavisMyProject = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(platFormPath, "mainNaviList");
        }
        /// <summary>
        /// 获取全部的二级目录
        /// </summary>
        private void GetTopCategoryList()
        {
            string platFormPath = Path.Combine(Consts.StartUp, "Config\\tenderType.xml");
            if (!File.Exists(platFormPath))
            {
                return;
            }
            PlatFormInfoNavis = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(platFormPath, "projectDetailInfoNaviList");
        }
        /// <summary>
        /// 获取底部二级目录
        /// </summary>
        private void GetBottomCategoryList()
        {
            string platFormPath = Path.Combine(Consts.StartUp, "Config\\tenderType.xml");
            if (!File.Exists(platFormPath))
            {
                return;
            }
            PlatFormInfoNavisBottom = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(platFormPath, "projectDetailInfoNaviList");
        }
        /// <summary>
        /// 获取Tab列表
        /// </summary>
        /// <param name="moduleType">三种位置控制</param>
        /// <returns></returns>
        public List<ProjectDetailInfoNavi> GetTabList(Consts.ModuleType moduleType)
        {
            List<ProjectDetailInfoNavi> projectDetailInfoNaviList = new List<ProjectDetailInfoNavi>();
            try
            {
                ProjectDetailInfoNavi projectDetailInfoNavi = null;
                if (PlatFormInfoNavis != null)
                {
                    switch (moduleType)
                    {
                        case Consts.ModuleType.Top:
                            // Each case matches the current PlatFormInfo.PlatFormType and a fixed
                            // location string, taking the first match in list order.
                            projectDetailInfoNavi = PlatFormInfoNavis.Find(x =>
                                x.PlatFormType == PlatFormInfo.PlatFormType && x.Location == "top");
                            break;
                        case Consts.ModuleType.TopRight:
                            projectDetailInfoNavi = PlatFormInfoNavis.Find(x =>
                                x.PlatFormType == PlatFormInfo.PlatFormType && x.Location == "topRight");
                            break;
                        case Consts.ModuleType.Bottom:
                            projectDetailInfoNavi = PlatFormInfoNavis.Find(x =>
                                x.PlatFormType == PlatFormInfo.PlatFormType && x.Location == "bottom");
                            break;
                        case Consts.ModuleType.BottomRight:
                            projectDetailInfoNavi = PlatFormInfoNavis.Find(x =>
                                x.PlatFormType == PlatFormInfo.PlatFormType && x.Location == "bottomRight");
                            break;
                    }

                    // No matching entry returns null, while a null list or a missing target file
                    // returns an empty list, so callers must handle both.
                    if (projectDetailInfoNavi == null)
                    {
                        return null;
                    }

                    // FilePath is relative to the Config folder. Example: FilePath "a.xml" gives
                    // StartUp\Config\a.xml.
                    string platFormPath = Path.Combine(Consts.StartUp,
                        "Config\\" + projectDetailInfoNavi.FilePath);
                    if (File.Exists(platFormPath))
                    {
                        projectDetailInfoNaviList =
                            XmlSerializerHelper
                                .DeserializerFromFile<List<ProjectDetailInfoNavi>>(platFormPath,
                                    "projectDetailInfoNaviList");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取首页顶部导航列表失败", ex);
            }
            return projectDetailInfoNaviList;
        }
        /// <summary>
        /// 获取底部二级目录
        /// </summary>
        /// <returns></returns>
        internal List<ProjectDetailInfoNavi> GetBottomTabList()
        {
            List<ProjectDetailInfoNavi> projectDetailInfoNaviList = new List<ProjectDetailInfoNavi>();
            try
            {
                if (PlatFormInfoNavisBottom != null)
                {
                    // When no entry matches, reading FilePath throws. The catch below logs it and
                    // the empty list is returned.
                    ProjectDetailInfoNavi projectDetailInfoNavi = PlatFormInfoNavisBottom.Find(x =>
                                x.PlatFormType == PlatFormInfo.PlatFormType && x.Location == "bottom");

                    string platFormPath = Path.Combine(Consts.StartUp,
                       "Config\\" + projectDetailInfoNavi.FilePath);

                    if (File.Exists(platFormPath))
                    {
                        projectDetailInfoNaviList =
                            XmlSerializerHelper
                                .DeserializerFromFile<List<ProjectDetailInfoNavi>>(platFormPath,
                                    "projectDetailInfoNaviList");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取首页底部导航列表失败", ex);
            }
            return projectDetailInfoNaviList;
        }

        internal IMainNavigate GetMyProjectMainNavigate(ref MainNavi mainNavi)
        {
            IMainNavigate iMainNavigate = null;
            // With no my-project list the result is null and mainNavi is untouched.
            if (PlatFormInfoNavisMyProject != null)
            {
                try
                {
                    var currentAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                    // The plugin path is relative to the application start-up folder, not
                    // Consts.StartUp where the XML files are read.
                    var path = Path.Combine(Application.StartupPath, PlatFormInfoNavisMyProject[0].PluginPath);
                    iMainNavigate =
                        Assembly.LoadFile(path)
                            .CreateInstance(PlatFormInfoNavisMyProject[0].ClassType) as IMainNavigate;
                    // mainNavi is assigned only after loading succeeds without an exception, so on
                    // an exception the caller's value is kept.
                    mainNavi = PlatFormInfoNavisMyProject[0];
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("项目管理主界面左侧[" + PlatFormInfoNavisMyProject[0].NaviName + "]导航获取失败", ex);
                }
            }
            return iMainNavigate;
        }

        /// <summary>
        /// 首页右侧导航列表
        /// </summary>
        /// <returns></returns>
        internal List<ProjectDetailInfoNavi> GetProjectInformationOutLineTabList()
        {
            List<ProjectDetailInfoNavi> projectDetailInfoNaviList = new List<ProjectDetailInfoNavi>();
            try
            {
                // Re-read from disk on every call, so changes to the file apply without
                // restarting.
                string platFormPath = Path.Combine(Consts.StartUp, "Config\\ProjectInformationOutLine.xml");
                if (File.Exists(platFormPath))
                {
                    projectDetailInfoNaviList =
                        XmlSerializerHelper
                            .DeserializerFromFile<List<ProjectDetailInfoNavi>>(platFormPath,
                                "projectDetailInfoNaviList");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取首页顶部右侧导航列表失败", ex);
            }
            return projectDetailInfoNaviList;
        }
        /// <summary>
        /// 获取招采公告(底部右侧)详情列表
        /// </summary>
        /// <returns></returns>
        internal List<ProjectDetailInfoNavi> GetRecentMessageTabList()
        {
            List<ProjectDetailInfoNavi> projectDetailInfoNaviList = new List<ProjectDetailInfoNavi>();
            try
            {
                // Like the right-side list, this is read on every call, and a missing file gives
                // an empty list.
                string platFormPath = Path.Combine(Consts.StartUp, "Config\\RecentMessage.xml");
                if (File.Exists(platFormPath))
                {
                    projectDetailInfoNaviList =
                        XmlSerializerHelper
                            .DeserializerFromFile<List<ProjectDetailInfoNavi>>(platFormPath,
                                "projectDetailInfoNaviList");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取首页底部右侧导航列表失败", ex);
            }
            return projectDetailInfoNaviList;
        }
    }
}
