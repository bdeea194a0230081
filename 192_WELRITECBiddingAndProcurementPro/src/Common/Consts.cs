/*
 * Holds static state shared across the bidding and procurement module: the plugin host, startup
 * path, busy flag, recent-project cap, current category and time-type map, plus localized UI
 * strings. Each localized property goes through one LangHelper that is created on first use, and
 * passes a key together with Chinese default text. The settable properties start at their type
 * defaults until callers assign them. For example, Host stays null until set, yet
 * NaviBaseController broadcasts through it.
 */
using WELRITEC.AppFrame;
using WELRITEC.Internationalized;
using System.Collections.Generic;

namespace WELRITEC.BiddingAndProcurementProject.Common
{
    public class Consts
    {
        #region 共享实例

        public static ISmartPluginContainer Host { get; set; }
        /// <summary>
        /// Created on the first call to GetLangHelperInstance and reused by every localized string
        /// property below.
        /// </summary>
        private static LangHelper langHelper;
        /// <summary>
        /// This is not cached: each read calls Membership.GetIMemberShip() again.
        /// </summary>
        public static Membership.IMemberShip MeberShip
        {
            get { return Membership.Membership.GetIMemberShip(); }
        }

        public static bool IsBusy { get; set; }

        public static string StartupPath { get; set; }
        /// <summary>
        /// The non-generic NaviBaseController.SaveProjectInfo uses this as the size cap of the
        /// recent list. It is 0 until assigned.
        /// </summary>
        public static int RecentCount { get; set; }  //最近保存的项目个数

        #endregion

        /// <summary>
        /// The values here differ from EnumHelper.Category, where OnProcess is 3 and Finish is 4,
        /// so the integers of the two enums are not interchangeable.
        /// </summary>
        public enum EnumBiddingProjectType
        {
            Recent = 0,  //最近
            MyProject = 1, //我的项目
            OnProcess = 2,  //进行中
            Finish=3  //已完结
        }

        public static string SearchStr
        {
            get { return GetLangHelperInstance().GetValueByKey("FrmMain_Search", "查询中..."); }
        }

        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BiddingAndProcurementProject");
            return langHelper;
        }

        public static string ImportStr
        {
            get { return GetLangHelperInstance().GetValueByKey("FrmMain_Import", "导入中..."); }
        }

        public static string DeletingStr
        {
            get { return GetLangHelperInstance().GetValueByKey("FrmMain_deleting", "删除中..."); }
        }

        public static string DeleteStr
        {
            get { return GetLangHelperInstance().GetValueByKey("FrmMain_delete", "删除成功"); }
        }

        public static string LoadingStr
        {
            get { return GetLangHelperInstance().GetValueByKey("FrmMain_Loading", "加载中..."); }
        }

        public static string WaitStr
        {
            get { return GetLangHelperInstance().GetValueByKey("FrmMain_Wait", "请稍后..."); }
        }

        public static string RefreshStr
        {
            get { return GetLangHelperInstance().GetValueByKey("FrmMain_Refresh", "刷新中..."); }
        }

        public static string OnProcess
        {
            get { return GetLangHelperInstance().GetValueByKey("Recent_OnProcess", "进行中项目"); }
        }

        public static string CurrentCategory { get; set; } //当前所选的类型

        /// <summary>
        /// These three return fixed text with a leading space and bypass LangHelper, so they do not
        /// follow the language setting.
        /// </summary>
        public static string OpenPriceStr
        {
            get
            {
                return " 开经济标";
            }
        }
        public static string OpenBusiStr
        {
            get
            {
                return " 开商务技术标";
            }
        }
        public static string OpenBidStr
        {
            get
            {
                return " 开标";
            }
        }

        public static Dictionary<string, string> DicTimeType { get; set; }


        public static string TimeUnit { get; set; }
    }
}
