using WELRITEC.Internationalized;

namespace WELRITEC.EvalFactor.Common
{
    public class LangHelperConsts
    {
        private static LangHelper langHelper;

        /// <summary>
        /// Created on the first call and reused afterwards, all bound to the
        /// WELRITEC.EvalFactorResponse module name.
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.EvalFactorResponse");

            return langHelper;
        }
        

        /// <summary>
        /// 只能读系统配置文件的语种
        /// </summary>
        public static string language
        {
            // Read from the system settings on every access; nothing is cached here.
            get
            {
                return WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
            }
        }

    }
}
