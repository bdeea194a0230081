/*
 * Filters the shared list Consts.PackItemList by bid stage and, unless ALL is asked for, by bid
 * status, then cuts out one page of ten items for display. The last page is found by comparing
 * page with Consts.pages.
 */
using WELRITEC.BidResponseV2.Common;
using System;
using System.Collections.Generic;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 筛选包件控制类
    /// </summary>
    internal class FilterPacksController
    {
        #region 单例实例
        private static readonly object _obj = new Object();
        private static FilterPacksController instance = null;
        private FilterPacksController()
        {
        }
        public static FilterPacksController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new FilterPacksController();
                    }
                }
                return instance;
            }
        }
        #endregion
        /// <summary>
        /// 获取筛选的数据
        /// </summary>
        /// <param name="page">当前页</param>
        /// <param name="bidStage">阶段</param>
        /// <param name="bidStatus">投标状态，为空则获取全部</param>
        /// <returns></returns>
        internal List<View.Controls.CtrlContainer> GetFilterPacks(int page, string bidStage, Consts.BidStatus bidStatus)
        {
            List<View.Controls.CtrlContainer> ctrlContainerList = null;
            try
            {
                if (bidStatus != Consts.BidStatus.ALL)
                {
                    ctrlContainerList = Consts.PackItemList.FindAll(x => x.BidStage == bidStage);

                    ctrlContainerList = ctrlContainerList.FindAll(x => x.BidStatus == bidStatus);

                }
                else
                {
                    ctrlContainerList = Consts.PackItemList.FindAll(x => x.BidStage == bidStage);
                }
                // An empty result is returned without paging. If PackItemList itself is null,
                // FindAll throws, the error is logged and null is returned.
                if (ctrlContainerList != null && ctrlContainerList.Count > 0)
                {
                    if (page == 1)
                    {
                        // On page 1 a list of ten items or fewer is returned whole.
                        if (ctrlContainerList.Count > 10)
                        {
                            //如果多余10个，显示10个
                            ctrlContainerList = ctrlContainerList.GetRange(0, 10);
                        }
                    }
                    else if (page == Consts.pages)
                    {
                        //显示剩余的
                        int count = ctrlContainerList.Count % 10;
                        // Worked example: 23 items with last page 3 give 23 % 10 = 3, so
                        // GetRange(20, 3). 30 items give remainder 0, so count becomes 10 and
                        // GetRange(20, 10) is used.
                        if (ctrlContainerList.Count % 10 == 0)
                        {
                            count = 10;
                        }
                        ctrlContainerList = ctrlContainerList.GetRange((page - 1) * 10, count);
                    }
                    else
                    {
                        // A middle page p takes indexes (p-1)*10 to (p-1)*10+9; for example, page
                        // 2 takes indexes 10 to 19.
                        ctrlContainerList = ctrlContainerList.GetRange((page - 1) * 10, 10);
                    }
                }
            }
            catch (Exception ex)
            {
                // If GetRange runs past the end of the list, the exception lands here and the
                // method returns the filtered list as it stood before paging.
                Comm.Library.Log.LogHelper.WriteLog("投标响应-筛选包件信息失败", ex);
            }
            return ctrlContainerList;
        }
    }
}
