/*
 * Creates the service by reflection from its full type name; if that type is renamed, the call
 * returns null.
 */
namespace WELRITEC.SweepCodeServiceV4
{
    public class SweepCodeServiceFactory
    {
        public static ISweepCodeServiceV4 GetSweepCodeServiceV4()
        {
            return (ISweepCodeServiceV4)
            System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.SweepCodeServiceV4.SweepCodeServiceV4");
        }
    }
}
