/*
 * Filters the shared pack list by bid stage and, unless All is requested, by bid status, then
 * returns one page of at most ten entries. The last page is recognised by comparing with
 * Consts.pages, which must agree with the filtered count for that page to be sliced correctly.
 */
using Comm.Library.Log;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.BidResponseV2.View.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
namespace WELRITEC.BidResponseV2.Controller
{
    internal class FilterPacksController
    {
        private static readonly object _obj = new object();
        private static FilterPacksController instance = null;
        public static FilterPacksController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new FilterPacksController();
                    }
                }
                return instance;
            }
        }

        private FilterPacksController()
        {
        }

        /// <summary>
        /// 获取筛选后的标的列表
        /// </summary>
        /// <returns></returns>
        internal List<CtrlContainer> GetFilterPacks(int page, string bidStage, Consts.BidStatus bidStatus)
        {
            List<CtrlContainer> pack_List = null;
            try
            {
                // All skips the status filter. Both branches produce a new list through FindAll,
                // so slicing never alters Consts.PackItemList.
                if (bidStatus == Consts.BidStatus.All)
                {
                    pack_List = Consts.PackItemList.FindAll(x => x.BidStage == bidStage);
                }
                else
                {
                    pack_List = Consts.PackItemList.FindAll(x => x.BidStage == bidStage);
                    pack_List = pack_List.FindAll(x => x.BidStatus == bidStatus);
                }
                //当前现实的标的列表
                if (pack_List != null && pack_List.Count > 0)
                {
                    if (page == 1)
                    {
                        if (pack_List.Count > 10)
                        {
                            pack_List = pack_List.GetRange(0, 10);
                        }
                    }
                    else
                    {
                        // The last page takes the remainder. With 23 packs and 3 pages, page 1 is
                        // items 0-9, page 2 is GetRange(10, 10) and page 3 is GetRange(20, 3).
                        // With 30 packs the remainder 0 becomes 10.
                        if (page == Consts.pages)
                        {
                            int k = pack_List.Count % 10;
                            if (pack_List.Count % 10 == 0)
                            {
                                k = 10;
                            }
                            pack_List = pack_List.GetRange((page - 1) * 10, k);
                        }
                        else
                        {
                            pack_List = pack_List.GetRange((page - 1) * 10, 10);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A page outside the filtered range makes GetRange throw. The exception is logged
                // and the unsliced filtered list is returned.
                LogHelper.WriteLog("投标响应-筛选包件信息失败", ex);
            }
            return pack_List;
        }
    }
}
