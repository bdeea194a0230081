/*
 * Hands out one shared LangHelper for this assembly and reads the configured language from the
 * system settings each time it is asked.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;

namespace WELRITEC.BidMakerController.BidFileBuilder.Common
{
    /// <summary>
    /// 语言辅助类
    /// </summary>
    public class LangHelperConsts
    {
        private static LangHelper langHelper;

        public static LangHelper GetLangHelperInstance()
        {
            // Created on the first call and reused for every later call.
            if (langHelper == null) langHelper = new LangHelper("WELRITEC.BidMakerController.BidFileBuilder");

            return langHelper;
        }

        /// <summary>
        /// 获取语言配置
        /// </summary>
        public static string language
        {
            get
            {
               return SettingConfig.SystemConfigManager().GetLanguage();
            }
        }
    }
}
