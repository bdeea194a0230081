using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;

namespace WELRITEC.ApplyV2.Common
{
    /// <summary>
    /// The registration forms' constants (declared by no part): the language helper the attachment
    /// rows read their texts from, as the other parts' Consts make it.
    /// </summary>
    public class Consts
    {
        private static LangHelper langHelper;

        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.ApplyV2");
            return langHelper;
        }
    }
}
