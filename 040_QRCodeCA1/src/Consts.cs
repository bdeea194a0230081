/*
 * Lazily creates a single shared LangHelper on first access, initialised from CA.config for
 * QRCodeCA1, and returns it for localised message lookups.
 */
namespace QRCodeCA1
{
    public class Consts
    {
        private static LangHelper.LangHelper _LangHelper;

        public static LangHelper.LangHelper LangHelper
        {
            get {
                if (_LangHelper == null)
                {
                    _LangHelper = new LangHelper.LangHelper();
                    _LangHelper.InitLangHelper("CA.config", "QRCodeCA1");
                }
                return Consts._LangHelper;
            }
        }

    }
}
