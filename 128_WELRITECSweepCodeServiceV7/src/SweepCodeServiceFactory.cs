/*
 * Creates the service by reflection from the executing assembly; CreateInstance yields null when
 * the type name is not found.
 */
using System.Reflection;

namespace WELRITEC.SweepCodeServiceV7
{
    public class SweepCodeServiceFactory
    {
        public static ISweepCodeServiceV7 GetSweepCodeServiceV7()
        {
            return (ISweepCodeServiceV7)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.SweepCodeServiceV7.SweepCodeServiceV7");
        }
    }
}
