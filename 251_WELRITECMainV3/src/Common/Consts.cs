/*
 * Holds the main client's shared identifiers and process-wide state: module ID strings, the image
 * folder for the main app, the message center name, an offline flag, and start and quit command
 * strings. The static constructor fills ImageResourcePath when the class is first initialized, by
 * joining the application image root with MainAppId. Membership access and the language helper are
 * static accessors, and the helper is created on first request and then reused. One instance
 * method reads a shopping-cart flag from a config file next to the assembly, and a static check
 * maps purchase codes to a yes or no answer.
 */
using System;
using System.IO;
using WELRITEC.Membership;
using WELRITEC.BaseLibrary;
using WELRITEC.GetProjectConfigFile;
using Comm.Library.Log;
using WELRITEC.Internationalized;

namespace WELRITEC.MainV3.Common
{
    /// <summary>
    /// 客户端模块ID常量
    /// </summary>
    public class Consts
    {

        /// <summary>
        ///  标书制作工具ID
        /// </summary>
        public const String BidMakerId = "WELRITEC.BidFileMakingTool";

        /// <summary>
        ///  标书递送工具ID
        /// </summary>
        public const String DeliveryBidId = "WELRITEC.DeliveryBidFileV3";

        /// <summary>
        /// 标的浏览器ID
        /// </summary>
        public const String CefBrowserId = "WELRITEC.Pay.Browser.Cf";


        /// <summary>
        /// 主程序ID
        /// </summary>
        public const String MainAppId = "WELRITEC.MainV3";

        /// <summary>
        /// 文件传输中心ID
        /// </summary>
        public const String FileTransferCenterId = "WELRITEC.FileTransferCenter";

        /// <summary>
        /// 图片资源文件路径
        /// </summary>
        public static readonly string ImageResourcePath = "";

        /// <summary>
        /// 消息推送中心名称
        /// </summary>
        public static string MessageCenterName = "welritec_xxzhx";

        /// <summary>
        /// 是否离线
        /// </summary>
        public static bool isOffLine = false;

        /// <summary>
        /// 启动
        /// </summary>
        public const string START = "start";

        /// <summary>
        /// 退出
        /// </summary>
        public const string QUIT = "quit";


        /// <summary>
        /// 会员中心信息
        /// </summary>
        public static IMemberShip MembershipApp
        {
            get
            {
                // The value is fetched from Membership on every read and is not cached, so callers
                // get whatever GetIMemberShip returns at that moment; callers such as
                // TenderInfoController still test it for null.
                return WELRITEC.Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static Consts()
        {
            //获取实用图片路径
            ImageResourcePath = Path.Combine(ApplicationConsts.GetApplicationImagesPath(), MainAppId);
        }

        /// <summary>
        /// 语言控件帮助类
        /// </summary>
        private static LangHelper langHelper;

        /// <summary>
        /// 获取语言控件帮助类实例
        /// </summary>
        /// <returns>语言控件帮助类实例</returns>
        public static LangHelper GetLangHelperInstance()
        {
            string language = SettingConfig.SystemConfigManager().GetLanguage();

            // The first call creates a helper bound to MainAppId, and every later call returns
            // that same instance.
            if (langHelper == null)
                langHelper = new LangHelper(MainAppId);

            return langHelper;
        }

        /// <summary>
        /// 获取应用是否有购物车
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsHasShoppingCart()
        {
            try
            {
                // The path is built from the folder of the assembly that holds this object's
                // runtime type, not from the working directory, e.g.
                // <assemblyDir>\Template\ShoppingCart\shoppingCart.config.
                GetConfigFile gcf = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Template\\ShoppingCart\\shoppingCart.config"));
                string hasShoppingCart = gcf.GetAppSettingsKeyValue("hasShoppingCart");
                // A missing or empty key returns false below.
                if (!string.IsNullOrEmpty(hasShoppingCart))
                {
                    // ToLower makes the check case-insensitive, so "True" and "TRUE" enable the
                    // cart, while "yes" or "1" give false.
                    return hasShoppingCart.ToLower().Equals("true");
                }
                return false;
            }
            catch (System.Exception ex)
            {
                // Any exception thrown while reading the config is logged and treated as having no
                // shopping cart, so it never reaches the caller.
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }

        #region PurchaseTender 购买标书的判断
        /// <summary>
        /// 购买标书的判断
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static bool PurchaseTender(string data)
        {
            // Only the exact strings "11" to "14" return true; null, "011" or " 11" fall to the
            // default case and give false.
            switch (data)
            {
                case "11":
                    return true;
                case "12":
                    return true;
                case "13":
                    return true;
                case "14":
                    return true;
                default:
                    return false;
            }
        }
        #endregion PurchaseTender 购买标书的判断
    }
}
