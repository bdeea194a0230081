/*
 * Keeps one lazily created LangHelper for the evaluation-factor resources and reads the current
 * language from system configuration on every access.
 */
using WELRITEC.Internationalized;


namespace WELRITEC.EvalFactor.Common
{
    public class LangHelperConsts
    {
        static LangHelper langHelper;
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BidMakerController.EvalFactor");
            return langHelper;
        }

        public static string language
        {
            get { return BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage(); }
        }

    }
}
