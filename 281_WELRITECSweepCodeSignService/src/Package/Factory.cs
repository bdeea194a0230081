/*
 * Returns a new SweepCodeSignService instance per call, typed as the service interface.
 */
using WELRITEC.SweepCodeSignService;

namespace WELRITEC.SweepCodeSignService.Package
{
   public class Factory
    {        
       public static ISweepCodeSignService SweepCodeSignService()
        {
            return new SweepCodeSignService();
        }
    }
}
