/*
 * Builds the service by reflection using its full type name, so after a rename or move this
 * returns null.
 */
using System.Reflection;
using WELRITEC.BaseLibrary;

namespace WELRITEC.MessageCenterService
{
    public class MessageCenterServiceFactory
    {
        public static IMessageCenterService MessageCenterProviderDAL()
        {
            return (IMessageCenterService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.MessageCenterService.MessageCenterService");
        }
    }
}
