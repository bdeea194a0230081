/*
 * Keeps a process-wide language and resource path in static fields.
 */
namespace WELRITEC.ResCore
{
    public static class BaseLangSetting
    {
        public static string Lang;
        public static string ResPath;

        public static bool isSupportLanguage
        {
            // False while Lang is null or empty; ResPath is not checked.
            get { return !string.IsNullOrEmpty(Lang); }
        }
    }
}
