/*
 * Builds the IBaseService by reflection from its full type name; Assembly.CreateInstance returns
 * null if that type is not found.
 */
using System.Reflection;

namespace WELRITEC.BaseService
{
    public class BaseServiceFactory
    {
        public static IBaseService GetBaseService()
        {
            return (IBaseService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.BaseService.BaseService");
        }



    }
}
