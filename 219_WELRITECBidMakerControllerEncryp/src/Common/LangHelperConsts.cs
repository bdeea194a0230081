/*
 * Supplies one lazily created LangHelper shared by this module, plus the language setting, which
 * is read again from system configuration on every access.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;

namespace WELRITEC.BidMakerController.EncryptAndExport.Common
{
    public class LangHelperConsts
    {
        private static LangHelper langHelper;

        public static LangHelper GetLangHelperInstance()
        {
            // The first call builds the instance and later calls reuse it.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BidMakerController.EncryptAndExport");
            return langHelper;
        }

        public static string language
        {
            get { return SettingConfig.SystemConfigManager().GetLanguage(); }
        }
    }

}
