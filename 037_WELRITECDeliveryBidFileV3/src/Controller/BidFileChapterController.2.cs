/*
 * Maps the current bid type, and for bid type "01" the stage settings, to a localized chapter name
 * that callers use to tell the chapters of a bid file apart when storing files. The instance is
 * reached through Instance and keeps no state, so GetChapterName can be called any number of times
 * in any order.
 */
using System;
using WELRITEC.BaseLibrary;

namespace WELRITEC.DeliveryBidFileV3.Controller
{
    /// <summary>
    /// 获取分册信息（文件存放之前需要区分不同分册）
    /// </summary>
    internal class BidFileChapterController
    {
        /// <summary>
        /// 同步锁对象
        /// </summary>
        private static readonly object _obj = new object();
        private static BidFileChapterController instance = null;
        /// <summary>
        /// 获取分册名称
        /// </summary>
        /// <returns></returns>
        internal string GetChapterName()
        {
            string chapterName = "";
            try
            {

                // Only these exact strings match: a combined type must be written "01,02", so
                // "02,01" or any unknown type falls to default and the method returns an empty
                // string.
                switch (Common.Consts.BidType)
                {
                    case "01":
                        {
                            // The prequalification name is chosen only when all three conditions
                            // hold, for example StageType "00" together with the flag value "01";
                            // any other stage or flag gives the business-bid name.
                            if (!string.IsNullOrEmpty(Common.Consts.StartParaInfo.StageType) && Common.Consts.StartParaInfo.StageType == "00" && Common.Consts.Instance.GetIsNeedShowQualificationStageCopywritingFunction() == "01")
                            {
                                chapterName = Common.Consts.GetLangHelperInstance().GetValueByKey("zigeyushenwenjian", "资格预审申请文件");
                            }
                            else
                            {
                                chapterName = Common.Consts.GetLangHelperInstance().GetValueByKey("shangwubiao", "商务标");
                            }
                            break;
                        }
                    case "02":
                        chapterName = Common.Consts.GetLangHelperInstance().GetValueByKey("jishubiao", "技术标");
                        break;
                    case "03":
                        chapterName = Common.Consts.GetLangHelperInstance().GetValueByKey("jiagebiao", "价格标");
                        break;
                    case "01,02":
                        chapterName = Common.Consts.GetLangHelperInstance().GetValueByKey("shangwujishubiao", "商务技术标");
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the settings or the localized texts is logged, and the
                // empty string is still returned.
                Comm.Library.Log.LogHelper.WriteLog("获取分册名称失败", ex);
            }
            return chapterName;
        }

        private BidFileChapterController()
        {

        }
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
    }
}
