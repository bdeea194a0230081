/*
 * Provides the navigation tree and plugin lookup for the non-tender platform, always reading the
 * non-tender XML file. GetCategory reads and parses that file again on every call. It then finds
 * the named entry through the recursive GetMainNavi, which writes into the static v. Finally it
 * loads the entry's plugin assembly and creates its class. The lock on _obj keeps concurrent calls
 * from overwriting each other's match in v.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BiddingAndProcurementProject.Common.Consts;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.Res.xmlRes;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace WELRITEC.BiddingAndProcurementProject.Controller.Main
{
    class NonTenderMainNavigateController
    {
        /// <summary>
        /// This method has no try/catch, so anything the deserializer throws reaches the caller.
        /// </summary>
        public static List<MainNavi> GetNonTenderCategoryList()
        {
            List<MainNavi> mainNaviList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\ProjectManager\\", ProjectXmlInfo.NonTenderMainNaviXml), ProjectXmlInfo.MainNaviXmlRootName);
            return mainNaviList;
        }

        private static MainNavi v = null;
        private static readonly object _obj = new object();

        public static IMainNavigate GetCategory(string naviName, string classType)
        {
            lock (_obj)
            {
                IMainNavigate Navigate = null;
                try
                {
                    // Reading inside the try means a missing or malformed file is logged, and the
                    // method returns null.
                    List<MainNavi> mainNaviList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\ProjectManager\\", ProjectXmlInfo.NonTenderMainNaviXml), ProjectXmlInfo.MainNaviXmlRootName);
                    if (mainNaviList != null)
                    {
                        // Clears the result of the previous call, so a name with no match yields
                        // null instead of a stale entry.
                        v = null;
                        GetMainNavi(mainNaviList, naviName);
                        if (v != null)
                        {
                            var ss = AppDomain.CurrentDomain.GetAssemblies();
                            string path = System.IO.Path.Combine(Consts.StartupPath, v.PluginPath);
                            Assembly assCSharp = Assembly.LoadFile(path);
                            // Returns null when the type is missing or does not implement
                            // IMainNavigate. A missing assembly file throws and is logged.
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
        /// Nodes are checked before their children. A match inside a subtree does not stop the loop
        /// at the level above, so a later same-named sibling replaces it.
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
