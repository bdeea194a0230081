/*
 * Holds shared static state for the procurement notice module: a window-message constant, a plugin
 * host that is set from outside, the current membership fetched anew on each read, and one lazily
 * created language helper.
 */
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;
using WELRITEC.Membership;

namespace WELRITEC.ProcurementNotice.Common
{
    public class Consts
    {
        public const int WM_PARENTNOTIFY = 0x0210;

        #region 成员变量

        private static LangHelper langHelper;

        #endregion

        #region 属性

        public static ISmartPluginContainer Host
        {
            get;
            set;
        }

        public static IMemberShip MeberShip
        {
            get
            {
                return Membership.Membership.GetIMemberShip();
            }
        }

        #endregion

        #region 方法

        public static LangHelper GetLangHelperInstance()
        {
            string language = SettingConfig.SystemConfigManager().GetLanguage();
            // The helper is created on the first call and reused on every later call.
            if (langHelper == null) langHelper = new LangHelper("WELRITEC.BiddingInfo");
            return langHelper;
        }
        #endregion
    }
}
