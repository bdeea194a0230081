/*
 * Works on the non-tender navigation file only. GetNonTenderCategoryList returns the deserialized
 * list. GetCategory reads the file again on every call, finds the entry named naviName, and
 * creates its IMainNavigate from the plugin assembly. The search result passes through the static
 * field v, which the lock keeps to one call at a time.
 */
using System;
using System.Collections.Generic;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.Res;
using xmlRes = WELRITEC.Res.xmlRes;
using System.IO;
using System.Reflection;

namespace WELRITEC.BiddingAndProcurementProject.Controller.Main
{
    internal class NonTenderMainNavigateController
    {
        static readonly object _obj = new object();
        public static List<MainNavi> GetNonTenderCategoryList()
        {
            // There is no try block here, so whatever the XML helper throws reaches the caller
            // instead of being logged.
            List<MainNavi> mainNaviList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\ProjectManager\\", xmlRes.ProjectXmlInfo.NonTenderMainNaviXml), xmlRes.ProjectXmlInfo.MainNaviXmlRootName);
            return mainNaviList;
        }

        static MainNavi v = null;
        public static IMainNavigate GetCategory(string naviName, string classType)
        {
            lock (_obj)
            {
                IMainNavigate mainNavi = null;
                try
                {
                    List<MainNavi> navigateList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\ProjectManager\\", xmlRes.ProjectXmlInfo.NonTenderMainNaviXml), xmlRes.ProjectXmlInfo.MainNaviXmlRootName);

                    if (navigateList != null)
                    {
                        v = null;

                        GetMainNavi(navigateList, naviName);
                        if (v != null)
                        {
                            var assemblys = AppDomain.CurrentDomain.GetAssemblies();
                            //赋值路径
                            string pp = System.IO.Path.Combine(Consts.StartupPath, v.PluginPath);
                            // The result is null when no entry matches, when ClassType is missing
                            // from the assembly at PluginPath or does not implement IMainNavigate,
                            // or when loading fails, which is logged.
                            mainNavi = Assembly.LoadFile(pp).CreateInstance(v.ClassType) as IMainNavigate;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("项目管理主界面左侧[" + naviName + "]导航获取失败", ex);
                }
                return mainNavi;
            }
        }

        /// <summary>
        /// Each node is checked before its children. A match ends only its own level's loop, so a
        /// later match elsewhere in the tree can replace it.
        /// </summary>
        private static void GetMainNavi(List<MainNavi> pdinList, string naviName)
        {
            foreach (MainNavi mn in pdinList)
            {
                if (mn.NaviName == naviName)
                {
                    v = mn;
                    return;
                }
                if (mn.MainNaviList != null && mn.MainNaviList.Count > 0)
                {
                    GetMainNavi(mn.MainNaviList, naviName);
                }
            }
        }
    }
}
