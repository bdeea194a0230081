/*
 * Lazily builds one shared language helper, initialized from "PDF.config" under "QRCodePDF.V4" on
 * first access, and returns that same instance afterwards.
 */
using LangHelper;

namespace QRCodePDF.V4
{
    public class Consts
    {
        private static LangHelper.LangHelper _LangHelper = null;
        public static LangHelper.LangHelper LangHelper
        {
            get
            {
                // A null field means no helper exists yet; later reads skip this block and reuse
                // the stored helper.
                if (_LangHelper == null)
                {
                    _LangHelper = new LangHelper.LangHelper();
                    _LangHelper.InitLangHelper("PDF.config", "QRCodePDF.V4");
                }
                return Consts._LangHelper;
            }
        }
    }
}
