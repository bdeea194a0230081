using System;
using Comm.Library.Log;


namespace WELRITEC.BiddingInfo.Controller
{
    /// <summary>
    /// 工具集业务控制类
    /// </summary>
    internal class UtilitysController
    {
        /// <summary>
        /// 锁用的静态对象
        /// </summary>
        private static readonly object _obj = new object();

        /// <summary>
        /// 实例化对象
        /// </summary>
        private static UtilitysController instance = null;

        /// <summary>
        /// 工具集
        /// </summary>
        public static UtilitysController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new UtilitysController();
                    }
                }
                return instance;
            }
        }

        private UtilitysController()
        {
        }

        /// <summary>
        /// 获取分页 余数
        /// </summary>
        /// <param name="pageTotal">公告总数</param>
        /// <param name="remainder">余数</param>
        /// <returns>页数</returns>
        internal int GetPage(int pageTotal, ref int remainder)
        {
            int page = 0;
            try
            {
                // Ten announcements per page. Example: 23 gives remainder 3 and 3 pages; 20 gives
                // remainder 0 and 2 pages; 0 gives 0 pages.
                remainder = pageTotal % 10;
                if (remainder != 0)
                {
                    page = (pageTotal / 10) + 1;
                }
                else
                {
                    page = (pageTotal / 10);
                }
            }
            catch (Exception ex)
            {
                // Integer % and / cannot throw here; on failure the result would be 0 pages.
                LogHelper.WriteLog("招标公告-获取分页页数失败",ex);
            }
            return page;
        }

        /// <summary>
        /// 获取页数范围
        /// </summary>
        /// <param name="i">i</param>
        /// <param name="last">是否为最后一页</param>
        /// <param name="remainder">余数</param>
        /// <returns>页数范围</returns>
        internal string GetDigiGroup(int i, bool last, int remainder)
        {
            // i is the 1-based page number; every page except the last holds a full ten items.
            if (!last)
            {
                if (i == 1)
                {
                    // Page 1 is labelled from 1, not 0, so it does not follow the "{i-1}0"
                    // pattern.
                    return "1 - 9";
                }
                // Example: i = 3 gives "20 - 29".
                return string.Format("{0}0 - {1}", i - 1, (i * 10 - 1));
            }
            // Last page ends at (i-1)*10 + remainder, e.g. i = 3, remainder 4 gives "20 - 24";
            // a remainder of 0 means a full last page, e.g. i = 3 gives "20 - 30".
            return string.Format("{0}0 - {1}", i - 1, ((i - 1) * 10 + (remainder == 0 ? 10 : remainder)));
        }

        /// <summary>
        /// 获取余数
        /// </summary>
        /// <param name="pageTotal">公告总数</param>
        /// <returns>余数</returns>
        internal int GetRemainder(string pageTotal)
        {
            // Convert.ToInt32 returns 0 for null and throws on text that is not a number.
            return Convert.ToInt32(pageTotal) % 10;
        }
    }
}
