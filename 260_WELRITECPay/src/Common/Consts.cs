/*
 * Provides one shared language helper for the pay module and reads the sales-agreement setting
 * from system configuration on each access.
 */
namespace WELRITEC.Pay.Common {
    using WELRITEC.BaseLibrary;
    using WELRITEC.Res;

    public class Consts {
        private static LangHelper langHelper;

        public static LangHelper GetLangHelperInstance() {
            string language = SettingConfig.SystemConfigManager().GetLanguage();
            // Created on the first call and reused afterwards; later language settings do not
            // rebuild it.
            if (langHelper == null) langHelper = new LangHelper("WELRITEC.Pay");
            return langHelper;
        }

        public static bool IsSalesAgreement {
            get {
                return SettingConfig.SystemConfigManager().GetAppSettingsIsSalesAgreement();
            }
        }
    }
}
