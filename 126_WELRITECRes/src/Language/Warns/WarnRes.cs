/*
 * Provides one fixed Chinese caption string through a static property.
 */
namespace WELRITEC.Res.Language.Warns
{
    public class WarnRes
    {
        public static string Tip => "提示";
    }
}
