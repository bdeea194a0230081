/*
 * Maps a bid type code to the display name of its volume, behind one controller object created on
 * first use and reached through Instance. GetChapterName keeps no state and only compares the code
 * against four fixed strings.
 */
using Comm.Library.Log;
using Comm.Library.Xml;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.BidResponseV2.View.Controls;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using System;
using System.Windows.Forms;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 投标后业务
    /// </summary>
    internal class AfterBidController
    {
        #region 单例实例
        private static readonly object _obj = new Object();
        private static AfterBidController instance = null;
        private AfterBidController()
        {
        }
        public static AfterBidController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new AfterBidController();
                    }
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// 获取分册名称
        /// </summary>
        /// <param name="bidType"></param>
        /// <returns></returns>
        internal string GetChapterName(string bidType)
        {
            // Stays empty for any code not listed below, so an unknown code gives an empty name
            // instead of null; a null code also goes to the default case.
            string result = "";
            try
            {
                switch (bidType)
                {
                    case "01":
                        result = "商务标";
                        break;
                    case "02":
                        result = "技术标";
                        break;
                    case "03":
                        result = "价格标";
                        break;
                    // The combined code matches only as this exact string; another order such as
                    // "02,01", or added spaces, falls through to the default and gives an empty
                    // name.
                    case "01,02":
                        result = "商务技术标";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取分册名称失败", ex);
            }
            return result;
        }
    }
}
