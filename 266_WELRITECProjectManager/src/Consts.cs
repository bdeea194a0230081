/*
 * Holds the project manager's shared values: localized captions, HTML link snippets for the action
 * buttons, XML file and root names, configuration flags, a default font, an image folder and
 * settable host and membership references. Caption properties ask one lazily created LangHelper
 * for a key and fall back to a built-in Chinese default. The static constructor builds every
 * button snippet from those captions once, so a snippet keeps the caption text in force at first
 * use of the class. Flag properties read the system configuration on every access and cache
 * nothing.
 */
namespace WELRITEC.ProjectManager
{
    using System.Drawing;
    using System.IO;
    using WELRITEC.BaseLibrary;
    using WELRITEC.Res;
    using WELRITEC.AppFrame;
    using WELRITEC.Membership;

    /// <summary>
    /// Static-only holder; the static constructor runs before the first member access, so every
    /// button field is filled by the time any caller reads it.
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Each BUTTON_ field is assigned in the static constructor: an anchor with an element id
        /// and a BtnClick call carrying an action name, then an opening bold tag and the caption,
        /// ending right after the caption text.
        /// </summary>
        public static string BUTTON_PREQUALIFICATION;
        public static string BUTTON_PREQUALIFICATION_PAY;
        public static string BUTTON_PREQUALIFICATION_RESPONSE;
        public static string BUTTON_PREQUALIFICATIONBIDOPENING_RESPONSE;
        public static string BUTTON_PREQUALIFICATIONBIDOPENING_GUARANTEE;
        public static string BUTTON_PREBIDRESULT_RESPONSE;
        public static string BUTTON_BID_DOCUMENT;
        public static string BUTTON_AFTERQUALIFICATION_PAY;
        public static string BUTTON_BID_DOCUMENT_PAY;
        public static string BUTTON_BID_RESPONSE;
        public static string BUTTON_BIDOPENING_RESPONSE;
        public static string BUTTON_BIDOPENING_GUARANTEE;
        public static string BUTTON_BIDRESULT_RESPONSE;
        public static string BUTTON_OBJECTION_CLARIFY;
        public static string BUTTON_SECONDBIDPRICE;
        public static string BUTTON_BIDCASHDEPOSIT;
        /// <summary>
        /// File and element names shared by code that reads and writes the project and bidding XML
        /// indexes.
        /// </summary>
        public const string BIDDING_APPENDIX_FILE_NAME = "BiddingAppendixIndex.xml";
        public const string TENDER_APPENDIX_ROOT_NAME = "fileItemList";
        public const string BIDDING_FILE_INDEX_NAME = "BiddingFileIndex.xml";
        public const string MY_PROJECT_FILE_NAME = "MyProject.xml";
        public const string MYPROJECT_ROOTNAME = "tenderProjectList";
        public const string DeliveryBidId = "WELRITEC.DeliveryBidFile";

