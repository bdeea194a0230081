/*
 * Holds shared application ids and static helpers: an image path set once by the static
 * constructor, a membership accessor, a lazily created language helper and a purchase tender code
 * check.
 */
using System.IO;
using WELRITEC.Internationalized;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership;
using WELRITEC.FrmMessageBox;

namespace SwitchWorkingPath.Common
{
    public class Consts
    {
        public const string BidMakerId = "WELRITEC.BidFileMakingTool";
        public const string DeliveryBidId = "WELRITEC.DeliveryBidFileV3";
        public const string MainAppId = "WELRITEC.MainV3";

        public static readonly string ImageResourcePath = "";
        public static string MessageCenterName = "welritec_xxzhx";
        public static bool isOffLine = false;
        // 启动状态
        public const string START = "start";
        public const string QUIT = "quit";

        public static IMemberShip MembershipApp
        {
            get
            {
                // Each read calls GetIMemberShip again, and no instance is kept here.
                return Membership.GetIMemberShip();
            }
        }
        private static LangHelper langHelper;
        /// <summary>
        /// 获取当前语种的语言帮助对象
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            string lang = SettingConfig.SystemConfigManager().GetLanguage();
            // Created on the first call with MainAppId, and later calls return the same instance.
            if (langHelper == null)
                langHelper = new LangHelper(MainAppId);
            return langHelper;
        }
        static Consts()
        {
            // Runs before Consts is first used, so ImageResourcePath becomes the images folder
            // joined with MainAppId.
            ImageResourcePath = Path.Combine(ApplicationConsts.GetApplicationImagesPath(), MainAppId);
        }

        internal static bool PurchaseTender(string data)
        {
            // Only the exact strings "11" to "14" give true, while null, "15" or " 11" give false.
            if (data == "11" || data == "12" || data == "13" || data == "14")
            { return true; }
            else
            {
                return false;
            }
        }
    }
}
