/*
 * Holds process-wide static state for the procurement-files code: the plugin host, the current
 * membership, and a lazily created language helper.
 */
using WELRITEC.AppFrame;
using WELRITEC.Membership;
using WELRITEC.Internationalized;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProcurementFiles.Common
{
  public  class Consts
    {
        public const int WM_PARENTNOTIFY = 0x210;
        public static ISmartPluginContainer Host { get; set; }
        public static IMemberShip MeberShip { get { return Membership.Membership.GetIMemberShip(); } }
        private static LangHelper langHelper ;
        public static LangHelper GetLangHelperInstance()
        {
            string language=BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
                // The helper is created on the first call and the same instance is returned on
                // every later call.
                if(langHelper == null) langHelper = new LangHelper("WELRITEC.BiddingInfo");
            return langHelper;
        }
    }
}
