/*
 * Holds one LangHelper for the "WELRITEC.BaseLibrary" resources. The first call creates it and
 * later calls return the same instance.
 */
using System.Resources;
using System.Windows.Forms;
using WELRITEC.Res;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;

namespace WELRITEC.BaseLibrary {
    public class ContLang {
        public static WELRITEC.Res.LangHelper GetLangHelperInstance() {
            string platformType = SettingConfig.SystemConfigManager().GetLanguage();
            if (langHelper == null)
                langHelper = new WELRITEC.Res.LangHelper("WELRITEC.BaseLibrary");
            return langHelper;
        }
        private static WELRITEC.Res.LangHelper langHelper = null;
    }
}
