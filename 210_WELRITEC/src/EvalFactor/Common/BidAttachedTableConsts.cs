/*
 * Holds shared static state for the bid attached table module. That state includes a lazily
 * created LangHelper bound to "WELRITEC.BidAttachedTable" and a language value read from the
 * system settings on every access. It also holds user, path and file-name fields and the shared
 * PDF editor, which other code assigns and reads.
 */
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.Internationalized;

namespace WELRITEC.EvalFactor.Common
{
    public class LangHelperConsts
    {
        static LangHelper langHelper;
        public static LangHelper GetLangHelperInstance()
        {
            // Created on the first call and returned unchanged on later calls.
            if (langHelper == null) langHelper = new LangHelper("WELRITEC.BidAttachedTable");

            return langHelper;
        }
        public static string language
        {
            get
            {
                return WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
            }
        }
    }
}
namespace WELRITEC.BidAttachedTable
{
    public static class BidAttachedTableConsts
    {
        public static string editPath ;
        public static string userId;
        public static string userPassWord ;
        public static string userAccessToken;

        public static string bidAttachedFileName = "BidAttachedFileName.pdf";
        public static string docPropsFileName = "DocProps.xml";

        /// <summary>
        /// Stays null until other code assigns it; ClosePdfFile checks for null before using it.
        /// </summary>
        public static CtrlPDFPreview pdfEditor = null;

        /// <summary>
        /// 评标响应表书签的前缀
        /// </summary>
        public const string PrefixRespItemBookmark = "gxebd_ri_";
    }
}
