/*
 * Returns a new SweepCodeService as an ISweepCodeService by direct construction.
 */
namespace WELRITEC.SweepCodeService.Package
{
    public class Factory
    {
        public static ISweepCodeService GetSweepCodeService()
        {
            return new SweepCodeService();
        }
    }
}
