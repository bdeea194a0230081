/*
 * Maps a bid-type code to its volume name through one lazily created shared instance. The
 * double-checked lock makes concurrent first callers agree on a single instance. GetChapterName
 * keeps no state between calls.
 */
using Comm.Library.Log;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using System;
namespace WELRITEC.BidResponseV2.Controller
{
    internal class AfterBidController
    {
        private static readonly object _obj = new object();
        private static AfterBidController instance = null;
        public static AfterBidController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new AfterBidController();
                    }
                }
                return instance;
            }
        }

        private AfterBidController()
        {
        }

        /// <summary>
        /// Codes 01, 02 and 03 give the business, technical and price volume names, and the
        /// combined code 01,02 gives the business-technical name. Any other code, including null,
        /// matches no case and returns an empty string.
        /// </summary>
        internal string GetChapterName(string bidType)
        {
            string chapterType = "";
            try
            {
                switch (bidType)
                {
                    case "01":
                        chapterType = "商务标";
                        break;
                    case "02":
                        chapterType = "技术标";
                        break;
                    case "03":
                        chapterType = "价格标";
                        break;
                    case "01,02":
                        chapterType = "商务技术标";
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取分册名称失败", ex);
            }
            return chapterType;
        }
    }
}