        /// <summary>
        /// Each caption getter asks the shared LangHelper on every read, so a caption can change
        /// after a language change, unlike the BUTTON_ snippets built once.
        /// </summary>
        public static string LIST_ITEM_ANNOUNCEMENT_INFO
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_LIST_LIST_ITEM_ANNOUNCEMENT_INFO", "公告/邀请"); }
        }
        public static string LIST_ITEM_ANNOUNCEMENT_INFO_OF_PREQUALIFICATION
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_LIST_ITEM_ANNOUNCEMENT_INFO_OF_PREQUALIFICATION", "公告/邀请"); }
        }
        public static string LIST_ITEM_FILE_INFO
        {
            // The fallback depends on another lookup: with both PurchaseOrBiddingName lookups
            // missing it reads "招标" + "文件".
            get { return GetLangHelperInstance().GetValueByKey("Consts_LIST_ITEM_FILE_INFO", PurchaseOrBiddingName + "文件"); }
        }
        public static string LIST_ITEM_FILE_INFO_OF_PREQUALIFICATION
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_LIST_ITEM_FILE_INFO_OF_PREQUALIFICATION", "资格预审文件"); }
        }
        public static string LIST_ITEM_BID_OF_PREQUALIFICATION
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_LIST_ITEM_BID_OF_PREQUALIFICATION", "资格预审响应"); }
        }
        public static string LIST_ITEM_BID
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_LIST_ITEM_BID", "投标响应"); }
        }
        public static string LIST_ITEM_PRICE
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_LIST_ITEM_PRICE", "报价信息"); }
        }
        public static string LIST_ITEM_OPENINGBID
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_LIST_ITEM_OPENINGBID", "开标响应"); }
        }
        public static string BidOpen
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_BidOpen", "开标"); }
        }
        public static string BidOpenguarantee
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_BidOpenguarantee", "开标保障"); }
        }
        public static string PerBidOpenguarantee
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_PerBidOpenguarantee", "资审开标保障"); }
        }



        public static string ResultNotification
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_ResultNotification", "结果通知"); }
        }
        public static string PerResult
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_PerResult", "资审结果"); }
        }
        public static string PreBidOpening
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_PreBidOpening", "资格预审开标"); }
        }
        /// <summary>
        /// Read from system configuration on each access; nothing here caches the value.
        /// </summary>
        public static bool IsShowBidCashDeposit
        {
            get { return SettingConfig.SystemConfigManager().GetIsShowBidCashDeposit(); }
        }
        /// <summary>
        /// 获取采购或者招标的本地化文字。
        /// </summary>
        public static string PurchaseOrBiddingName
        {
            // Resolves in two layers: the LangRes key "purchaseOrBidding" gives the default, and
            // the LangHelper key "Consts_Bidding" overrides it when present.
            get
            {
                string tmp = "";
                if (!LangRes.Instance().GetKeyRes("purchaseOrBidding", out tmp))
                {
                    // LangRes has no such key; use the built-in default. Example: with neither key
                    // found the property returns "招标".
                    tmp = "招标";
                }

                tmp = GetLangHelperInstance().GetValueByKey("Consts_Bidding", tmp);
                return tmp;
            }
        }

        /// <summary>
        /// Created once in the static constructor and exposed read-only through DefaultFont for the
        /// life of the program.
        /// </summary>
        private static Font _defaultFont;
        /// <summary>
        /// Public and writable; the static constructor points it at the "MyProject" subfolder of
        /// the application images path.
        /// </summary>
        public static string ImagePath;

        /// <summary>
        /// Defaults to null; nothing in this class assigns HostApp or MeberShip, so readers get
        /// null until they are set.
        /// </summary>
        public static ISmartPluginContainer HostApp { get; set; }

        public static IMemberShip MeberShip { get; set; }
        public static Font DefaultFont
        {
            get { return _defaultFont; }
        }


        /// <summary>
        /// Caption properties called here go through GetLangHelperInstance, which creates the
        /// helper on demand; langHelper has no field initializer, so it is still null on entry and
        /// gets created lazily.
        /// </summary>
        static Consts()
        {
            BUTTON_PREQUALIFICATION = "<a href=\"javascript:;\" id=\"btnPrequalification\" onclick=\"BtnClick('PrequalificationFile',this)\"><b>" + LIST_ITEM_FILE_INFO_OF_PREQUALIFICATION;
            BUTTON_PREQUALIFICATION_PAY = "<a href=\"javascript:;\" id=\"btnPrequalificationPay\" onclick=\"BtnClick('PrequalificationFilePay',this)\"><b>资格预审缴费";
            BUTTON_PREQUALIFICATION_RESPONSE = "<a href=\"javascript:;\" id=\"btnPrequalificationResponse\" onclick=\"BtnClick('PrequalificationResponse',this)\"><b>" + LIST_ITEM_BID_OF_PREQUALIFICATION;
            BUTTON_PREQUALIFICATIONBIDOPENING_RESPONSE = "<a href=\"javascript:;\" id=\"btnPrequalificationBidOpeningResponse\" onclick=\"BtnClick('PrequalificationBidOpeningResponse',this)\"><b>" + PreBidOpening;
            BUTTON_PREQUALIFICATIONBIDOPENING_GUARANTEE = "<a href=\"javascript:;\" id=\"btnPrequalificationBidOpeningGuarantee\" onclick=\"BtnClick('PrequalificationBidOpeningGuarantee',this)\"><b>" + PerBidOpenguarantee;

            BUTTON_PREBIDRESULT_RESPONSE = "<a href=\"javascript:;\" id=\"btnPreBidResultResponse\" onclick=\"BtnClick('PreBidResultResponse',this)\"><b>" + PerResult;

            // Uses string.Format where the others concatenate; the result has the same shape.
            BUTTON_BID_DOCUMENT = string.Format("<a href=\"javascript:;\" id=\"btnBiddingDocument\" onclick=\"BtnClick('BiddingFile',this)\"><b>{0}", LIST_ITEM_FILE_INFO);
            BUTTON_AFTERQUALIFICATION_PAY = "<a href=\"javascript:;\" id=\"btnAfterQualificationPay\" onclick=\"BtnClick('AfterQualificationPay',this)\"><b>资格后审缴费";
            BUTTON_BID_DOCUMENT_PAY = "<a href=\"javascript:;\" id=\"btnBiddingDocumentPay\" onclick=\"BtnClick('BiddingFilePay',this)\"><b>保证金信息";
            BUTTON_BID_RESPONSE = "<a href=\"javascript:;\" id=\"btnBidResponse\" onclick=\"BtnClick('BidResponse',this)\"><b>" + LIST_ITEM_BID;
            BUTTON_BIDOPENING_RESPONSE = "<a href=\"javascript:;\" id=\"btnBidOpeningResponse\" onclick=\"BtnClick('BidOpeningResponse',this)\"><b>" + BidOpen;
            BUTTON_BIDOPENING_GUARANTEE = "<a href=\"javascript:;\" id=\"btnBidOpeningGuarantee\" onclick=\"BtnClick('BidOpeningGuarantee',this)\"><b>" + BidOpenguarantee;
            BUTTON_BIDRESULT_RESPONSE = "<a href=\"javascript:;\" id=\"btnBidResultResponse\" onclick=\"BtnClick('BidResultResponse',this)\"><b>" + ResultNotification;
            BUTTON_OBJECTION_CLARIFY = "<a href=\"javascript:;\" id=\"btnObjectionClarify\" onclick=\"BtnClick('BidObjectionClarify',this)\"><b>澄清答疑";
            BUTTON_SECONDBIDPRICE = "<a href=\"javascript:;\" id=\"btnSecondBidPrice\" onclick=\"BtnClick('SecondBidPrice',this)\"><b>多轮报价";
            BUTTON_BIDCASHDEPOSIT = "<a href=\"javascript:;\" id=\"btnBidCashDeposit\" onclick=\"BtnClick('BidCashDeposit',this)\"><b>投标保证金";
            ImagePath = "";
            // Combines the application images folder with the "MyProject" subfolder.
            ImagePath = Path.Combine(Application.GetApplicationImagesPath(), "MyProject");

            // A 10.5-point font, held in a static field and never disposed here.
            _defaultFont = new Font("微软雅黑", 10.5f);
 
        }

        private static WELRITEC.Res.LangHelper langHelper;

        /// <summary>
        /// Creates the helper for the "WELRITEC.ProjectManager" module on first call and returns
        /// the same instance afterward.
        /// </summary>
        public static WELRITEC.Res.LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new WELRITEC.Res.LangHelper("WELRITEC.ProjectManager");
            return langHelper;
        }

        /// <summary>
        /// Passes through the helper's own language-support flag.
        /// </summary>
        public static bool isSupportLanguage
        {
            get
            {
                return GetLangHelperInstance().isSupportLanguage;
            }
        }

        /// <summary>
        /// 获取本地化的字符串，在资源文件中，Key为Consts_Entryproject，默认值为——进入项目。
        /// </summary>
        public static string Entryprojectstr {
            get {
                return GetLangHelperInstance().GetValueByKey("Consts_Entryproject","进入项目");
            }
        }
        /// <summary>
        /// 获取本地化的字符串，在资源文件中，Key为Consts_deleteStr，默认值为——删除。
        /// </summary>
        public static string deleteStr
        {
            get {
                return GetLangHelperInstance().GetValueByKey("Consts_deleteStr","删除");
            }
        }

        /// <summary>
        /// Like IsShowBidCashDeposit, these settings are fetched from the configuration manager on
        /// every read.
        /// </summary>
        public static bool IsShowBidOpeningLimitPrice
        {
            get { return SettingConfig.SystemConfigManager().GetAppSettingsIsShowBidOpeningLimitPrice(); }
        }
        public static bool IsBudgetTips
        {
            get { return SettingConfig.SystemConfigManager().GetAppSettingsIsBudgetTips(); }
        }
        /// <summary>
        /// Returns the configured text as it stands, unlike the neighboring bool flags.
        /// </summary>
        public static string ClarifyQuestionsType
        {
            get { return SettingConfig.SystemConfigManager().GetAppSettingsClarifyQuestionsType(); }
        }
        public static bool IsClarifyReceipt
        {
            get { return SettingConfig.SystemConfigManager().GetAppSettingsIsClarifyReceipt(); }
        }
        public static bool IsVideoConferencing
        {
            get { return SettingConfig.SystemConfigManager().GetAppSettingsIsVideoConferencing(); }
        }
    }
}
