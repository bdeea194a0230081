/*
 * Reads the navigation tree by deserializing a List<MainNavi> with root mainNaviList from
 * Config\MainFormNavi.xml under StartupPath. It also holds a recursive search that stores a
 * matching node in the static _Instance field.
 */
using System.Collections.Generic;
using System.IO;
using Comm.Library.XML;
using WELRITEC.HomePageHelp.Model;
using WELRITEC.HomePageHelp.Common;


namespace WELRITEC.HomePageHelp.Controller
{
    class MainNavigateController
    {

        /// <summary>
        /// 获取类别表信息
        /// </summary>
        /// <returns></returns>
        public static List<MainNavi> GetCategoryList()
        {
            List<MainNavi> pdinList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(Path.Combine(Consts.StartupPath + @"\Config\", Consts.MainNaviFile), Consts.MainNaviFileRootName);
            return pdinList;
        }

        /// <summary>
        /// Only GetMainNavi assigns this field, and nothing resets it between searches.
        /// </summary>
        private static MainNavi _Instance = null;
        private static readonly object _obj = new object();
        /// <summary>
        /// 获取指定节点的子节点
        /// </summary>
        /// <param name="pdinList"></param>
        /// <param name="naviName"></param>
        private static void GetMainNavi(List<MainNavi> pdinList, string naviName)
        {
            // Depth-first search: each node is compared by NaviName, and any node that does not
            // match but has children is searched recursively. A return inside a recursive call
            // ends only that level, so the caller's loop goes on.
            foreach (MainNavi pd in pdinList)
            {
                if (pd.NaviName == naviName)
                {
                    _Instance = pd;
                    return;
                }
                else
                {
                    if (pd.MainNaviList != null && pd.MainNaviList.Count > 0)
                    {
                        GetMainNavi(pd.MainNaviList, naviName);
                    }
                }
            }
        }
    }

}
