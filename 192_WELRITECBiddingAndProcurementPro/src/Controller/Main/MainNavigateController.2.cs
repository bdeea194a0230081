/*
 * Loads the main navigation tree from an XML file chosen by platform type. It resolves a named
 * entry in that tree to a plugin object through reflection. GetCategory writes into the static
 * field v through the recursive GetMainNavi and then reads it. Both steps run under _obj, so
 * concurrent calls cannot overwrite each other's match. Load and plugin failures are logged, and
 * the caller receives null.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BiddingAndProcurementProject.Common.Consts;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.Res.xmlRes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace WELRITEC.BiddingAndProcurementProject.Controller.Main
{
    class MainNavigateController
    {
        public static List<MainNavi> GetCategoryList()
        {
            List<MainNavi> mainNaviList = null;
            try
            {
                // With no platform type set, no file is read and the method returns null.
                if (PlatFormInfo.PlatFormType != null)
                {
                    switch (PlatFormInfo.PlatFormType)
                    {
                        // Platform "01" uses the non-tender file with the main root name. "02"
                        // uses the no-show file and its own root name. Any other value uses the
                        // default main file.
                        case "01":
                            mainNaviList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\ProjectManager\\", ProjectXmlInfo.NonTenderMainNaviXml), ProjectXmlInfo.MainNaviXmlRootName);
                            break;
                        case "02":
                            mainNaviList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\ProjectManager\\", ProjectXmlInfo.NoShowMainNaviXml), ProjectXmlInfo.NoShowNaviXmlRootName);
                            break;
                        default:
                            mainNaviList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\ProjectManager\\", ProjectXmlInfo.MainNaviXml), ProjectXmlInfo.MainNaviXmlRootName);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取招采信息导航失败", ex);
            }
            return mainNaviList;
        }

        public static IMainNavigate GetCategory(List<MainNavi> mainNaviList, string naviName, string classType)
        {
            // The lock covers the reset, the search and the read of the shared v, which every call
            // overwrites.
            lock (_obj)
            {
                IMainNavigate Navigate = null;
                try
                {
                    if (mainNaviList != null)
                    {
                        v = null;
                        GetMainNavi(mainNaviList, naviName);
                        if (v != null)
                        {
                            var ss = AppDomain.CurrentDomain.GetAssemblies();
                            // PluginPath is taken relative to the startup folder.
                            // Assembly.LoadFile needs a full path, so a missing file throws and is
                            // logged below.
                            string path = System.IO.Path.Combine(Consts.StartupPath, v.PluginPath);
                            Assembly assCSharp = Assembly.LoadFile(path);
                            // CreateInstance returns null when ClassType is not found, and the
                            // 'as' cast yields null when the type does not implement
                            // IMainNavigate.
                            Navigate = assCSharp.CreateInstance(v.ClassType) as IMainNavigate;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(string.Format("项目管理主界面左侧[{0}]导航获取失败", naviName), ex);
                }
                return Navigate;
            }
        }

        /// <summary>
        /// Holds the match found by GetMainNavi. It is only valid inside the lock in GetCategory.
        /// </summary>
        private static MainNavi v = null;

        private static readonly object _obj = new object();

        /// <summary>
        /// Checks each node before its children. A match found in a subtree does not end the loop
        /// at the level above, so a later sibling with the same NaviName replaces it in v.
        /// </summary>
        private static void GetMainNavi(List<MainNavi> pdinList, string naviName)
        {
            foreach (MainNavi pdin in pdinList)
            {
                if (pdin.NaviName == naviName)
                {
                    v = pdin;
                    return;
                }
                if (pdin.MainNaviList != null && pdin.MainNaviList.Count > 0)
                {
                    GetMainNavi(pdin.MainNaviList, naviName);
                }
            }
        }
    }
}
