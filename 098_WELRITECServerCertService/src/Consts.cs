/*
 * Lazily builds a single LangHelper for the WELRITEC.ServerCertService name on its first call,
 * then returns that same cached instance afterwards.
 */
using WELRITEC.Internationalized;
using System;

namespace WELRITEC.ServerCertService
{
    public class Consts
    {
        private static LangHelper langHelper;
        public static LangHelper GetLangHelperInstance()
        {
            String language = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();

            if (langHelper == null)
            {
                langHelper = new LangHelper("WELRITEC.ServerCertService");
            }

            return langHelper;
        }
    }
}
