/*
 * Holds shared settings and helpers for the non-tender quoted price module: the purchase service
 * URL, the current membership object, config-backed signing and upload limits, a language helper,
 * file-kind key strings and a file type enum. Each getter calls its config manager anew on every
 * read, so no value is stored here. The only cached state is the language helper and the bulletin
 * type dictionary.
 */
namespace WELRITEC.NonTenderQuotedPrice.Common
{
    using WELRITEC.BaseLibrary;
    using WELRITEC.Membership;
    using WELRITEC.Internationalized;
    using System.Collections.Generic;
    

    public class Consts
    {
        /// <summary>
        /// Cached instance handed out by GetLangHelperInstance; once set it is never cleared.
        /// </summary>
        private static LangHelper langHelper;

        public static string ServiceUrl
        {
            get
            {
                // Reads the main URL registered under the "purchaseService" key on each access.
                return WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetServiceMainUrl("purchaseService");
            }
        }
        public static IMemberShip MeberShip
        {
            get
            {
                // Returns whatever Membership.GetIMemberShip yields each time the property is
                // read.
                return Membership.GetIMemberShip();
            }
        }
       
        /// <summary>
        /// Static and settable from anywhere; it stays null until some code assigns it.
        /// </summary>
        public static Dictionary<string, string> DicBulletinType { get; set; }
        public static bool isMustSign { get { return OwnSettingConfig.SystemConfigManager().GetAppSettingsNonTenderIsMustSign(); } }
        /// <summary>
        /// The size and count limits come back as strings, so callers must parse them before
        /// comparing.
        /// </summary>
        public static string MaxFileSize { get { return OwnSettingConfig.SystemConfigManager().GetAppSettingsNonTenderMaxFileSize(); } }
        public static string MaxFileNum { get { return OwnSettingConfig.SystemConfigManager().GetAppSettingsNonTenderMaxFileNum(); } }

        public static LangHelper GetLangHelperInstance()
        {
            var lang = SettingConfig.SystemConfigManager().GetLanguage();
            // The first call creates the helper for the "WELRITEC.NonTenderQuotedPrice" name;
            // later calls return that same object.
            if (langHelper == null) langHelper = new LangHelper("WELRITEC.NonTenderQuotedPrice");
            return langHelper;
        }

        /// <summary>
        /// 响应文件
        /// </summary>
        public static string responseFile = "responseFile";
        /// <summary>
        /// 单一来源意向协议文件
        /// </summary>
        public static string negFile = "negFile";
        /// <summary>
        /// 资格文件
        /// </summary>
        public static string attachmentFile = "attachmentFile";
        /// <summary>
        /// 标的信息文件
        /// </summary>
        public static string subjectInfoFile = "subjectInfoFile";
        /// <summary>
        /// 报价文件
        /// </summary>
        public static string quotedPriceFile = "quotedPriceFile";
        /// <summary>
        /// 报价文件
        /// </summary>
        public static string offerPriceFile = "offerPriceFile";
        /// <summary>
        /// 文件类型
        /// </summary>
        public enum FileTypeNnum
        {
            /// <summary>
            /// 1 询价报价附件文件类型
            /// </summary>
            prot_procurement_offer_attr_base = 0,
            /// <summary>
            /// 2 询价报价模板附件文件类型
            /// </summary>
            prot_procurement_offer_template_base = 1,
            /// <summary>
            /// 3 询价报价田间文件类型
            /// </summary>
            prot_procurement_offer_response_file_base = 2,
            /// <summary>
            /// 4 明细要求附件
            /// </summary>
            prot_procurement_plan_detail_attr_base = 3,
            /// <summary>
            /// 审批附件
            /// </summary>
            prot_procurement_stage_remark_file_base = 4,
            /// <summary>
            /// 6 评审报告
            /// </summary>
            reviewReports = 5
        }
    }
}
