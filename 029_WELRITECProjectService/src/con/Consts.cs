/*
 * Lazily creates one shared LangHelper for WELRITEC.ProjectService and returns that same instance
 * on every later call.
 */
using WELRITEC.Res;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProjectService.con
{
    public class Consts
    {
        private static LangHelper langHelper;

        public static LangHelper GetLangHelperInstance()
        {
            string langID = SettingConfig.SystemConfigManager().GetLanguage();
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.ProjectService");

            return langHelper;
        }
    }
}
