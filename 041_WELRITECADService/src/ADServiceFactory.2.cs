/*
 * Builds the ad service by reflection from its full type name and returns it as IADservice.
 */
using WELRITEC.ADService.Model;
using System.Xml.Serialization;
using System.Reflection;
namespace WELRITEC.ADService
{
    public class ADServiceFactory
    {
        public static IADservice GetADService()
        {
            // If no type with this name exists in the executing assembly, CreateInstance returns
            // null, and so does this method.
            IADservice adservice = (IADservice)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.ADService.ADService");
            return adservice;
        }
    }
}
