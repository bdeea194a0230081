/*
 * Loads the navigation tree from an XML file under Config\ProjectManager and turns a named entry
 * into a live IMainNavigate by loading that entry's plugin assembly. GetCategoryList picks the
 * file from the platform type. GetCategory searches the list it is given with GetMainNavi, which
 * reports through the static field v. The lock keeps concurrent calls from overwriting each
 * other's v.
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
using WELRITEC.BaseLibrary.Common;

namespace WELRITEC.BiddingAndProcurementProject.Controller.Main
{
    internal class MainNavigateController
    {
        static readonly object _obj = new object();
        public static List<MainNavi> GetCategoryList()
        {
            List<MainNavi> mainNaviList = null;
            try
            {
                // A null platform type skips loading and returns null. "01" reads the non-tender
                // file, "02" reads the no-show file with its own root name, and any other value
                // reads the default file. A load failure is logged and returns null.
                if (PlatFormInfo.PlatFormType != null)
                {
                    switch (PlatFormInfo.PlatFormType)
                    {
                        case "01":
                            mainNaviList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\ProjectManager\\", xmlRes.ProjectXmlInfo.NonTenderMainNaviXml), xmlRes.ProjectXmlInfo.MainNaviXmlRootName);
                            break;
                        case "02":
                            mainNaviList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\ProjectManager\\", xmlRes.ProjectXmlInfo.NoShowMainNaviXml), xmlRes.ProjectXmlInfo.NoShowNaviXmlRootName);
                            break;
                        default:
                            mainNaviList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\ProjectManager\\", xmlRes.ProjectXmlInfo.MainNaviXml), xmlRes.ProjectXmlInfo.MainNaviXmlRootName);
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
        static MainNavi v = null;
        public static IMainNavigate GetCategory(List<MainNavi> mainNaviList, string naviName, string classType)
        {
            lock (_obj)
            {
                IMainNavigate mainNavi = null;
                try
                {
                    if (mainNaviList != null)
                    {
                        v = null;

                        // v is cleared before each search, so a miss leaves it null and no
                        // assembly is loaded.
                        GetMainNavi(mainNaviList, naviName);
                        if (v != null)
                        {
                            var assemblys = AppDomain.CurrentDomain.GetAssemblies();
                            //赋值路径
                            string pp = System.IO.Path.Combine(Consts.StartupPath, v.PluginPath);
                            // PluginPath is relative to the startup path. The result is null when
                            // ClassType is not in that assembly or does not implement
                            // IMainNavigate. A load failure is logged and also gives null.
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
        /// Each node is checked before its children. A match ends only the loop at its own level,
        /// so outer levels continue and a later node with the same name replaces it.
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
