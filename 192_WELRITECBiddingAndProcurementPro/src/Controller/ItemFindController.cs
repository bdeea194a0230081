/*
 * Adds a FindItem extension that searches a tree of MainNavi nodes through each node's
 * MainNaviList and returns the matching node or null.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BiddingProject.BLL.Interface;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.BiddingProject.BLL.Controller;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    public static class  ItemFindController
    {
        private static WELRITEC.BiddingProject.BLL.Model.MainNavi navi = null;
        /// <summary>
        /// The result lives in a static field shared by all callers, so it is reset first. A null
        /// or empty list returns null without searching.
        /// </summary>
        public static WELRITEC.BiddingProject.BLL.Model.MainNavi FindItem(this List<WELRITEC.BiddingProject.BLL.Model.MainNavi> mainNavis, Predicate<WELRITEC.BiddingProject.BLL.Model.MainNavi> predicate)
        {
            navi = null;
            if (mainNavis != null && mainNavis.Count > 0)
            {
                Find(mainNavis, predicate);
            }
            return navi;
        }

        /// <summary>
        /// Children are searched before the node itself. A match stops only the loop at its own
        /// level, so enclosing levels still test their node and later siblings, and a later match
        /// replaces the earlier one.
        /// </summary>
        private static void Find(List<WELRITEC.BiddingProject.BLL.Model.MainNavi> mainNavis, Predicate<WELRITEC.BiddingProject.BLL.Model.MainNavi> predicate)
        {
            foreach (WELRITEC.BiddingProject.BLL.Model.MainNavi m in mainNavis)
            {
                if (m.MainNaviList != null && m.MainNaviList.Count > 0)
                {
                    Find(m.MainNaviList, predicate);
                }
                if (predicate(m))
                {
                    navi = m;
                    return;
                }
            }
        }
    }
}
