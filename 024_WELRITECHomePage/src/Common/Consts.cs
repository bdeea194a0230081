/*
 * Holds the home page's shared settings: status and sale-method codes, layout enums, fixed labels
 * and static handles to the plugin host, membership service and shopping cart libraries. A lazily
 * created singleton builds a LangHelper for "WELRITEC.HomePage" and, in its constructor, calls
 * GetSearchTime. GetSearchTime reads a "unit|count" setting through BiddingDocumentInfoController
 * and sets SearchStartTime to the server time moved back by that many days, years or months. Until
 * Instance is first read, SearchStartTime stays empty and DicTimeType stays null. Price units fall
 * back to a localized "yuan" text from a second, static LangHelper.
 */
using System;
using System.Collections.Generic;
using WELRITEC.AppFrame;
using WELRITEC.GlobalTimer;
using WELRITEC.HomePage.Controller;
using WELRITEC.HomePage.View.Controls;
using WELRITEC.ShoppingCartAndOrder.Interface;
using WELRITEC.Membership;
using WELRITEC.Internationalized;

namespace WELRITEC.HomePage.Common
{
    public class Consts
    {
        /// <summary>
        /// Instance-level language helper, set in the constructor and read only by GetValueByKey;
        /// it is separate from the static langHelper used by PriceUnitStr.
        /// </summary>
        private LangHelper lang;

        #region translate
        /// <summary>
        /// Two-character order and payment status codes, compared as strings rather than numbers.
        /// </summary>
        public const string NotPay = "00";
        public const string CartNotOrder = "01";
        public const string OrderNotPay = "02";
        public const string PaySuccess = "03";

        /// <summary>
        /// Win32 message number for WM_PARENTNOTIFY, which a child window sends to its parent when
        /// it is created, destroyed or clicked.
        /// </summary>
        public const int WM_PARENTNOTIFY = 0x210;
        #endregion

        #region 方法

        /// <summary>
        /// Lock object that serializes the first creation of the singleton.
        /// </summary>
        private static readonly object _obj = new object();

        private static Consts instance = null;

        public static Consts Instance
        {
            get
            {
                // The null check is repeated inside the lock, so the constructor, and GetSearchTime,
                // run once.
                if (instance == null)
                {
                    lock (_obj) { if (instance == null) instance = new Consts(); }
                }
                return instance;
            }
        }

        public string ProjectlblName = "";

        /// <summary>
        /// 构造方法
        /// </summary>
        private Consts()
        {
            lang = new LangHelper("WELRITEC.HomePage");
            // The search window is fixed at the server time of the first Instance read; later
            // reads of SearchStartTime see that value unless GetSearchTime is called again.
            GetSearchTime();
        }

        /// <summary>
        /// 商品或项目查询时间配置
        /// </summary>
        public static Dictionary<string, string> DicTimeType { get; set; }

        public static List<CtrlBiddingItem> CtrlBiddingItems { get; set; }
        public static List<CtrlInventItem> CtrlInventItems { get; set; }
        public static List<View.Controls.CtrlBiddingDocument.CtrlBiddingDocumentsItem> CtrlBiddingDocumentsItems { get; set; }
        /// <summary>
        /// Holds a "yyyy-MM-dd HH:mm:ss" text once GetSearchTime succeeds, and stays empty if the
        /// setting is missing or malformed.
        /// </summary>
        public static string SearchStartTime = "";

        #region 流程运行容器
        /// <summary>
        /// Static plugin container, null until some caller assigns it.
        /// </summary>
        public static ISmartPluginContainer Host
        {
            get { return host; }
            set { host = value; }
        }
        private static ISmartPluginContainer host = null;
        #endregion
        #region 会员关系
        public static IMemberShip MeberShip
        {
            // Asks the membership library on every read; nothing is cached here.
            get { return Membership.Membership.GetIMemberShip(); }
        }
        #endregion
        #region 加载中的提示显示
        /// <summary>
        /// 是否在加载中
        /// </summary>
        public static bool HasShowLoading = false;
        #endregion

        public static Dictionary<string, string> DicBulletinType { get; set; }

        /// <summary>
        /// Fixed Chinese labels returned without going through LangHelper, one per
        /// ProjectCountInfoTip member of the same name.
        /// </summary>
        public static string TodayOpeningStr
        {
            get
            {
                return "今日开标";
            }
        }

        public static string MyInviteStr
        {
            get
            {
                return "我的邀请";
            }
        }

        public static string OnProcessStr
        {
            get
            {
                return "进行中项目";
            }
        }

        public static string MyMessageStr
        {
            get
            {
                return "我的消息";
            }
        }

        public static string BiddingDocumentStr
        {
            get
            {
                return "招标文件";
            }
        }

        public static int BiddingItemControlHeight { get; set; }
        /// <summary>
        /// 每一个招标文件控件的宽度
        /// </summary>
        public static int BiddingDocumentItemControlWidth { get; set; }

        /// <summary>
        /// 前一次广播
        /// </summary>
        public static string PrevBroadcastMsg { get; set; }

        #region 项目详情参数

        public static string ZNLoadPayFormStr = null;
        /// <summary>
        /// Explicit values 0 to 3 let these members be cast to and from stored integers.
        /// </summary>
        public enum ModuleType
        {
            Top = 0,
            TopRight = 1,
            Bottom = 2,
            BottomRight = 3
        }

