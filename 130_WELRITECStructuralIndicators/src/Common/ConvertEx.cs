/*
 * Adds a ToBoolean extension that parses any object's string form and falls back to a default.
 */
namespace WELRITEC.StructuralIndicators.Common
{
    public static class ConvertEx
    {
        public static bool ToBoolean(this object value, bool defaultVal = false)
        {
            if (value == null)
            {
                return defaultVal;
            }
            bool result;
            // Only "true" or "false" in any case parses, so "1" returns defaultVal.
            if (bool.TryParse(value.ToString(), out result))
            {
                return result;
            }
            return defaultVal;
        }
    }
}
