/*
 * Extension method that searches a MainNavi tree for a node matching a predicate. Results are
 * passed through the static navi field, which FindItem clears on each call.
 */
using WELRITEC.BiddingProject.BLL.Model;
using System.Collections.Generic;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    public static class ItemFindController
    {

        static MainNavi navi;
        public static MainNavi FindItem(this List<MainNavi> mainNavis, System.Predicate<MainNavi> predicate)
        {
            navi = null;
            if (mainNavis != null && mainNavis.Count > 0)
                Find(mainNavis, predicate);
            return navi;
        }

        /// <summary>
        /// Checks a node's children before the node itself. A match deeper down does not stop the
        /// loop one level up, so a later match there replaces it. For [A{a1}, B] with a1 and B
        /// matching, the result is B.
        /// </summary>
        private static void Find(List<MainNavi> mainNavis, System.Predicate<MainNavi> predicate)
        {
            foreach (var item in mainNavis)
            {
                if (item.MainNaviList != null && item.MainNaviList.Count > 0)
                    Find(item.MainNaviList, predicate);
                if (predicate(item))
                {
                    navi = item;
                    return;
                }
            }
        }


    }
}
