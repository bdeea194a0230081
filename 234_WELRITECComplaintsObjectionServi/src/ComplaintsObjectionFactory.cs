/*
 * Creates the service by reflection from its full type name in the running assembly; if no such
 * type exists there, CreateInstance returns null and so does this method.
 */
using WELRITEC.ComplaintsObjectionService;
using System.Reflection;

namespace WELRITEC.ComplaintsObjectionService
{
    public class ComplaintsObjectionFactory
    {
        public static IComplaintsObjectionService GetComplaintsObjectionService()
        {
            return (IComplaintsObjectionService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.ComplaintsObjectionService.ComplaintsObjectionService");
        }
    }
}
