/*
 * Hands out one lazily created LangHelper for the tool and exposes the current language setting.
 */
using WELRITEC.Internationalized;

namespace WELRITEC.BidFileMakingTool.Common
{
    public class LangHelperConsts
    {
        private static LangHelper langHelper;

        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BidFileMakingTool");
            return langHelper;
        }

        public static string language
        {
            // Not cached: each read queries the system configuration again.
            get
            {
                return WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
            }
        }
    }
}
