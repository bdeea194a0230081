/*
 * Holds the bidding-document module's shared settings: status and sale-method codes, index file
 * names, button and label texts, and static access to the host, membership and shopping-cart
 * services. The single instance, created lazily through Instance, builds one GetConfigFile reader
 * over Config\BiddingDocumentInfoV2.config beside the assembly, and the instance methods read
 * app-settings keys through that reader. Some label texts come from a lazily created LangHelper,
 * with the built-in text passed as the default; the others return fixed text. SoldByStage is the
 * exception to the shared reader: it opens Setting.config on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Comm.Library.Log;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.ProjectService.Model;
using WELRITEC.ShoppingCartAndOrder.Interface;

namespace WELRITEC.BiddingDocumentInfoV2.Common
{
    public class Consts
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const string _IS = "01";

        /// <summary>
        /// 失败
        /// </summary>
        public const string _NOT = "00";

        public const string BIDDINGDOCUMENT_XML = "BiddingFileIndex.xml";
        public const string APPENDIX_XML = "BiddingAppendixIndex.xml";
        public const string TECHNOLOGYSTANDARD_XML = "TechnologyStandardIndex.xml";
        public const string DOCPROPS_XML = "DocProps.xml";
        public const string DOCPROPSZN_XML = "billzb.xml";

        public const string NotPay = "00";
        public const string CartNotOrder = "01";
        public const string OrderNotPay = "02";
        public const string PaySuccess = "03";

        public const int WM_PARENTNOTIFY = 528;

        public const string TenderSaleMethod = "01";
        public const string PackSaleMethod = "00";

        /// <summary>
        /// Holds the raw value last read by HasBankFlowFunction, so it stays null until that method
        /// runs.
        /// </summary>
        public string hasBankFlowFunction;//是否存在逐笔核对功能  ==00：无 ==01：存在

        /// <summary>
        /// Created on the first GetLangHelperInstance call and then shared by every localized label
        /// property.
        /// </summary>
        private static LangHelper langHelper;

        /// <summary>
        /// 宿主
        /// </summary>
        public static ISmartPluginContainer Host { get; set; }
        /// <summary>
        /// 会员管理
        /// </summary>
        public static IMemberShip MeberShip
        {
            // Each read asks Membership for its current instance rather than caching it here.
            get { return Membership.Membership.GetIMemberShip(); }
        }

        /// <summary>
        /// 采购购物车
        /// </summary>
        public static IShoppingCart ShoppingCart
        {
            get { return ShoppingCartAndOrder.Interface.ShoppingCart.Instance; }
        }

        /// <summary>
        /// 采购订单
        /// </summary>
        public static IOrderCenter OrderCenter
        {
            get { return ShoppingCartAndOrder.Interface.OrderCenter.Instance; }
        }

        /// <summary>
        /// 采购相关操作
        /// </summary>
        public static ShoppingCartAndOrder.Interface.IShoppingCartOrder ShoppingCartOrder
        {
            get { return ShoppingCartAndOrder.Interface.ShoppingCartOrder.Instance; }
        }

        /// <summary>
        /// The first call creates the helper for the "WELRITEC.BiddingDocument" resources, and
        /// later calls reuse it; the language read on the first line does not affect which helper
        /// is returned.
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            var language = SettingConfig.SystemConfigManager().GetLanguage();
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BiddingDocument");
            return langHelper;
        }

        private static readonly object _obj = new object();
        private static Consts instance = null;
        public static Consts Instance
        {
            get
            {
                // Double-checked lock: the outer test skips locking once the instance exists, and
                // the inner test stops two threads that both passed the outer test from each
                // building an instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new Consts();
                        }
                    }
                }
                return instance;
            }
        }

        public string ZNLoadPayFormStr = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        private Consts() 
        {
            // The config reader must exist before any instance method that reads app settings is
            // called.
            NewConfigFileClass();
        }

        /// <summary>
        /// Public, so calling it again replaces the reader with a fresh one over the same file.
        /// </summary>
        public void NewConfigFileClass() 
        {
            // The path is taken from the assembly location, not the working directory, so the
            // lookup does not depend on where the process was started.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\BiddingDocumentInfoV2.config"));
        }

        public static OperTypes OpType { get; set; }

        /// <summary>
        /// Each value is a distinct power of two (1, 2, 4 … 16384), so several operations can be
        /// combined in one value with bitwise OR.
        /// </summary>
        public enum OperTypes
        {
            WatchFile = 1,
            BuyFile = 2,
            CancelDownload = 4,
            AddFileToCart = 8,
            GotoBuy = 16,
            ContinuePay = 32,
            Export = 64,
            RefExport=128,
            NullPic=256,
            GetTender =512,//查询参与的项目
            SubScribe=1024,//订阅通知
            GetBulletinSubScribe = 2048,
            GetPublicSubScribe = 4096,
            UploadVoucher = 8192,
            WatchDetail = 16384,
        }

        /// <summary>
        /// Missing, empty or "00" give false, and any other value, such as "01", gives true. A read
        /// error is logged and also gives false.
        /// </summary>
        public bool HasBankFlowFunction() 
        {
            try
            {
               hasBankFlowFunction = getConfigFile.GetAppSettingsKeyValue("HasBankFlowFunction");
                if (string.IsNullOrEmpty(hasBankFlowFunction))
                {
                    return false;
                }
                if (hasBankFlowFunction == "00")
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取配置发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the raw setting string, null or empty included, and leaves its interpretation to
        /// the caller.
        /// </summary>
        public string GetIsShowZBGGShoppingPrompt()
        {
         return getConfigFile.GetAppSettingsKeyValue("isShowZBGGShoppingPrompt");
        }


        public string GetIsShowBalance()
        {
            return getConfigFile.GetAppSettingsKeyValue("isShowBalance");
        }


        public static string All
        {
            get
            {
                string defaultValue = "  全部";
                // The built-in text is passed as the default value, so the label still has text
                // when the "selectAll" key has no translation.
                return GetLangHelperInstance().GetValueByKey("selectAll", ref defaultValue);
            }
        }

        public static string Geted
        {
            get
            {
                string defaultValue = "已获取";
                return GetLangHelperInstance().GetValueByKey("geted", ref defaultValue);
            }
        }
        public static string NotGet
        {
            get
            {
                string defaultValue = "未获取";
                return GetLangHelperInstance().GetValueByKey("notGet", ref defaultValue);
            }
        }

        /// <summary>
        /// 是否分阶段出售
        /// </summary>
        /// <returns>分阶段出售true，否则false</returns>
        public bool SoldByStage()
        {
            try
            {
                GetConfigFile getConfigFile =
                    new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\Setting.config"));

                string str = getConfigFile.GetAppSettingsKeyValue("IsSoldByStage");
                // Matching ignores case, so "True" and "TRUE" both count. A null value makes
                // Equals throw, and the catch below then returns false.
                return str.Equals("true", StringComparison.CurrentCultureIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 招标方式根节点名称
        /// </summary>
        public static string TenderMethodsRootName
        {
            get { return "projectDetailInfoNaviList"; }
        }


        /// <summary>
        /// 程序当前执行的目录
        /// </summary>
        public static string StartupPath { get; set; }

        /// <summary>
        /// 主页导航菜单文件
        /// </summary>
        public static string MainNaviFile
        {
            get
            {
                return "MainFormNavi.xml";
            }
        }

        /// <summary>
        /// 主页导航菜单文件根节点名称
        /// </summary>
        public static string MainNaviFileRootName
        {
            get
            {
                return "mainNaviList";
            }
        }

        public static string FileTypeName = "";

        /// <summary>
        /// Maps a file-type code to a display name. A FileType setting from the system config takes
        /// priority, and when it is empty the built-in table below is used.
        /// </summary>
        public static string fileType(string fileType)
        {
            string dictstr = SettingConfig.SystemConfigManager().GetFileType();
            if (!string.IsNullOrEmpty(dictstr)) 
            {
                // The setting is a comma-separated list of "code|name" pairs. For example,
                // "00|A,01|B,x" yields {00: A, 01: B}, because "x" has no separator and is
                // skipped. A code that appears twice makes Dictionary.Add throw.
                string[] dict = dictstr.Split(',');
                Dictionary<string, string> dicTenderType = new Dictionary<string, string>();
                foreach (string filetype in dict)
                {
                    string[] type = filetype.Split('|');
                    if (type.Length == 2)
                    {
                        dicTenderType.Add(type[0], type[1]);
                    }
                }
                // Substituting "" keeps ContainsKey from receiving null, so a null code returns
                // the unknown label. Any code missing from the setting also returns that label,
                // and the built-in table is not consulted.
                if (dicTenderType.ContainsKey(fileType ?? "")) return dicTenderType[fileType];
                else return "未知";
            }
            else
            {
                switch (fileType)
                {
                    case "00":
                        return "招标文件";
                    case "01":
                        return "采购文件";
                    // OrderNotPay and PaySuccess are used only for their values, "02" and "03",
                    // which here stand for negotiation and inquiry documents.
                    case OrderNotPay:
                        return "谈判文件";
                    case PaySuccess:
                        return "询价文件";
                    default:
                        return "未知";
                }
            }
        }


        /// <summary>
        /// 招标文件索引文件根节点名称
        /// </summary>
        public static string BiddingDocumentIndexRootName
        {
            get { return "bidFileIndexItemList"; }
        }
        /// <summary>
        /// 招标文件索引文件名称
        /// </summary>
        public static string BiddingDocumentFileIndexFileName
        {
            get { return "BidFileIndexItem.xml"; }
        }

        /// <summary>
        /// The internal setters below discard any assigned value, so each of these properties
        /// always returns its fixed text.
        /// </summary>
        public static string WatchStr
        {
            get { return "立即查看"; }
            internal set { }
        }

        public static string AddToCartStr
        {
            get { return "加入购物车"; }
            internal set { }
        }

        public static string BuyStr
        {
            get { return "立即购买"; }
            internal set { }
        }

        public static string UploadVoucher
        {
            get { return "上传凭证"; }
            internal set { }
        }

        public static string GotoBuyStr
        {
            get { return "查看购物车"; }
            internal set { }
        }

        public static string CancelDownloadStr
        {
            get { return "取消"; }
            internal set { }
        }

        public static string Export
        {
            get { return "导出"; }
            internal set { }
        }
        public static string RefExport
        {
            get { return "重新下载"; }
            internal set { }
        }
        public static string NullPic
        {
            get { return ""; }
            internal set { }
        }
        public static string InfoServiceStr
        {
            get { return "立即缴纳信息服务费"; }
            internal set { }
        }


        public static TenderProjectPacks TenderProjectPacks { get; internal set; }


        public static int BiddingDocumentItemControlWidth { get; set; }

        public static int BiddingDocumentItemControlHeight { get; set; }

        public static string ContinuePayStr
        {
            get { return "继续支付"; }
            internal set { }
        }

        public static string WatchDetail
        {
            // The only action label that is localized, using the "chakandingdanxiangqing" key with
            // a fixed default.
            get { return GetLangHelperInstance().GetValueByKey("chakandingdanxiangqing", "查看详情"); }
            internal set { }
        }

        public static Dictionary<string, string> DicTimeType { get; set; }
        public static string TimeUnit { get; set; }

        public static string SubScribeStr
        { get { return "订阅同类公告"; } }

        public static string GetBulletinSubScribe
        { get { return "查阅同类公告"; } }

        public static string GetPublicSubScribe
        { get { return "查阅同类中标结果公示"; } }

        public static string GetTender
        { get { return "查询参与项目"; } }

        /// <summary>
        /// A non-empty unit is returned unchanged. Null or empty falls back to the localized "yuan"
        /// text, with "元" as its default.
        /// </summary>
        internal static string PriceUnitStr(string bidPriceUnit)
        {
            if (!string.IsNullOrEmpty(bidPriceUnit))
            {
                return bidPriceUnit;
            }
            return GetLangHelperInstance().GetValueByKey("yuan", "元");
        }
        public string GetIsShowTenderName()
        {
            return getConfigFile.GetAppSettingsKeyValue("isShowTenderName");
        }

        #region  是否显示[投标联系客服]
        public bool GetIsShowContactServiceTip()
        {
            // Only the exact string "01" enables the tip, and any other value, including null,
            // gives false.
            return getConfigFile.GetAppSettingsKeyValue("isShowContactServiceTip") == "01" ? true : false;

        }
        #endregion  是否显示[投标联系客服]
        /// <summary>
        /// Assigned by NewConfigFileClass from the private constructor, so it is set before
        /// Instance hands out the object.
        /// </summary>
        private GetConfigFile getConfigFile;
    }
}
