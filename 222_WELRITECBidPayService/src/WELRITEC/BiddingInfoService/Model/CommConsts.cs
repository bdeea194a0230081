/*
 * Lazily builds one LangHelper on the first request and returns that same shared instance on every
 * later call.
 */
using WELRITEC.Res;
using WELRITEC.BaseLibrary;
namespace WELRITEC.BiddingInfoService.Model
{
    public class CommConsts
    {
        private static LangHelper langHelper;
       
        public static LangHelper GetLangHelperInstance()
        {
            string language = SettingConfig.SystemConfigManager().GetLanguage();

            if (langHelper == null)
            {
                // Built only once, with a fixed name argument.
                langHelper = new LangHelper("WELRITEC.BidPayService");
            }
            return langHelper;
        }
    }
}