        public enum BiddingType
        {
            Tender = 0,
            Purchase = 1,
            Invent = 2,
        }

        

        public static string StartUp { get; set; }

        public enum EnumMoreInfo
        {
            Tender = 0, //招标公告--招标文件
            BiddingDocument = 1, //招投标文件
        }

        /// <summary>
        /// Each read returns the shopping cart library's own shared Instance.
        /// </summary>
        public static IShoppingCart ShoppingCart
        {
            get
            {
                return ShoppingCartAndOrder.Interface.ShoppingCart.Instance;
            }
        }

        public static IShoppingCartOrder ShoppingCartOrder
        {
            get
            {
                return ShoppingCartAndOrder.Interface.ShoppingCartOrder.Instance;
            }
        }

        public enum ProjectCountInfoTip
        {
            TodayOpening = 0,
            MyInvite = 1,
            OnProcess = 2,
            MyMessage = 3
        }

        #endregion

        /// <summary>
        /// 获取对应项目主键名称
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        internal string GetValueByKey(string key, string value)
        {
            // Delegates the lookup to the instance LangHelper, where value is passed as the
            // fallback text; returns null only if no helper exists.
            if (lang != null)
            {
                return lang.GetValueByKey(key, value);
            }
            return null;
        }

        /// <summary>
        /// A non-empty unit such as "USD" is returned unchanged; null or "" yields the localized
        /// "yuan" entry, defaulting to "元".
        /// </summary>
        internal static string PriceUnitStr(string bidPriceUnit)
        {
            if (!string.IsNullOrEmpty(bidPriceUnit))
            {
                return bidPriceUnit;
            }
            else
            {
                return GetLangHelperInstance().GetValueByKey("yuan", "元");
            }
        }

        /// <summary>
        /// Sale method codes, kept as two-character strings like the status codes above.
        /// </summary>
        public const string TenderSaleMethod = "01";

        public const string PackSaleMethod = "00";

        /// <summary>
        /// 项目设置时的查询时间设置
        /// </summary>
        /// <returns></returns>
        internal bool GetSearchTime()
        {
            try
            {
                // The setting is expected as unit and count joined by '|', for example "d|30".
                string dbValue = BiddingDocumentInfoController.Instance.GetAppSettingSearchForTimeInterval();
                if (!string.IsNullOrEmpty(dbValue))
                {
                    // A new dictionary replaces the old one only when the setting is non-empty; an
                    // empty setting returns before DicTimeType is touched.
                    DicTimeType = new Dictionary<string, string>();
                    string[] paraValue = dbValue.Split('|');
                    // Only a value with exactly one '|' adds an entry; anything else leaves the
                    // dictionary empty, so the count check below logs and returns false.
                    if (paraValue.Length == 2)
                    {
                        DicTimeType.Add(paraValue[0], paraValue[1]);
                    }
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog("时间配置为空或没有此配置");
                    return false;
                }

                // Exactly one entry is required, so with "d|30" the single key is "d".
                if (DicTimeType.Keys != null && DicTimeType.Keys.Count == 1)
                {
                    if (DicTimeType.ContainsKey("d"))
                    {
                        var searchTime = GlobalTimer.GlobalTimer._ServerTime;
                        // With "d|30" this subtracts 30 days from the server time; a non-numeric
                        // count throws here and is handled by the catch.
                        searchTime = searchTime.AddDays(-(Convert.ToInt32(DicTimeType["d"])));
                        SearchStartTime = searchTime.ToString("yyyy-MM-dd HH:mm:ss");
                        return true;
                    }
                    if (DicTimeType.ContainsKey("y"))
                    {
                        var searchTime = GlobalTimer.GlobalTimer._ServerTime;
                        searchTime = searchTime.AddYears(-(Convert.ToInt32(DicTimeType["y"])));
                        SearchStartTime = searchTime.ToString("yyyy-MM-dd HH:mm:ss");
                        return true;
                    }
                    if (DicTimeType.ContainsKey("m"))
                    {
                        var searchTime = GlobalTimer.GlobalTimer._ServerTime;
                        searchTime = searchTime.AddMonths(-(Convert.ToInt32(DicTimeType["m"])));
                        SearchStartTime = searchTime.ToString("yyyy-MM-dd HH:mm:ss");
                        return true;
                    }
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog("时间配置存在多个");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a bad count or a failing settings lookup, is logged and
                // reported as false without changing SearchStartTime.
                Comm.Library.Log.LogHelper.WriteLog("获取查询时间失败", ex);
                return false;
            }
            // Reached when the single key is not d, y or m: SearchStartTime is left untouched, and
            // false is returned.
            return false;
        }
        #endregion
        /// <summary>
        /// 语言助手
        /// </summary>
        /// <returns></returns>
        public static WELRITEC.Internationalized.LangHelper GetLangHelperInstance()
        {
            string language = BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
            // The static helper is created on the first call and the same object is returned on
            // every later call.
            if (langHelper == null)
                langHelper = new Internationalized.LangHelper("WELRITEC.HomePage");
            return langHelper;
        }

        private static Internationalized.LangHelper langHelper;
    }

    public class NoticeType
    {
        public string Name { get; set; }
    }
}
