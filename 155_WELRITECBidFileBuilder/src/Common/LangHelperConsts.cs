/*
 * Gives shared access to one lazily created LangHelper and to the configured language, which is
 * read from the settings again on every access.
 */
using WELRITEC.Internationalized;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidFileBuilder.Common
{
    public class LangHelperConsts
    {
        private static LangHelper langHelper = null;
        public static LangHelper GetLangHelperInstance() {
           // Created on the first call only; later calls return the same instance.
           if (null==langHelper) langHelper =new LangHelper("WELRITEC.BidFileBuilder");
            return langHelper;
        }
        public static string language
        {
            get { return SettingConfig.SystemConfigManager().GetLanguage(); }
        }
    }
}
