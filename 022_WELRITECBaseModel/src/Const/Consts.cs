/*
 * Lazily creates one LangHelper for the WELRITEC.BaseModel resources and returns that instance on
 * every later call.
 */
namespace WELRITEC.BaseModel.Const
{
    public class Consts
    {
        private static WELRITEC.Res.LangHelper langHelper;
        public static WELRITEC.Res.LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new WELRITEC.Res.LangHelper("WELRITEC.BaseModel");
            return langHelper;
        }
    }
}
