/*
 * Loads the left-hand navigation tree by deserializing MainFormNavi.xml from StartupPath\Config,
 * with mainNaviList as the root element. It also offers a depth-first recursive search by
 * NaviName. The search returns nothing and writes its match into the static foundNavi field.
 */
using WELRITEC.HomePageHelp.Common;
using WELRITEC.HomePageHelp.Model;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.ProjectManagerV2Models;
using System.IO;
using Comm.Library.XML;
using WELRITEC.AppFrame;

namespace WELRITEC.HomePageHelp.Controller
{
    /// <summary>
    /// 左侧导航 列表
    /// </summary>
    internal class MainNavigateController
    {
        private static readonly object _obj = new object();

        /// <summary>
        /// 获取左侧分类
        /// </summary>
        /// <returns></returns>
        public static List<MainNavi> GetCategoryList()
        {
            // Path.Combine joins StartupPath\Config\ with MainFormNavi.xml. The second argument
            // names the XML root element.
            List<MainNavi> mainNaviList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(Path.Combine(Consts.StartupPath + "\\Config\\", Consts.MainNaviFile), Consts.MainNaviFileRootName);
            return mainNaviList;
        }

        /// <summary>
        /// GetMainNavi sets this field but never clears it, so a search that finds nothing leaves
        /// any earlier value in place.
        /// </summary>
        private static MainNavi foundNavi = null;

        /// <summary>
        /// 递归查找具体的主导航
        /// </summary>
        /// <param name="pdinList"></param>
        /// <param name="naviName"></param>
        /// <returns></returns>
        private static void GetMainNavi(List<MainNavi> pdinList, string naviName)
        {
            foreach (MainNavi item in pdinList)
            {
                if (item.NaviName == naviName)
                {
                    // This return ends only the current recursion level.
                    foundNavi = item;
                    return;
                }
                else if (item.MainNaviList != null && item.MainNaviList.Count > 0)
                {
                    // The recursive call does not stop this loop. If a name occurs more than once,
                    // a later match can overwrite one already found in a subtree.
                    GetMainNavi(item.MainNaviList, naviName);
                }
            }
        }
    }
}
