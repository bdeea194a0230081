/*
 * Creates InvoiceLiteService through reflection, by its full type name in the assembly holding
 * this code, and returns it as IInvoiceLiteService.
 */
using System.Reflection;
using WELRITEC.UserService;

namespace WELRITEC.UserService
{
    public class InvoiceLiteServiceFactory
    {
        public static IInvoiceLiteService GetInvoiceLiteService()
        {
            return (IInvoiceLiteService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.UserService.InvoiceLiteService");
        }
    }
}
