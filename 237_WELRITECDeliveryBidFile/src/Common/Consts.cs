/*
 * Holds process-wide static state for the bid-file program: login credentials and access tokens,
 * start parameters, fixed XML file names, chapter type names and tender settings. Any code can
 * read or overwrite the mutable fields, and the values last for the life of the process. A helper
 * decides from decMethod whether bid files are decrypted on the server, and another hands out one
 * shared language helper.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.Res;

namespace WELRITEC.DeliveryBidFile.Common
{
    /// <summary>
    /// 常量类
    /// </summary>
    public class Consts
    {

        /// <summary>
        /// Credentials and tokens start empty and keep whatever value was last assigned.
        /// </summary>
        public static string UserName = "";
        public static string Password = "";
        public static string AccessToken = "";
        public static string BidEditPath = "";
        public static DeliveryBidStartParaInfo StartParaInfo = null;
        /// <summary>
        /// The const names are fixed when compiled, while the static string names can be reassigned
        /// at runtime.
        /// </summary>
        public const string DocPropsFileName = "DocProps.xml";
        public static string deliveryBidStartParaName = "deliveryBidStartPara.xml";
        public static string decMethod;
        public static string BidIndexFileXmlStr = "";
        public const string BidPriceFileName = "BidPrice.xml";
        public const string BidAppendixIndexFileName = "BidAppendix.xml";
        public const string EQTenderDocumentXmlName = "EQBidFileIndex.xml";
        public static string isIncludeNotPublicBid = "";//是否包含未发布投标文件（0 全部，1 正式，2 草稿）
        public static string orgCode = "";//投标人的组织机构代码
        public static bool IsNeedBidFileStruct = false;
        public static string roundID;
        public static string tenderMethord;
        public static string TechnologyTypeName = "Technology";
        public static string BusinessTypeName = "Business";
        public static string DefaultTypeName = "SystemChapterType";
        public static bool IsNoCATender = false;
        public static string UnifiedTransactionCode = "";

        /// <summary>
        /// 是否服务器端解密
        /// </summary>
        /// <returns></returns>
        public static bool IsBidFileServerDecryption()
        {
            // Only the exact code "02" gives true; null, empty or any other code, such as "01",
            // gives false.
            if (!string.IsNullOrEmpty(Consts.decMethod) && Consts.decMethod == "02")
            {
                return true;
            }
            return false;
        }
        public static string AccessToken_AppService = "";
        public static string tenderMethod;

        public static string LoginUserType = "";
        public const string TenderStructXmlName = "TenderStruct.xml";
        public const string TenderStructXmlRootName = "chapterList";
        private static LangHelper langHelper;
        public static string CaOrgType;
        public static string PlatformCode;
        /// <summary>
        /// Builds the LangHelper on the first call and returns that same instance on every later
        /// call.
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            string langCode = SettingConfig.SystemConfigManager().GetLanguage();
            if (null == langHelper)
                langHelper = new LangHelper("WELRITEC.DeliveryBidFile");
            return langHelper;
        }


    }
}
