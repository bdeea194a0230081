/*
 * Holds shared lookups for this library: one language helper for the "WELRITEC.BidLibrary"
 * resources, created on first use, and the current language setting.
 */
using WELRITEC.BaseLibrary;


namespace WELRITEC.BidLibrary.Common {
    /// <summary>
    /// 投标资审管理模块数据常量信息类
    /// </summary>
    public class Consts {
        private static WELRITEC.Res.LangHelper langHelper;
        public static WELRITEC.Res.LangHelper GetLangHelperInstance()
        {
            // The first call creates the helper and later calls return that same instance.
            if (langHelper == null)
                langHelper = new WELRITEC.Res.LangHelper("WELRITEC.BidLibrary");
            return langHelper;
        }
        /// <summary>
        /// 切换语言
        /// </summary>
        public static string language
        {
            get { return WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage(); }
        }
    }
}
