/*
 * Singleton that turns the bid-type code held in Consts.BidType into the display name of the bid
 * volume being prepared. The instance is created on first access to Instance. GetChapterName reads
 * the shared code on every call, so it reflects whatever value is set at that moment.
 */
using System;
using WELRITEC.DeliveryBidServiceV3;
using WELRITEC.DeliveryBidFileV3.Common;

namespace WELRITEC.DeliveryBidFileV3.Controller
{
    class BidFileChapterController
    {
        static readonly object _obj = new object();

        static BidFileChapterController instance = null;

        public static BidFileChapterController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new BidFileChapterController();
                    }
                }
                return instance;
            }
        }

        BidFileChapterController()
        { }

        internal string GetChapterName()
        {
            // Stays empty for any code not listed below, including null, so callers get an empty
            // name rather than an exception.
            string chapterName = "";
            try
            {
                switch (Consts.BidType)
                { 
                    case "01":
                        chapterName = "商务标";
                        break;
                    case "02":
                        chapterName = "技术标";
                        break;
                    case "03":
                        chapterName = "价格标";
                        break;
                    // Matched as one exact string, so a combined code in another order or spacing,
                    // such as "02,01", yields no name.
                    case "01,02":
                        chapterName = "商务技术标";
                        break;

                }
            }
            catch (Exception ex)
            {

                Comm.Library.Log.LogHelper.WriteLog("获取分册名称失败", ex);
            }
            return chapterName;
        }
    }
}
