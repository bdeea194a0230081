/*
 * Gives static access to one LangHelper for "WELRITEC.EncryptAndExport", created on first request,
 * and to the current language, which is read from the system config.
 */
using WELRITEC.Internationalized;
using WELRITEC.BaseLibrary;

namespace WELRITEC.EncryptAndExport.Common 
{
    /// <summary>
    /// lang文件语言包辅助器
    /// </summary>
    public class LangHelperConsts
    {
        /// <summary>
        /// Lang操作辅助器
        /// </summary>
        private static LangHelper langHelper;

        public static LangHelper GetLangHelperInstance()
        {
            if(langHelper==null) langHelper = new LangHelper("WELRITEC.EncryptAndExport");
            return langHelper;
        }

        public static string language
        {
            // Not cached: each read asks SystemConfigManager again, so a config change shows on
            // the next read.
            get { return SettingConfig.SystemConfigManager().GetLanguage(); }
        }
    }
}
