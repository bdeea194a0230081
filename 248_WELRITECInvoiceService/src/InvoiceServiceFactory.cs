/*
 * Creates the invoice service by reflection from its full type name in this assembly, yielding
 * null if that type is absent.
 */
using System.Reflection;


namespace WELRITEC.InvoiceService
{
    public class InvoiceServiceFactory
    {
        public static IInvoiceService GetInvoiceService()
        {
            return Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.InvoiceService.InvoiceService") as IInvoiceService;
        }
    }
}
