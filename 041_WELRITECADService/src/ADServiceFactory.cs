/*
 * Hands out the advertisement service by creating ADService through reflection from its full type
 * name.
 */
using WELRITEC.ADService.Model;

namespace WELRITEC.ADService
{
    public class ADServiceFactory
    {

        public static IADservice GetADService()
        {
            // Yields null if no type has this name, since CreateInstance then returns null.
            return (IADservice)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.ADService.ADService");
        }
    }
}
