/*
 * Holds the application's shared constants and helpers: the plugin ids, the image folder, the
 * message-center name, the offline flag and the start and quit words. It also exposes the
 * membership accessor, a language helper built once and reused, and a check for purchase upload
 * codes. MainAppId is the key for both the image folder and the language helper.
 */
using WELRITEC.Internationalized;
using WELRITEC.BaseLibrary;

namespace SwitchWorkingPath.Common
{
    public class Consts
    {
        #region xml返回值常量
        /// <summary>
        /// 标书制作
        /// </summary>
        public const string BidMakerId = "WELRITEC.BidFileMakingTool";
        /// <summary>
        /// 投标软件
        /// </summary>
        public const string DeliveryBidId = "WELRITEC.DeliveryBidFileV3";
        /// <summary>
        /// 企业：主控
        /// </summary>
        public const string MainAppId = "WELRITEC.MainV3";
        /// <summary>
        /// 图片目录
        /// </summary>
        public readonly static string ImageResourcePath = "";
        /// <summary>
        /// MessageCenterId
        /// </summary>
        public static string MessageCenterName = "welritec_xxzhx";
        /// <summary>
        /// 是否Offline版本
        /// </summary>
        public static bool isOffLine = false;
        #endregion

        /// <summary>
        /// Runs once before first use of Consts and fills the readonly ImageResourcePath, which
        /// otherwise stays "".
        /// </summary>
        static Consts()
        {
            // Puts a MainAppId subfolder under the application images root, e.g.
            // <imagesRoot>\WELRITEC.MainV3.
            ImageResourcePath = System.IO.Path.Combine(ApplicationConsts.GetApplicationImagesPath(), MainAppId);
        }

        #region 组合字符常量及一般方法
        public const string START = "start";
        public const string QUIT = "quit";
        #endregion

        #region 操作Membership的Helper

        /// <summary>
        /// 返回IMemberShip，可以认为是【用户管理】插件的Helper
        /// </summary>
        /// <returns></returns>
        public static WELRITEC.Membership.IMemberShip MembershipApp
        {
            // Each read calls GetIMemberShip again; nothing here stores the result.
            get
            {
                return WELRITEC.Membership.Membership.GetIMemberShip();
            }
        }
  
        #endregion
        /// <summary>
        /// Starts null and is filled by the first GetLangHelperInstance call.
        /// </summary>
        private static LangHelper langHelper = null;

        public static LangHelper GetLangHelperInstance()
        {
            string nowLanguage = SettingConfig.SystemConfigManager().GetLanguage();
            // The helper is built for MainAppId only on the first call, and every later call
            // returns that same instance.
            if (langHelper == null) langHelper = new LangHelper(MainAppId);
            return langHelper;
        }
        /// <summary>
        /// 判断是否采购上传
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static bool PurchaseTender(string data)
        {
            // Only the exact strings "11" to "14" return true. Any other value, including null, ""
            // or "15", falls through to false.
            switch (data)
            {
                case "11":
                case "12":
                case "13":
                case "14":
                    return true;
            }
            return false;
        }
       
    }
}
