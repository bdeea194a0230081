/*
 * Gives OfficeHelper code one shared LangHelper, built on first request, and exposes the current
 * language as read from the system configuration.
 */
namespace WELRITEC.BaseLibrary.OfficeHelper.Common
{
    using System.Windows.Forms;

    using WELRITEC.BaseLibrary;
    using WELRITEC.Internationalized;

    public class LangHelperConsts
    {
        private static LangHelper langHelper;

        public static LangHelper GetLangHelperInstance()
        {
            // Created on the first call only; every later call returns this same instance.
            if (LangHelperConsts.langHelper == null)
                LangHelperConsts.langHelper = new LangHelper("WELRITEC.BaseLibrary.OfficeHelper");

            return LangHelperConsts.langHelper;
        }

        public static string language
        {
            // Not cached, so each read queries the configuration manager again.
            get { return SettingConfig.SystemConfigManager().GetLanguage(); }
        }
    }
}
